/*
 * Notification for a challenge the player sent, with a cancel button that closes it. EnableCancel
 * lets the owner turn cancelling on or off while the challenge is pending.
 */
using Assets.Code.Chat;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591
    public class ChatSentDefyNotification : AbstractChatNotification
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

            // Cancel also closes the panel.
            m_buttonCancel.onClick.AddListener(Close);
        }

        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_DEFI_SOMEONE, FromUser.NameUID);
        }

        protected override void Close()
        {
            base.Close();
            // Cancel stops accepting clicks once the close sequence starts.
            m_buttonCancel.interactable = false;
        }

        /// <summary>
        /// The owner uses this to switch cancelling on or off without closing the panel.
        /// </summary>
        public void EnableCancel(bool enable)
        {
            m_buttonCancel.interactable = enable;
        }
    }
}
