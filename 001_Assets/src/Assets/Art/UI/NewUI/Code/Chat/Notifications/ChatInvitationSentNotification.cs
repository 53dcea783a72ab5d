/*
 * Notification for an invitation the player sent. It has a single cancel button that also closes
 * the panel, and SetFromUser writes the given user's NameUID into the text.
 */
using Assets.Code.Chat;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591
    public class ChatInvitationSentNotification : AbstractChatNotification
    {
        [SerializeField]
        private Text m_text;
        [SerializeField]
        private Button m_buttonCancel;

        public Button.ButtonClickedEvent onClickCancel
        {
            get { return m_buttonCancel.onClick; }
        }

        protected override void Awake()
        {
            base.Awake();

            // Cancel closes the panel in addition to any handler the owner adds.
            m_buttonCancel.onClick.AddListener(Close);
        }

        public override void SetFromUser(ChatUser user)
        {
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_INVITED_BY_SOMEONE, user.NameUID);
        }

        protected override void Close()
        {
            base.Close();
            // Cancel stops accepting clicks once closing starts, so its handlers cannot run twice
            // during the fade.
            m_buttonCancel.interactable = false;
        }
    }
}
