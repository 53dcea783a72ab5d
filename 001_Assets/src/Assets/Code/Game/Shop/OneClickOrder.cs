/*
 * Read-only record of a one-click purchase: the order id returned by the buy, the article and the
 * token. HaapiShopManager creates it on one-click buy success and later reads OrderId and Article
 * to send the code and validate the order.
 */
using Assets.Code.Core.Haapi.model.shop;

namespace Assets.Code.Game.Shop
{
    public class OneClickOrder
    {
        private long m_orderId;
        private Article m_article;
        private OneClickToken m_token;

        public OneClickOrder(long mOrderId, Article mArticle, OneClickToken mToken)
        {
            m_orderId = mOrderId;
            m_article = mArticle;
            m_token = mToken;
        }

        public long OrderId
        {
            get { return m_orderId; }
        }

        public Article Article
        {
            get { return m_article; }
        }

        public OneClickToken Token
        {
            get { return m_token; }
        }
    }
}
