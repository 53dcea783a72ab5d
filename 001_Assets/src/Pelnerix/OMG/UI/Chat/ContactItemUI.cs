using System;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.UI.components;
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using Assets.Code.Chat;

namespace Pelnerix.OMG.UI.Chat
{
    public class ContactItemUI : AbstractContactItemUI
    {
        [SerializeField]
        private ChatUserInfo m_status;
        [SerializeField]
        private CanvasGroup m_messageUnread;
        [SerializeField]
        private Image       m_highlight;
        //CHALLENGE
        [SerializeField]
        private GameObject m_challengeSomeoneMark;

        [SerializeField]
        private GameObject m_challengeBySomeoneMark;

        //WATCHING
        [SerializeField]
        private GameObject m_watchingYouMarker;

        public event Action    onRightClick;

        private void Awake()
        {
            m_watchingYouMarker.SetActive(false);
            Clickable clickable = m_background.gameObject.AddComponent<Clickable>();
            clickable.onRightClick += FireRightClick;
            clickable.onLongPress += FireRightClick;
        }

        private void Start()
        {
            MarkMessageUnread(false);
            MarkChallengeSent(false);
            MarkChallengeReceived(false);
            SetSelected(false);
        }

        private void FireRightClick()
        {
            onRightClick.SafeInvoke();
        }

        public void SetSelected(bool selected)
        {
            m_highlight.gameObject.SetActive(selected);
        }

        public void SetStatus(ChatStatus status, ChatUI.StatusInfo info)
        {
            Status = status;
            m_status.Set(status, info);
        }

        public void SetOccupation(ChatOccupation occupation)
        {
            
        }

        private void MarkMessageUnread(bool mark)
        {
            m_messageUnread.gameObject.SetActive(mark);
        }

        private void MarkChallengeSent(bool mark)
        {
            m_challengeSomeoneMark.SetActive(mark);
        }

        private void MarkChallengeReceived(bool mark)
        {
            m_challengeBySomeoneMark.SetActive(mark);
        }

        public void MarkWatchingYou(bool value)
        {
            m_watchingYouMarker.SetActive(value);
        }

        public void MarkMessageReceived(ChatMessage.Direction type, bool isMute)
        {
            switch ( type )
            {
                case ChatMessage.Direction.Receive:
                    if ( isMute )
                    {
                        return;
                    }
                    MarkMessageUnread(true);
                    break;
                case ChatMessage.Direction.ChallengeSent:
                    MarkChallengeSent(true);
                    break;
                case ChatMessage.Direction.ChallengeReceived:
                    MarkChallengeReceived(true);
                    break;
            }
        }

        public void RemoveMarkMessageReceived(ChatMessage.Direction type)
        {
            switch ( type )
            {
                case ChatMessage.Direction.Receive:
                    MarkMessageUnread(false);
                    break;
                case ChatMessage.Direction.ChallengeSent:
                    MarkChallengeSent(false);
                    break;
                case ChatMessage.Direction.ChallengeReceived:
                    MarkChallengeReceived(false);
                    break;
            }
        }
    }
}
