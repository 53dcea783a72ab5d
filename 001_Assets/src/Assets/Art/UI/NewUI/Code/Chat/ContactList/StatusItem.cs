/*
 * Styles one entry of the status picker by handing its text and icon to the StatusInfo for the
 * given status.
 */
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;


namespace Assets.Art.UI.NewUI.Code.Chat.ContactList
{
    internal class StatusItem : MonoBehaviour
    {
        public void Set(ChatStatus status, ChatUI.StatusInfo info)
        {
            info.ApplyStatus(status, this.m_text, this.m_icon);
        }

        [SerializeField]
        private Text m_text;

        [SerializeField]
        private Image m_icon;
    }
}
