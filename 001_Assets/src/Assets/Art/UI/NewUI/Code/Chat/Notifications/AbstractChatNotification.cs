/*
 * Notification component that keeps the chat user it came from; SetFromUser stores it, may be
 * overridden, and FromUser returns it.
 */
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
	[RequireComponent(typeof(CanvasGroup))]
	public class AbstractChatNotification : AbstractNotification
	{
		private ChatUser m_fromUser;

		public ChatUser FromUser
		{
			get { return m_fromUser; }
		}

		public virtual void SetFromUser(ChatUser user)
		{
			m_fromUser = user;
		}
	}
}
