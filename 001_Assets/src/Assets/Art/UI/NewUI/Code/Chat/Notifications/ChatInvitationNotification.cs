/*
 * Notification for a received chat invitation. The accept and reject buttons each close the panel
 * and also run the owner's handlers attached through the exposed events. SetFromUser fills the
 * message with the inviter's NameUID.
 */
using Assets.Code.Chat;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591
    public class ChatInvitationNotification : AbstractChatNotification
    {
        [SerializeField]
        private Text m_text;
        [SerializeField]
        private Button m_buttonAccept;
        [SerializeField]
        private Button m_buttonReject;

        public Button.ButtonClickedEvent onClickAccept
        {
            get { return m_buttonAccept.onClick; }
        }

        public Button.ButtonClickedEvent onClickReject
        {
            get { return m_buttonReject.onClick; }
        }

        protected override void Awake()
        {
            base.Awake();

            // Both answers dismiss the panel, whichever one the player picks.
            m_buttonAccept.onClick.AddListener(Close);
            m_buttonReject.onClick.AddListener(Close);
        }

        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_INVITED_BY_SOMEONE, FromUser.NameUID);
        }

        protected override void Close()
        {
            base.Close();
            // Both buttons stop accepting clicks as soon as closing starts, so the owner's
            // handlers cannot fire again during the fade.
            m_buttonAccept.interactable = false;
            m_buttonReject.interactable = false;
        }
    }
}
