/*
 * Sends a mobile purchase receipt, with an optional order id, as form fields to the shop's
 * MobileValidateOrder endpoint, then passes the server's reply to one of three callbacks. The
 * constructor joins the full URL and stores every input. The HttpRequest base then asks this class
 * for the URL, the APIKEY header and the post fields, and calls processResult to read
 * m_httpResponse. A 200 reply becomes a BuyResult tagged with the requested article. Codes 602 to
 * 699 become a BuyError. Every other outcome goes through the status-error path, including a
 * missing response and a body that cannot be parsed.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopMobileValidateOrder : HttpRequest
    {
        /// <summary>
        /// Relative path, joined to the base URL by plain concatenation, so the base URL has to end
        /// where this path can follow directly.
        /// </summary>
        private const string URL = "json/Pelnerix/v2/Shop/MobileValidateOrder";

        private readonly string m_apiKey;
        private readonly string m_orderId;
        private readonly string m_receipt;
        private readonly Article m_article;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly Action<BuyResult> m_onSuccess;
        private readonly Action<BuyError> m_onBuyError;
        private readonly string m_url;

        /// <summary>
        /// The body only stores its arguments and the joined URL. The article is kept only so it
        /// can be attached to a successful BuyResult.
        /// </summary>
        public HaapiShopMobileValidateOrder(string mHaapiBaseUrl, string apiKey, string orderId, string mReceipt, Article mArticle,
            Action<HaapiShopStatusError> mStatusErrorAction, Action<BuyResult> mOnSuccess, Action<BuyError> mOnBuyError)
        {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_onBuyError = mOnBuyError;
            m_article = mArticle;
            m_orderId = orderId;
            m_receipt = mReceipt;
            m_statusErrorAction = mStatusErrorAction;
            m_url = mHaapiBaseUrl + URL;
        }

        protected override string getUrl()
        {
            return m_url;
        }

        /// <summary>
        /// A new dictionary is built on each call, so the header can be requested any number of
        /// times without a duplicate-key error.
        /// </summary>
        protected override Dictionary<string, string> GetHeader()
        {
            return new Dictionary<string, string>() {{"APIKEY", m_apiKey}};
        }

        /// <summary>
        /// The receipt travels as a form field rather than in the query string, so it stays out of
        /// the URL.
        /// </summary>
        protected override Dictionary<string, string> GetPostFields()
        {
            Dictionary<string, string> retDic = new Dictionary<string, string>();
            // order_id is optional. A null or empty id leaves the field out entirely instead of
            // sending an empty value.
            if (!String.IsNullOrEmpty(m_orderId))
            {
                retDic.Add("order_id", m_orderId);
            }
            // receipt is always added, even when it is null or empty. Only order_id gets the
            // emptiness check.
            retDic.Add("receipt", m_receipt);
            return retDic;
        }

        /// <summary>
        /// Reads m_httpResponse, which the base class has filled in. Each branch ends in exactly
        /// one call: either a caller's callback directly, or HaapiShopNoProcessResult with the
        /// status-error callback.
        /// </summary>
        protected override void processResult()
        {
            
            if (m_httpResponse != null)
            {
            
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                    {
                        UnityEngine.Debug.Log("[HaapiShopMobileValidateOrderResult] process result : " + m_httpResponse.DataAsText);
                        // A null result means the 200 body could not be turned into a BuyResult.
                        // That case is reported with the generic server-error key, not as a
                        // success.
                        BuyResult buyResult = DeserializeResponse<BuyResult>(m_httpResponse.DataAsText);
                        if (buyResult != null)
                        {
                            // Overwrites the parsed Article with the one passed to the
                            // constructor, so the success callback sees the article this request
                            // was made for.
                            buyResult.Article = m_article;
                            m_onSuccess(buyResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    // 602 is the only purchase-error code named as a case. 601 is not matched here
                    // or by the range check below, so it falls through to the generic status-error
                    // handling.
                    case 602:
                    {
                        UnityEngine.Debug.Log("[HaapiShopMobileValidateOrderResult] process result : " + m_httpResponse.DataAsText);
                        BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                        if (buyErrorResult != null)
                        {
                            m_onBuyError(buyErrorResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    default:
                    {
                        // Because 602 is caught above, this range effectively covers 603 to 699.
                        // Together with the case above, every code from 602 to 699 is parsed as a
                        // BuyError. For example, 650 lands here, while 601 skips to the checks
                        // below.
                        if (m_httpResponse.StatusCode > 601 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.Log("[HaapiShopMobileValidateOrderResult] process result : " + m_httpResponse.DataAsText);
                            BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                            if (buyErrorResult != null)
                            {
                                m_onBuyError(buyErrorResult);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // An empty body leaves nothing to parse, so the raw HTTP status code
                            // and message are forwarded instead of a localized key.
                            UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction,m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] processResult : " + m_httpResponse.DataAsText);
                            // Non-empty bodies outside 602–699 (such as 601, 4xx or 5xx) are read
                            // as a HaapiShopStatusError. If that parse fails, the generic 500 key
                            // is used.
                            HaapiShopStatusError haapiShopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (haapiShopStatusError != null)
                            {
                                m_statusErrorAction(haapiShopStatusError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopMobileValidateOrderResult] no processResult");
                // A missing response object, as opposed to an error status, is reported with the
                // no-response key and a null status code.
                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
