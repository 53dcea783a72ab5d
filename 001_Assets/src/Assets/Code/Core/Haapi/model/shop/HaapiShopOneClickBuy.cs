/*
 * Buys a quantity of an article with a one-click token; every parameter travels in the query
 * string, and the reply is passed to a success, purchase-error or status-error callback. getUrl
 * serializes the article id and quantity to JSON, then appends the currency name and the token id.
 * GetPostFields returns null, so no form fields are supplied. processResult treats 200 as a
 * BuyResult for the requested article, 602 to 699 as a BuyError, and every other outcome as a
 * status error. GetHeader writes into a dictionary created once in the constructor, so it is meant
 * to be asked for only once per instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopOneClickBuy : HttpRequest
    {
        private const string URL = "json/Pelnerix/v2/Shop/OneClickBuy";

        private readonly string m_apiKey;
        private readonly Article m_article;
        private readonly int m_quantity;
        /// <summary>
        /// Only the token's id is read, and it goes into the query string.
        /// </summary>
        private readonly OneClickToken m_token;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly Action<BuyResult> m_onSuccess;
        private readonly Action<BuyError> m_onBuyError;
        /// <summary>
        /// Filled by GetHeader. GetHeader must run at most once per instance, because
        /// Dictionary.Add throws ArgumentException when APIKEY is already present.
        /// </summary>
        private readonly Dictionary<string, string> m_header;
        private readonly string m_url;

        public HaapiShopOneClickBuy(string mHaapiBaseUrl, string apiKey, Article article, int quantity, OneClickToken token,
            Action<HaapiShopStatusError> mStatusErrorAction, Action<BuyResult> mOnSuccess, Action<BuyError> mOnBuyError)
        {
            m_apiKey = apiKey;
            m_article = article;
            m_quantity = quantity;
            m_token = token;
            m_onSuccess = mOnSuccess;
            m_onBuyError = mOnBuyError;
            m_statusErrorAction = mStatusErrorAction;
            m_url = mHaapiBaseUrl + URL;
            m_header = new Dictionary<string, string>();
        }

        /// <summary>
        /// Rebuilds the whole URL on every call from the stored article, quantity and token. For
        /// example, with id 42 and quantity 3, the query starts with ?data=[, then the JSON of one
        /// HaapiShopBuyData, then a closing ], then &amp;currency= and &amp;token=. All values are
        /// appended without URL encoding.
        /// </summary>
        protected override string getUrl()
        {
            StringBuilder stringBuilder = new StringBuilder(this.m_url);
            // The single serialized object is wrapped in square brackets by hand below, so the
            // server receives a one-element JSON array.
            HaapiShopBuyData haapiShopBuyData = new HaapiShopBuyData();
            haapiShopBuyData.id = m_article.id;
            haapiShopBuyData.quantity = m_quantity;
            string item = JsonConvert.SerializeObject(haapiShopBuyData);
            stringBuilder.Append("?data=[").Append(item).Append("]");
            // Enum.GetName gives the member name of the article's currency, not its number. For a
            // value with no named member it returns null, StringBuilder appends nothing, and
            // currency= is left empty.
            stringBuilder.Append("&currency=").Append(Enum.GetName(typeof (CurrencyEnum), m_article.currency));
            stringBuilder.Append("&token=").Append(m_token.id);
            return stringBuilder.ToString();
        }

        protected override Dictionary<string, string> GetHeader()
        {
            m_header.Add("APIKEY", m_apiKey);
           return m_header;
        }

        /// <summary>
        /// Returning null means no form fields, since everything the server needs is already in the
        /// URL.
        /// </summary>
        protected override Dictionary<string, string> GetPostFields()
        {
          return null;
        }
        
        /// <summary>
        /// Each branch ends in one call: a caller's callback, or HaapiShopNoProcessResult with the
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
                        UnityEngine.Debug.Log("[HaapiShopOneClickBuy] process result : " + m_httpResponse.DataAsText);
                        BuyResult buyResult = DeserializeResponse<BuyResult>(m_httpResponse.DataAsText);
                        if (buyResult != null)
                        {
                            // The parsed result is tagged with the constructor's article before
                            // the success callback runs, so the callback receives the article that
                            // was bought.
                            buyResult.Article = m_article;
                            m_onSuccess(buyResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    // Only 602 is named here. 601 falls to the default branch and, not being above
                    // 602, goes to the status-error checks.
                    case 602:
                    {
                        UnityEngine.Debug.Log("[HaapiShopOneClickBuy] process result : " + m_httpResponse.DataAsText);
                        BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                        if (buyErrorResult != null)
                        {
                            m_onBuyError(buyErrorResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    default:
                    {
                        // The check is strictly above 602, since 602 has its own case. For
                        // example, 603 and 699 are parsed as a BuyError, while 700 is not.
                        if (m_httpResponse.StatusCode > 602 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.Log("[HaapiShopOneClickBuy] process result : " + m_httpResponse.DataAsText);
                            BuyError buyErrorResult = DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
                            if (buyErrorResult != null)
                            {
                                m_onBuyError(buyErrorResult);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // With an empty body, the HTTP status code and message are passed on
                            // raw, as there is no JSON to parse.
                            UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction,m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] processResult : " + m_httpResponse.DataAsText);
                            // Any other non-empty reply, including 601 or an ordinary HTTP error,
                            // is read as a HaapiShopStatusError. A parse failure falls back to the
                            // generic 500 key.
                            HaapiShopStatusError haapiShopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (haapiShopStatusError != null)
                            {
                                m_statusErrorAction(haapiShopStatusError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopOneClickBuy] no processResult");
                // A null response object means no reply arrived, and it is reported with the
                // no-response key.
                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
        
    }
}
