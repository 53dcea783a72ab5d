/*
 * Contact entry for an invitation the user sent, exposing its cancel button's click event.
 */
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace Pelnerix.OMG.UI.Chat
{
    public class ContactInvitationSentItemUI : AbstractContactItemUI
    {
        [SerializeField]
        private Button m_cancelButton;

        public Button.ButtonClickedEvent onClickCancel
        {
            get
            {
                return this.m_cancelButton.onClick;
            }
        }
    }
}
