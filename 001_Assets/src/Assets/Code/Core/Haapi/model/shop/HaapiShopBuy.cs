/*
 * Buys a quantity of one shop article through the Haapi buy endpoint and reports the outcome to
 * one of three callbacks. The purchase details travel in the query string. getUrl serializes the
 * article id and quantity, plus the localized price and ISO currency code when a store Product is
 * given. processResult separates success, buy errors in status 602 and in 603 to 699, and all
 * other failures, which go toward the status-error callback. The Article from the constructor is
 * attached to the parsed BuyResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopBuy : HttpRequest
    {
        private const string URL = "json/Pelnerix/v2/Shop/Buy";

        private readonly string m_apiKey;
        private readonly Article m_article;
        /// <summary>
        /// Optional store product; when present it supplies the amount and the currency code sent
        /// with the purchase.
        /// </summary>
        private Product m_product;

        private readonly Dictionary<string, string> m_header;
        private readonly Action<BuyError> m_onBuyError;
        private readonly Action<BuyResult> m_onSuccess;
        private readonly int m_quantity;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopBuy(string mHaapiBaseUrl, string apiKey, Article article, int quantity, Action<HaapiShopStatusError> mStatusErrorAction, Action<BuyResult> mOnSuccess, Action<BuyError> mOnBuyError, Product product = null)
        {
            m_apiKey = apiKey;
            m_article = article;
            m_quantity = quantity;

            m_onSuccess = mOnSuccess;
            m_onBuyError = mOnBuyError;
            m_product = product;
            m_statusErrorAction = mStatusErrorAction;

            m_url = mHaapiBaseUrl + URL;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            var builder = new StringBuilder(m_url);
            // Id and quantity always go in. Amount is set only when a store product exists;
            // otherwise it keeps the HaapiShopBuyData default.
            var shopBuyData = new HaapiShopBuyData {id = m_article.id, quantity = m_quantity};
            if (m_product != null)
            {
                shopBuyData.amount = m_product.metadata.localizedPrice;
            }
            // The serialized object is wrapped in square brackets, so data holds a one-element
            // JSON array. Without a product, the URL is .../Shop/Buy?data=[ followed by the
            // object's JSON and ].
            builder.Append("?data=[").Append(JsonConvert.SerializeObject(shopBuyData)).Append("]");
            if (m_product != null)
            {
                // Currency is sent only alongside the product amount, using the store's ISO code,
                // such as EUR.
                builder.Append("&currency=").Append(m_product.metadata.isoCurrencyCode);
            }
            return builder.ToString();
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // Dictionary.Add throws on an existing key, so GetHeader can run once per instance.
            m_header.Add("APIKEY", m_apiKey);
            return m_header;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            return null;
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                        UnityEngine.Debug.Log("[HaapiShopQuickBuyResult] process result : " + m_httpResponse.DataAsText);
                        BuyResult result = DeserializeResponse<BuyResult>(m_httpResponse.DataAsText);
                        if (result != null)
                        {
                            // Attaches the article this request was built with, so the receiver
                            // gets the server result together with the purchased item.
                            result.Article = m_article;
                            m_onSuccess(result);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    // Status 602 carries a BuyError body for the buy-error callback; a body that
                    // fails to parse falls back to the generic 500 key.
                    case 602:
                        UnityEngine.Debug.Log("[HaapiShopQuickBuyResult] process result : " + m_httpResponse.DataAsText);
                        BuyError error = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                        if (error != null)
                        {
                            m_onBuyError(error);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // Codes strictly between 602 and 700 are handled like 602. For example,
                        // 650 goes to the buy-error callback, while 601 or 700 fall through to the
                        // generic branches below.
                        if (m_httpResponse.StatusCode > 602 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.Log("[HaapiShopQuickBuyResult] process result : " + m_httpResponse.DataAsText);
                            BuyError buyError = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                            if (buyError != null)
                            {
                                m_onBuyError(buyError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == String.Empty)
                        {
                            // Outside the buy-error range, an empty body means only the status
                            // code and message are forwarded.
                            UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] processResult : " + m_httpResponse.DataAsText);
                            // A non-empty body outside the buy-error range is parsed as a
                            // HaapiShopStatusError; a failed parse falls back to the generic 500
                            // key.
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null)
                            {
                                m_statusErrorAction(status);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] no processResult");
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
