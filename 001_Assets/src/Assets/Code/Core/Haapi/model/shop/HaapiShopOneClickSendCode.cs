/*
 * Calls the shop's OneClickSendCode endpoint for a numeric order id given in the query string, and
 * reports the outcome through callbacks. There are no post fields. The APIKEY header is added to a
 * dictionary built once in the constructor, so GetHeader is meant to run once per instance. A 200
 * reply is deserialized into a CodeSendResult and handed to the success callback. Codes 602 to 699
 * go to the failure callback as a BuyError, and every other outcome goes through the status-error
 * path.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopOneClickSendCode : HttpRequest
    {
        private const string URL = "json/Pelnerix/v2/Shop/OneClickSendCode";

        private readonly string m_apiKey;
        /// <summary>
        /// Filled by GetHeader. Dictionary.Add rejects a key that is already present, so GetHeader
        /// can succeed only once per instance.
        /// </summary>
        private readonly Dictionary<string, string> m_header;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly Action<Payment.Hk.CodeSendResult> m_onSuccess;
        private readonly Action<BuyError> m_onFailure;
        private readonly long m_orderId;
        private readonly string m_url;

        /// <summary>
        /// Note the callback parameter order: status error, then failure, then success. Swapping
        /// the two Action arguments of different types would not compile, but the order still has
        /// to match at the call site.
        /// </summary>
        public HaapiShopOneClickSendCode(string mHaapiBaseUrl, string apiKey, long orderId,
            Action<HaapiShopStatusError> mStatusErrorActionAction,
            Action<BuyError> onFailure,Action<Payment.Hk.CodeSendResult> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_orderId = orderId;
            m_statusErrorAction = mStatusErrorActionAction;
            m_onFailure = onFailure;
            m_url = mHaapiBaseUrl + URL;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            // String concatenation writes the long as decimal digits. For example, order id 12345
            // gives …OneClickSendCode?order=12345.
            return m_url + "?order=" + m_orderId;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            m_header.Add("APIKEY", m_apiKey);
            return m_header;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            // No form body is sent, because the order id travels only in the query string.
            return null;
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                    {
                        UnityEngine.Debug.Log("[HaapiShopOneClickSendCode] process result : " + m_httpResponse.DataAsText);
                        Payment.Hk.CodeSendResult response = DeserializeResponse<Payment.Hk.CodeSendResult>(m_httpResponse.DataAsText);
                        m_onSuccess(response);
                        break;
                    }
                    default:
                    {
                        // The range includes 602 here, because there is no separate 602 case. 601
                        // and codes from 700 up go to the checks below.
                        if (m_httpResponse.StatusCode >= 602 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.Log("[HaapiShopQuickBuyResult] process result : " + m_httpResponse.DataAsText);
                            BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                            if (buyErrorResult != null)
                            {
                                m_onFailure(buyErrorResult);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, 
                                    i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // An empty body leaves nothing to parse, so the raw status code and
                            // HTTP message are forwarded.
                            UnityEngine.Debug.LogError("[HaapiShopOneClickSendCode] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction,m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickSendCode] processResult : " + m_httpResponse.DataAsText);
                            // Other non-empty replies are read as a HaapiShopStatusError. The
                            // generic 500 key is used when that parse fails.
                            HaapiShopStatusError haapiShopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (haapiShopStatusError != null)
                            {
                                m_statusErrorAction(haapiShopStatusError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopOneClickSendCode] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopOneClickSendCode] no processResult");
                // A missing response object is reported with the no-response key and a null status
                // code.
                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
