/*
 * Text-only notification that reports either a delivered shop order or a consumed game action, and
 * resizes to fit its text.
 */
using System;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591
    public class GameActionNotification : AbstractNotification
    {
        [SerializeField]
        private Text m_text;

        public void SetOrder(long orderId, Article article)
        {
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_PENDING_ORDER_DELIVERED,
                orderId, article != null ? article.name : string.Empty);
            LayoutForText(m_text);
        }

        public void SetGameAction(long externalId, string externalType)
        {
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_GAME_ACTION_CONSUMED, externalId, externalType);
            // The panel is resized after every text change, so its height fits the new message.
            LayoutForText(m_text);
        }
    }
}
