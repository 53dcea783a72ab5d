/*
 * Sends a boolean finalize flag and an unsigned order id in the query string to the shop's
 * PartnerFinalizeTransaction endpoint, then passes the reply to the success, purchase-error or
 * status-error callback. GetHeader fills a dictionary created once in the constructor, so it is
 * meant to run once per instance. There is no form body. A 200 reply becomes a BuyResult tagged
 * with the constructor's article, and codes 601 to 699 become a BuyError. Every other outcome,
 * including a missing response, goes through the status-error callback or
 * HaapiShopNoProcessResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.shop
{
    public class HaapiShopPartnerFinalize : HttpRequest
    {
        /// <summary>
        /// Relative path, joined to the base URL by plain concatenation.
        /// </summary>
        private const string URL = "json/Pelnerix/v2/Shop/PartnerFinalizeTransaction";

        private string m_apiKey;
        /// <summary>
        /// Always sent as the finalize query parameter. Both true and false are written out; a
        /// false flag does not drop the parameter.
        /// </summary>
        private bool m_finalize;
        private ulong m_orderId;
        private Article m_article;
        /// <summary>
        /// Created once. GetHeader's Dictionary.Add throws if APIKEY is already present, so only
        /// the first call per instance succeeds.
        /// </summary>
        private Dictionary<string, string> m_header;
        
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly Action<BuyResult> m_onSuccess;
        private readonly Action<BuyError> m_onBuyError;
        private readonly string m_url;

        /// <summary>
        /// Stores its arguments and the joined URL without checking them, so an order id of zero is
        /// sent as is.
        /// </summary>
        public HaapiShopPartnerFinalize(string mHaapiBaseUrl, string apiKey, bool finalize, ulong orderId,
         Article mArticle, Action<HaapiShopStatusError> mStatusErrorAction, Action<BuyResult> mOnSuccess, Action<BuyError> mOnBuyError)
        {
            m_apiKey = apiKey;
            m_finalize = finalize;
            m_orderId = orderId;
            m_onSuccess = mOnSuccess;
            m_onBuyError = mOnBuyError;
            m_article = mArticle;
            m_statusErrorAction = mStatusErrorAction;
            m_url = mHaapiBaseUrl + URL;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            StringBuilder stringBuilder = new StringBuilder(this.m_url);
            // bool.ToString gives "True" or "False", and lowering it yields the literals "true"
            // and "false".
            stringBuilder.Append("?finalize=").Append(m_finalize.ToString().ToLower());
            // For example, finalize true and order id 123 give
            // …PartnerFinalizeTransaction?finalize=true&order_id=123. The ulong is appended as
            // decimal digits.
            stringBuilder.Append("&order_id=").Append(m_orderId);
            return stringBuilder.ToString();
        }

        protected override Dictionary<string, string> GetHeader()
        {
            m_header.Add("APIKEY", m_apiKey);
            return m_header;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
          // Null means no form body, since both parameters are already in the URL.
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
                        UnityEngine.Debug.Log("[HaapiShopPartnerFinalizeResult] process result : " + m_httpResponse.DataAsText);
                        // A null parse result on 200 is reported with the generic 500 key rather
                        // than as a success.
                        BuyResult buyResult = DeserializeResponse<BuyResult>(m_httpResponse.DataAsText);
                        if (buyResult != null)
                        {
                            // The constructor's article replaces whatever Article was parsed, so
                            // the success callback receives the article the order concerned.
                            buyResult.Article = m_article;
                            m_onSuccess(buyResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    // In this request, 601 is a purchase error, parsed into a BuyError.
                    case 601:
                    {
                        UnityEngine.Debug.Log("[HaapiShopPartnerFinalizeResult] process result : " + m_httpResponse.DataAsText);
                        BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                        if (buyErrorResult != null)
                        {
                            m_onBuyError(buyErrorResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    default:
                    {
                        // With 601 caught above, this range covers 602 to 699. For example, 650
                        // reaches the purchase-error callback, while 700 does not.
                        if (m_httpResponse.StatusCode > 601 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.Log("[HaapiShopPartnerFinalizeResult] process result : " + m_httpResponse.DataAsText);
                            BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                            if (buyErrorResult != null)
                            {
                                m_onBuyError(buyErrorResult);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // An empty body leaves nothing to parse, so the raw status code and
                            // HTTP message are forwarded.
                            UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction,m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] processResult : " + m_httpResponse.DataAsText);
                            // Any other non-empty reply is read as a HaapiShopStatusError. If that
                            // parse fails, it falls back to the generic 500 key.
                            HaapiShopStatusError haapiShopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (haapiShopStatusError != null)
                            {
                                m_statusErrorAction(haapiShopStatusError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopPartnerFinalizeResult] no processResult");
                // A missing response object is reported with the no-response key and no status
                // code.
                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.SHOP_NO_RESPONSE);

            }
        }
    }
}
