using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatContactContextMenuUI : ContextMenuUI
    {
        [SerializeField]
        private Button m_sendButton;

        [SerializeField]
        private Button m_muteButton;

        [SerializeField]
        private Button m_unmuteButton;

        [SerializeField]
        private Button m_removeButton;

        [SerializeField]
        private Button m_defyButton;

        [SerializeField]
        private Button m_watchButton;

        [SerializeField]
        private Button m_kickWatcherButton;

        public Button.ButtonClickedEvent onSendClick
        {
            get
            {
                return m_sendButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onMuteClick
        {
            get
            {
                return m_muteButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onUnmuteClick
        {
            get
            {
                return m_unmuteButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onRemoveClick
        {
            get
            {
                return m_removeButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onDefyClick
        {
            get
            {
                return m_defyButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onWatchClick
        {
            get
            {
                return m_watchButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onKickWatcherClick
        {
            get
            {
                return m_kickWatcherButton.onClick;
            }
        }

        private void Awake()
        {
            if (m_sendButton != null)
            {
                m_sendButton.GetComponent<LayoutElement>().minHeight = 80;
            }
            m_muteButton.GetComponent<LayoutElement>().minHeight = 80;
            m_unmuteButton.GetComponent<LayoutElement>().minHeight = 80;
            m_removeButton.GetComponent<LayoutElement>().minHeight = 80;
            m_defyButton.GetComponent<LayoutElement>().minHeight = 80;
            m_watchButton.GetComponent<LayoutElement>().minHeight = 80;
            m_kickWatcherButton.GetComponent<LayoutElement>().minHeight = 80;

            if (m_sendButton != null)
            {
                m_sendButton.GetComponent<LayoutElement>().preferredHeight = 80;
            }
            m_muteButton.GetComponent<LayoutElement>().preferredHeight = 80;
            m_unmuteButton.GetComponent<LayoutElement>().preferredHeight = 80;
            m_removeButton.GetComponent<LayoutElement>().preferredHeight = 80;
            m_defyButton.GetComponent<LayoutElement>().preferredHeight = 80;
            m_watchButton.GetComponent<LayoutElement>().preferredHeight = 80;
            m_kickWatcherButton.GetComponent<LayoutElement>().preferredHeight = 80;

            SetMutable(true);
        }

        private void Update()
        {
            EventsUtils.ClickAnyWhereExcept(transform, Close);
        }
        
        public void SetCanSendMessage(bool canSend)
        {
            if (m_sendButton != null)
            {
                m_sendButton.gameObject.SetActive(canSend);
            }
        }

        public void SetMutable(bool mutable)
        {
            m_muteButton.gameObject.SetActive(mutable);
            m_unmuteButton.gameObject.SetActive(!mutable);
        }

        public void SetDefiable(bool defiable)
        {
            m_defyButton.gameObject.SetActive(defiable);
        }

        public void SetWatchable(bool watchable)
        {
            m_watchButton.gameObject.SetActive(watchable);
        }

        public void SetKickable(bool kickable)
        {
            m_kickWatcherButton.gameObject.SetActive(kickable);
        }
    }
}
