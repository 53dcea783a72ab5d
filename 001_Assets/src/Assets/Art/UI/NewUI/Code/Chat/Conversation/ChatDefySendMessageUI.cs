/*
 * Shows a sent challenge message with a cancel button. Set fills the text through the base item
 * first, so a message of the wrong type is still displayed. Only a ChatMessageChallengeSent gets
 * its onCancel callback connected to the button.
 */
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Conversation
{
    internal class ChatDefySendMessageUI : ChatMessageItemUI
    {
        [SerializeField]
        private Button m_cancelButton;

        public Button.ButtonClickedEvent onClickCancel
        {
            get { return m_cancelButton.onClick; }
        }

        public override void Set(ChatMessage message)
        {
            base.Set(message);
            var chatMessageChallengeSent = message as ChatMessageChallengeSent;
            if (chatMessageChallengeSent == null)
            {
                Debug.LogError("Wrong message type, should be ChatMessageChallengeSent");
                return;
            }
            onClickCancel.AddListener(() => (message as ChatMessageChallengeSent).onCancel.Invoke());
        }
    }
}
