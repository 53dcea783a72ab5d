/*
 * Drives a status picker popup. A click on the component's own button opens it, the arrow button
 * toggles it, and a click outside closes it while it is open. Initialize rebuilds one toggle per
 * ChatStatus value. Picking a toggle reports the status through the callback and updates the
 * m_myStatus display. SetStatus shows a status set elsewhere without firing that callback. The
 * component also holds the show/hide-disconnected switch: its label flips on each click, and the
 * click closes the popup.
 */
using Pelnerix.Framework;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.UI;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace Assets.Art.UI.NewUI.Code.Chat.ContactList
{
    internal class StatusDropdown : MonoBehaviour
    {
        public bool HideDisconnected
        {
            get
            {
                return this.m_hideDisconnected;
            }
            private set
            {
                this.m_hideDisconnected = value;
                // The label names what the next click will do: while hiding, it offers to show
                // disconnected users, and the reverse.
                this.m_hideDisconnectedButtonText.text = (this.m_hideDisconnected ? GameSingleton.GetText(i18nTextKey.UI_CHAT_SHOW_DISCONNECTED, new object[0]) : GameSingleton.GetText(i18nTextKey.UI_CHAT_HIDE_DISCONNECTED, new object[0]));
            }
        }

        /// <summary>
        /// Other code can subscribe here to react to the flag flipping, alongside the toggle and
        /// close listeners added in Awake.
        /// </summary>
        public Button.ButtonClickedEvent onClickHideDisconnected
        {
            get
            {
                return this.m_hideDisconnectedButton.onClick;
            }
        }

        private void Awake()
        {
            this.m_statusArrowButton.onClick.AddListener(new UnityAction(this.SwapOpen));
            // Goes through the setter so the button label is set from the start.
            this.HideDisconnected = false;
            this.onClickHideDisconnected.AddListener(delegate ()
            {
                this.HideDisconnected = !this.HideDisconnected;
            });
            this.onClickHideDisconnected.AddListener(new UnityAction(this.Close));
            base.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(new UnityAction(this.Open));
            // m_open is forced true so that Close really runs SwapOpen. SwapOpen puts the popup
            // and arrow back under this object and deactivates the popup, whatever state the scene
            // left them in.
            this.m_open = true;
            this.Close();
        }

        private void ToggleStatus(ChatStatus status)
        {
            this.m_statusGroup.transform.AllChildren<Toggle>().ForEach(delegate (Toggle t)
            {
                // CreateStatusToggle names each toggle after its status's ToString, so only the
                // matching toggle ends up on.
                t.isOn = t.name == status.ToString();
            });
        }

        private void Update()
        {
            if (this.m_open)
            {
                // While open, any click outside the popup's transform calls Close.
                EventsUtils.ClickAnyWhereExcept(this.m_statusDropdown.transform, new System.Action(this.Close));
            }
        }

        public void Initialize(ChatUI.StatusInfo info, System.Action<ChatStatus> onStatusChanged)
        {
            this.m_statusGroup.transform.DestroyAllChildren();
            ChatStatus[] values = Enums.GetValues<ChatStatus>().ToArray<ChatStatus>();
            // Starts at index 1 and adds values[0] last, so the first value from Enums.GetValues
            // appears at the bottom of the list.
            for (int i = 1; i < values.Length; i++)
            {
                ChatStatus status = values[i];
                this.CreateStatusToggle(status, info, onStatusChanged, false);
            }
            this.CreateStatusToggle(values[0], info, onStatusChanged, false);
           
        }

        private void CreateStatusToggle(ChatStatus status, ChatUI.StatusInfo info, System.Action<ChatStatus> onStatusChanged, bool isOn = false)
        {
            Toggle toggleStatus = UnityEngine.Object.Instantiate<Toggle>(this.m_statusTemplate);
            toggleStatus.name = status.ToString();
            toggleStatus.GetComponent<StatusItem>().Set(status, info);
            toggleStatus.onValueChanged.AddListener(delegate (bool selected)
            {
                // m_triggerStatusChanged is false during SetStatus. Toggles switched by code
                // therefore only close the popup and report nothing.
                if (selected && this.m_triggerStatusChanged)
                {
                    onStatusChanged.SafeInvoke(status);
                    this.m_myStatus.Set(status, info);
                }
                this.Close();
            });
            toggleStatus.transform.SetParent(this.m_statusGroup.transform, Vector3.zero, Vector3.one);
        }

        public void SetStatus(ChatStatus status, ChatUI.StatusInfo info)
        {
            // Mutes the toggle listeners so only picks made by the user reach onStatusChanged.
            this.m_triggerStatusChanged = false;
            this.m_myStatus.Set(status, info);
            this.ToggleStatus(status);
            this.m_triggerStatusChanged = true;
        }

        private void SwapOpen()
        {
            this.m_open = !this.m_open;
            // Opening moves the popup and then the arrow under the parent Canvas, each placed last
            // so they draw above other UI. Closing moves both back under this object.
            if (this.m_open)
            {
                this.m_statusDropdown.transform.SetParent(base.GetComponentInParent<Canvas>().transform);
                this.m_statusDropdown.transform.SetAsLastSibling();
                this.m_statusArrowButton.transform.SetParent(this.m_statusDropdown.transform.parent);
                this.m_statusArrowButton.transform.SetAsLastSibling();
            }
            else
            {
                this.m_statusDropdown.transform.SetParent(base.transform);
                this.m_statusArrowButton.transform.SetParent(base.transform);
            }
            this.m_statusDropdown.SetActive(this.m_open);
        }

        private void Close()
        {
            if (this.m_open)
            {
                this.SwapOpen();
            }
        }

        private void Open()
        {
            if (!this.m_open)
            {
                this.SwapOpen();
            }
        }

        [SerializeField]
        [Header("window")]
        private GameObject m_statusDropdown;

        [SerializeField]
        private Button m_statusArrowButton;

        [SerializeField]
        [Header("status")]
        private ChatUserInfo m_myStatus;

        [SerializeField]
        private ToggleGroup m_statusGroup;

        [SerializeField]
        private Toggle m_statusTemplate;


        [SerializeField]
        [Header("button show/hide disconnect")]
        private Button m_hideDisconnectedButton;

        [SerializeField]
        private Text m_hideDisconnectedButtonText;

        private bool m_hideDisconnected;

        private bool m_open;

        private bool m_triggerStatusChanged = true;
    }
}
