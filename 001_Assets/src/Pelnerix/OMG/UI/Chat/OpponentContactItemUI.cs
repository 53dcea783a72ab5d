using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using Assets.Code.Core.UI.components;
using Assets.Code.Chat;

namespace Pelnerix.OMG.UI.Chat
{
	public class OpponentContactItemUI : AbstractContactItemUI
	{
        [SerializeField]
        private Button m_addToFriendButton;

        public Button.ButtonClickedEvent onClickAddToFriend
        {
            get 
            {
                return m_addToFriendButton.onClick;
            }
        }

        public void HideAddToFriendButton()
        {
            m_addToFriendButton.gameObject.SetActive(false);
        }
	}
}
