/*
 * Notification for a challenge received from another user, with accept and reject buttons that
 * each close the panel. The accept button can also be enabled or disabled from outside, for
 * example across all open challenges at once.
 */
using Assets.Code.Chat;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591
    public class ChatReceivedDefyNotification : AbstractChatNotification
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

            // Accepting and rejecting both start the close sequence, in addition to the owner's
            // listeners.
            m_buttonAccept.onClick.AddListener(Close);
            m_buttonReject.onClick.AddListener(Close);
        }

        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_DEFI_BY_SOMEONE, FromUser.NameUID);
        }

        protected override void Close()
        {
            base.Close();
            // Both buttons go non-interactable once closing begins, so a decision cannot be sent
            // twice.
            m_buttonAccept.interactable = false;
            m_buttonReject.interactable = false;
        }

        /// <summary>
        /// NotificationUI.EnableChallenges calls this on every received challenge currently shown.
        /// </summary>
        public void EnableAccept(bool enable)
        {
            m_buttonAccept.interactable = enable;
        }
    }
}
