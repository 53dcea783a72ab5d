/*
 * Calls the Haapi Kard consume-by-order endpoint for one order id and returns the resulting list
 * of KardConsume entries. Language and order id are fixed at construction and placed in the query
 * string by getUrl; the API key goes in the APIKEY header. processResult wraps a parsed 200 body
 * in a HaapiShopConsumeByOrderIdResult for the success callback. Every other outcome is routed
 * toward the status-error callback.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopConsumeByOrderId : HttpRequest
    {
        /// <summary>
        /// Two placeholders: the language code first, then the order id.
        /// </summary>
        private const string QUICK_BUY = "json/Pelnerix/v2/Kard/ConsumeByOrderId?lang={0}&order_id={1}";

        private readonly string m_apiKey;

        private readonly Dictionary<string, string> m_header;
        private readonly string m_lang;
        private readonly Action<HaapiShopConsumeByOrderIdResult> m_onSuccess;
        private readonly string m_orderId;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopConsumeByOrderId(string mHaapiBaseUrl, string apiKey, string lang, string orderId, Action<HaapiShopStatusError> mStatusErrorAction, Action<HaapiShopConsumeByOrderIdResult> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_lang = lang;
            m_orderId = orderId;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;

            m_url = mHaapiBaseUrl + QUICK_BUY;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            // Values are inserted as given, and a null argument formats as an empty string. For
            // example, lang "en" and order id "A1" give ...ConsumeByOrderId?lang=en&order_id=A1.
            return string.Format(m_url, m_lang, m_orderId);
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // Dictionary.Add throws on an existing key, so this header can be built once per
            // instance.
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
                        UnityEngine.Debug.Log("[HaapiShopConsumeByOrderIdResult] process result : " + m_httpResponse.DataAsText);
                        // The body is expected to be a JSON array; a null from DeserializeResponse
                        // counts as a parse failure and is reported with the generic 500 key.
                        List<KardConsume> kardConsumes = DeserializeResponse<List<KardConsume>>(m_httpResponse.DataAsText);
                        if (kardConsumes != null)
                        {
                            var result = new HaapiShopConsumeByOrderIdResult {kard = kardConsumes};
                            m_onSuccess(result);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopConsumeByOrderIdResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // An error status with an empty body forwards the HTTP status code and
                        // message instead of a parsed error.
                        if (m_httpResponse.DataAsText == String.Empty)
                        {
                            UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopConsumeByOrderIdResult] processResult : " + m_httpResponse.DataAsText);
                            // Otherwise the body is parsed as a HaapiShopStatusError and passed
                            // straight to the error callback.
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null)
                            {
                                m_statusErrorAction(status);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopConsumeByOrderIdResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] no processResult");
                // No response object at all is reported with the no-response text key.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
