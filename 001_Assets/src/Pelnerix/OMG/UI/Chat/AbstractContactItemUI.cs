/*
 * Base for contact list entries. Initialize stores the ChatUser, shows its displayed name, and
 * renames the GameObject to "contact:" plus the user's NameUID. Only subclasses can set Status,
 * and Offline compares it with ChatStatus.Offline. onClick exposes clicks on the background
 * button.
 */
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace Pelnerix.OMG.UI.Chat
{
    public abstract class AbstractContactItemUI : MonoBehaviour
    {
        public void Initialize(ChatUser user)
        {
            this.m_user = user;
            this.m_name.text = user.DisplayedName;
            // ContactListWindow's search filter matches against this object name, so it sees the
            // NameUID, not the displayed name.
            base.name = "contact:" + this.UserUID;
        }

        private ChatUser m_user;

        [SerializeField]
        protected Image m_photo;

        [SerializeField]
        protected Text m_name;

        [SerializeField]
        protected Button m_background;

        public ChatUser User
        {
            get
            {
                return this.m_user;
            }
        }

        public string UserUID
        {
            get
            {
                return m_user.NameUID;
            }
        }

        public ChatStatus Status { get; protected set; }

        public bool Offline
        {
            get
            {
                return this.Status == ChatStatus.Offline;
            }
        }

        public Button.ButtonClickedEvent onClick
        {
            get
            {
                return this.m_background.onClick;
            }
        }

        public string DisplayedName
        {
            get
            {
                return this.m_user.DisplayedName;
            }
        }
    }
}
