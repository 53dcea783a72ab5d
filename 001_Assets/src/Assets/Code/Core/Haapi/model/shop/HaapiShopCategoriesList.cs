/*
 * Loads the list of shop categories from the Haapi shop API and passes it, wrapped in a
 * HaapiShopCategoriesListResult, to a success callback. The base HttpRequest builds the request
 * from getUrl, GetHeader and GetPostFields, then calls processResult with m_httpResponse set.
 * Parse failures, error bodies, empty-bodied error statuses and a missing response are each routed
 * toward the status-error callback.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopCategoriesList : HttpRequest
    {
        /// <summary>
        /// Fixed path with no query string; this request is neither paged nor filtered.
        /// </summary>
        private const string CATEGORIES_LIST = "json/Pelnerix/v2/Shop/CategoriesList";

        private readonly string m_apiKey;

        private readonly Dictionary<string, string> m_header;
        private readonly Action<HaapiShopCategoriesListResult> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopCategoriesList(string mHaapiBaseUrl, string apiKey, Action<HaapiShopStatusError> mStatusErrorActionAction, Action<HaapiShopCategoriesListResult> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorActionAction;

            m_url = mHaapiBaseUrl + CATEGORIES_LIST;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // Dictionary.Add throws on an existing key, so a second GetHeader call on the same
            // instance throws.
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
                        UnityEngine.Debug.Log("[HaapiShopCategoriesListResult] process result : " + m_httpResponse.DataAsText);
                        // A 200 body is read as a JSON array of Category; a null from
                        // DeserializeResponse is treated as a parse failure.
                        List<Category> categories = DeserializeResponse<List<Category>>(m_httpResponse.DataAsText);
                        if (categories != null)
                        {
                            m_onSuccess(new HaapiShopCategoriesListResult {categories = categories});
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopCategoriesListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // Error status without a body: the HTTP status code and message are the
                        // only details, so they are forwarded as they are.
                        if (m_httpResponse.DataAsText == String.Empty)
                        {
                            UnityEngine.Debug.LogError("[HaapiShopCategoriesListResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopCategoriesListResult] processResult : " + m_httpResponse.DataAsText);
                            // An error body is parsed as a HaapiShopStatusError; if that fails,
                            // the generic 500 text key is used instead.
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null)
                            {
                                m_statusErrorAction(status);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopCategoriesListResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopCategoriesListResult] no processResult");
                // A missing response uses the no-response text key with no status code.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
