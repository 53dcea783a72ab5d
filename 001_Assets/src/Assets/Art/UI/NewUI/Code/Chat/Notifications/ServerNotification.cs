/*
 * Notification for a server message: it shows the text and tints the panel according to the
 * message type, then resizes to fit.
 */
using static Pelnerix.OMG.OmgPublicProtocol;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    public class ServerNotification : AbstractNotification
    {
        [SerializeField]
        private Text m_text;
        [SerializeField]
        private Image m_panelImage;

        [Header("colors")] 
        [SerializeField]
        private Color m_infoColor;

        [SerializeField]
        private Color m_alertColor;

        public void SetText(string text, ServiceMessage.Types.MessageType messageType)
        {
            m_text.text = text;
            // The tint is set before the layout, so the colour and the height change together.
            m_panelImage.color = GetColorFor(messageType);
            LayoutForText(m_text);
        }

        private Color GetColorFor(ServiceMessage.Types.MessageType messageType)
        {
                // INFO uses the info colour and ALERT uses the alert colour. Any other message
                // type falls through to the info colour below.
                switch (messageType)
                {
                    case ServiceMessage.Types.MessageType.INFO:
                        return m_infoColor;
                    case ServiceMessage.Types.MessageType.ALERT:
                        return m_alertColor;
                }

            return m_infoColor;
        }
    }
}
