/*
 * Sends an order id and a code as query parameters to the OneClickValidateOrder endpoint, then
 * passes the reply to the success, purchase-error or status-error callback. The header dictionary
 * is built fresh on each GetHeader call, and there is no form body. A 200 reply becomes a
 * BuyResult carrying the article given to the constructor. Codes 601 to 699 become a BuyError.
 * Empty bodies, other codes and a missing response go through the status-error path.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopOneClickValidateOrder : HttpRequest
    {
        private const string URL = "json/Pelnerix/v2/Shop/OneClickValidateOrder";

        private readonly string m_apiKey;
        /// <summary>
        /// Kept as a string and inserted into the URL verbatim, so any formatting has to be done by
        /// the caller.
        /// </summary>
        private readonly string m_orderId;
        private readonly string m_code;
        private readonly Article m_article;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly Action<BuyResult> m_onSuccess;
        private readonly Action<BuyError> m_onBuyError;
        private readonly string m_url;

        /// <summary>
        /// Stores its arguments and the joined URL. The article is used only to tag a successful
        /// BuyResult.
        /// </summary>
        public HaapiShopOneClickValidateOrder(string mHaapiBaseUrl, string apiKey, string orderId, string mCode, Article mArticle,
            Action<HaapiShopStatusError> mStatusErrorAction, Action<BuyResult> mOnSuccess, Action<BuyError> mOnBuyError)
        {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_onBuyError = mOnBuyError;
            m_article = mArticle;
            m_orderId = orderId;
            m_code = mCode;
            m_statusErrorAction = mStatusErrorAction;
            m_url = mHaapiBaseUrl + URL;
        }

        protected override string getUrl()
        {
            // Both values are concatenated without URL encoding. For example, order id "77" and
            // code "ABC" give …OneClickValidateOrder?order_id=77&code=ABC, and a null value
            // becomes an empty parameter.
            return m_url + "?order_id=" + m_orderId + "&code=" + m_code;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // A new dictionary is built on each call, so the header can be requested repeatedly
            // without a duplicate-key error.
            return new Dictionary<string, string>() {{"APIKEY", m_apiKey}};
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
                    {
                        UnityEngine.Debug.Log("[HaapiShopOneClickValidateOrder] process result : " + m_httpResponse.DataAsText);
                        // A null parse result on 200 is reported with the generic 500 key instead
                        // of calling the success callback.
                        BuyResult buyResult = DeserializeResponse<BuyResult>(m_httpResponse.DataAsText);
                        if (buyResult != null)
                        {
                            // Replaces the parsed Article with the constructor's, so the success
                            // callback gets the article this order was for.
                            buyResult.Article = m_article;
                            m_onSuccess(buyResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    // In this request, 601 is a purchase error and is parsed into a BuyError.
                    case 601:
                    {
                        UnityEngine.Debug.Log("[HaapiShopOneClickValidateOrder] process result : " + m_httpResponse.DataAsText);
                        BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                        if (buyErrorResult != null)
                        {
                            m_onBuyError(buyErrorResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    default:
                    {
                        // Since 601 has its own case, this range effectively covers 602 to 699.
                        // For example, 602 and 650 both reach the purchase-error callback.
                        if (m_httpResponse.StatusCode > 601 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.Log("[HaapiShopOneClickValidateOrder] process result : " + m_httpResponse.DataAsText);
                            BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                            if (buyErrorResult != null)
                            {
                                m_onBuyError(buyErrorResult);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // There is no body to parse, so the raw status code and HTTP message
                            // are forwarded.
                            UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction,m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] processResult : " + m_httpResponse.DataAsText);
                            // Any other non-empty reply (for example 4xx, 5xx, or 700 and above)
                            // is read as a HaapiShopStatusError. If parsing fails, the generic 500
                            // key is used.
                            HaapiShopStatusError haapiShopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (haapiShopStatusError != null)
                            {
                                m_statusErrorAction(haapiShopStatusError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopOneClickValidateOrder] no processResult");
                // A missing response object is reported with the no-response key.
                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
