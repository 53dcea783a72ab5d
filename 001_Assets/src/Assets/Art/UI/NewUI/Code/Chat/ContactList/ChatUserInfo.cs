/*
 * Holds references to the local user's status text, icon, name and photo, and remembers the last
 * status shown. Set records the status and passes all four widgets to the StatusInfo so it can
 * restyle them. SetName only rewrites the name text.
 */
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.ContactList
{
    [Serializable]
    internal class ChatUserInfo
    {
        public ChatStatus Status
        {
            get
            {
                return this.m_status;
            }
        }

        public void Set(ChatStatus status, ChatUI.StatusInfo info)
        {
            this.m_status = status;
            info.ApplyStatus(status, this.m_text, this.m_icon, this.m_userName, this.m_userPhoto);
        }

        public void SetName(string name)
        {
            this.m_userName.text = name;
        }

        [SerializeField]
        private Text m_text;

        [SerializeField]
        private Image m_icon;

        [SerializeField]
        private Text m_userName;

        [SerializeField]
        private Image m_userPhoto;

        /// <summary>
        /// Only Set updates this; SetName leaves it unchanged.
        /// </summary>
        private ChatStatus m_status;
    }
}
