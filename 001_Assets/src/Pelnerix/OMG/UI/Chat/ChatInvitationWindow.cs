using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    /// <summary>
    /// A small window asking for a player's name, with OK and close buttons; used to challenge a
    /// player or to invite one as a friend. Closing it destroys it.
    /// </summary>
    public class ChatInvitationWindow : MonoBehaviour
    {
        [SerializeField]
        private InputField m_userNameInput;

        [SerializeField]
        private Button m_okButton;

        [SerializeField]
        private Button m_closeButton;

        public Button.ButtonClickedEvent onClickOK
        {
            get { return m_okButton.onClick; }
        }

        public Button.ButtonClickedEvent onClickClose
        {
            get { return m_closeButton.onClick; }
        }

        /// <summary>The typed name, without surrounding spaces.</summary>
        public string UserName
        {
            get { return m_userNameInput.text.Trim(); }
        }

        private void Awake()
        {
            m_closeButton.onClick.AddListener(Destroy);
            m_userNameInput.onValueChanged.AddListener(delegate { RefreshOK(); });
            RefreshOK();
        }

        public void SetButtonOKInteractable(bool interactable)
        {
            m_okButton.interactable = interactable && UserName.Length > 0;
        }

        /// <summary>Closes the window from code: its close button's listeners (the player's cancel) do not run.</summary>
        public void Close()
        {
            if (this != null)
            {
                Destroy();
            }
        }

        private void RefreshOK()
        {
            m_okButton.interactable = UserName.Length > 0;
        }

        private void Destroy()
        {
            Destroy(gameObject);
        }
    }
}
