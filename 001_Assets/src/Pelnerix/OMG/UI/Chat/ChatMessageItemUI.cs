/*
 * Base chat message row. Set(ChatMessage) builds a rich-text line whose bold prefix and color
 * depend on the message direction, then writes it to the text component. When auto-size is on, it
 * resizes the panel and the LayoutElement's preferred height to the size TextUtils computes for
 * the text and margin. Subclasses override Set to connect their buttons and call this version for
 * the text.
 */
using Pelnerix.Framework.i18n;
using Assets.Code.Chat;
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatMessageItemUI : MonoBehaviour
    {
        [SerializeField]
        private Text m_text;

        [SerializeField]
        private RectTransform m_panel;

        [SerializeField]
        private bool m_autoSize = true;

        [SerializeField]
        private float m_margin;

        protected ChatMessage.Direction m_messageType;

        private void Set(string text)
        {
            m_text.text = text;
            LayoutText();
        }

        private void LayoutText()
        {
            if (!m_autoSize)
            {
                return;
            }
            var preferredSize = TextUtils.GetPreferredSizeForText(transform, m_text, m_margin);
            // Needs a LayoutElement on the same object. Its preferred height is what a parent
            // layout uses to size the row.
            GetComponent<LayoutElement>().preferredHeight = preferredSize.y;
            m_panel.sizeDelta = preferredSize;
        }

        public float Height
        {
            get { return m_panel.rect.height; }
        }

        public virtual void Set(ChatMessage message)
        {
            // The message color as an RRGGBBAA hex string, placed into a color tag.
            string color = ColorUtility.ToHtmlStringRGBA(message.Color);
            m_messageType = message.Type;
            switch (m_messageType)
            {
                case ChatMessage.Direction.Send:
                    // Sent messages color only the bold 'to name' prefix. Received messages color
                    // the whole line, the message text included.
                    Set("<color=#" + color + "><b>" + GameSingleton.GetText(i18nTextKey.UI_CHAT_TO) + " " +
                    message.Target.DisplayedName + GameSingleton.GetText(i18nTextKey.UI_CHAT_SEPARATOR) +
                    "</b></color>" + message.Text);
                    break;
                case ChatMessage.Direction.Receive:
                    Set("<color=#" + color + "><b>" + message.Sender.DisplayedName +
                        GameSingleton.GetText(i18nTextKey.UI_CHAT_SEPARATOR) + "</b>" + message.Text + "</color>");
                    break;
                case ChatMessage.Direction.ChallengeSent:
                    // Challenge lines use a literal ' : ' separator and no color tag.
                    Set("<b>" + GameSingleton.GetText(i18nTextKey.UI_CHAT_TO) + " " + message.Target.DisplayedName + " : </b>" + message.Text);
                    break;
                case ChatMessage.Direction.ChallengeReceived:
                    Set("<b>" + message.Sender.DisplayedName + " : </b>" + message.Text);
                    break;
                default:
                    // Any other direction shows the text without a prefix.
                    Set(message.Text);
                    break;
            }
        }

        public ChatMessage.Direction MessageType
        {
            get { return m_messageType; }
        }

        public string Text
        {
            get { return m_text.text; }
        }
    }
}
