/*
 * Contact entry for a received invitation, exposing its accept and reject clicks.
 * ChatContactGroupUI sorts entries of this type ahead of all others.
 */
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace Pelnerix.OMG.UI.Chat
{
    public class ContactInvitationItemUI : AbstractContactItemUI
    {
        [SerializeField]
        private Button m_acceptButton;

        [SerializeField]
        private Button m_rejectButton;

        public Button.ButtonClickedEvent onClickAccept
        {
            get
            {
                return this.m_acceptButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onClickReject
        {
            get
            {
                return this.m_rejectButton.onClick;
            }
        }
    }
}
