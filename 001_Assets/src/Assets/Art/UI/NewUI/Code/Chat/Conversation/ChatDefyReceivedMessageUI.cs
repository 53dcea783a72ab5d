/*
 * Shows a received challenge message with accept and reject buttons, exposes their click events,
 * and lets callers turn the accept button on or off. Set takes only a
 * ChatMessageChallengeReceived. It fills the text through the base item, then connects each button
 * to that message's own onAccept or onReject callback.
 */
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Conversation
{
    internal class ChatDefyReceivedMessageUI : ChatMessageItemUI
    {
        [SerializeField]
        private Button m_acceptButton;

        [SerializeField]
        private Button m_rejectButton;

        public Button.ButtonClickedEvent onClickAccept
        {
            get { return m_acceptButton.onClick; }
        }

        public Button.ButtonClickedEvent onClickReject
        {
            get { return m_rejectButton.onClick; }
        }

        public bool EnableAcceptButton
        {
            set { m_acceptButton.interactable = value; }
        }

        public override void Set(ChatMessage message)
        {
            var chatMessageChallengeReceived = message as ChatMessageChallengeReceived;
            // If the message has the wrong type, the error is logged and the method returns before
            // the base text is set.
            if (chatMessageChallengeReceived == null)
            {
                Debug.LogError("Wrong message type, should be ChatMessageChallengeReceived");
                return;
            }
            base.Set(message);

            // Each call to Set adds one more listener to each button's click event.
            onClickAccept.AddListener(() => chatMessageChallengeReceived.onAccept.Invoke());
            onClickReject.AddListener(() => chatMessageChallengeReceived.onReject.Invoke());
        }
    }
}
