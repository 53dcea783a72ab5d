/*
 * Shows one chat message as the sender's name in bold followed by the text, sized to fit.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591
    public class ChatMessageNotification : AbstractChatNotification
    {
        [SerializeField]
        private Text m_text;

        public void SetMessage(string message)
        {
            // FromUser must be set through SetFromUser before this call.
            m_text.text = "<b>" + FromUser.DisplayedName + "</b>: " + message;
            LayoutForText(m_text);
        }
    }
}
