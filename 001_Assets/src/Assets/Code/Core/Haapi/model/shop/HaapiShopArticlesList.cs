/*
 * Two request types load shop articles from the Haapi shop API: one page of a category, or a
 * chosen set of articles by key. Both follow the HttpRequest pattern, in which the base class asks
 * for the URL, header and post fields and later calls processResult with m_httpResponse filled in.
 * A 200 body is parsed as a list of Article and wrapped in a HaapiShopArticlesListResult. The
 * total comes from the X-Total response header, and the result goes to the success callback. The
 * by-key variant also replaces prices and currencies with store-localized values when IAPManager
 * is initialized.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    /// <summary>
    /// Requests one page of articles from a single category, with category, page and size fixed at
    /// construction; the category is copied into the result.
    /// </summary>
    public class HaapiShopArticlesList : HttpRequest
    {
        /// <summary>
        /// Composite format with three placeholders, filled in order with the category key, the
        /// page number and the page size.
        /// </summary>
        private const string ARTICLES_LIST = "json/Pelnerix/v2/Shop/ArticlesListByCategoryKey?key={0}&page={1}&size={2}";

        private string m_apiKey;
        private Category m_category;

        private Dictionary<string, string> m_header;
        private int m_page;
        private int m_size;
        private readonly Action<HaapiShopArticlesListResult> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopArticlesList(string mHaapiBaseUrl, string apiKey, Category category, int page, int size, Action<HaapiShopStatusError> mStatusErrorAction, Action<HaapiShopArticlesListResult> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_category = category;
            m_page = page;
            m_size = size;

            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;

            m_url = mHaapiBaseUrl + ARTICLES_LIST;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            // Fills the placeholders in order, with values inserted as given. For example, key
            // "hats", page 2 and size 20 give
            // ...ArticlesListByCategoryKey?key=hats&page=2&size=20.
            return string.Format(m_url, m_category.key, m_page, m_size, m_apiKey);
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // Dictionary.Add throws on an existing key, so calling GetHeader twice on one instance
            // throws.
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
                        UnityEngine.Debug.Log("[HaapiShopArticlesListResult] process result : " + m_httpResponse.DataAsText);
                        // The 200 body is expected to be a JSON array of articles; a null from
                        // DeserializeResponse is treated as a parse failure.
                        List<Article> articles = DeserializeResponse<List<Article>>(m_httpResponse.DataAsText);
                        if (articles != null)
                        {
                            var haapiShopArticlesListResult = new HaapiShopArticlesListResult {articles = articles};
                            // Carrying the requested category lets the receiver tell which
                            // category this page of articles belongs to.
                            haapiShopArticlesListResult.category = m_category;
                            int totalCount = 0;
                            // The total count is read from the X-Total header, not the body. If
                            // its value does not parse as an int, total keeps its default and the
                            // list is still delivered.
                            if (Int32.TryParse(m_httpResponse.GetFirstHeaderValue("X-Total"), out totalCount))
                            {
                                haapiShopArticlesListResult.total = totalCount;
                            }
                            m_onSuccess(haapiShopArticlesListResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopArticlesListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // Non-200 with an empty body: only the status code and message are
                        // available, so they are passed on directly.
                        if (m_httpResponse.DataAsText == String.Empty)
                        {
                            UnityEngine.Debug.LogError("[HaapiShopQuickBuyResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopArticlesListResult] processResult : " + m_httpResponse.DataAsText);
                            // A non-empty error body is expected to hold a HaapiShopStatusError;
                            // if it does not parse, the error falls back to the generic 500 text
                            // key.
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null)
                            {
                                m_statusErrorAction(status);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopArticlesListResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopArticlesListResult] no processResult");
                // No response object at all is reported with the no-response text key.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }

    /// <summary>
    /// Requests specific articles by their keys, independent of any category, so the result built
    /// here leaves category unset.
    /// </summary>
    public class HaapiShopArticlesListByKeys : HttpRequest
    {
        /// <summary>
        /// Ends with '?' so getUrl can append the repeated key parameters directly after it.
        /// </summary>
        private const string ARTICLES_LIST = "json/Pelnerix/v2/Shop/ArticlesListByKey?";

        private string m_apiKey;
        private string[] m_articleKeys;

        private Dictionary<string, string> m_header;
        private readonly Action<HaapiShopArticlesListResult> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopArticlesListByKeys(string mHaapiBaseUrl, string apiKey, string[] articleKeys, Action<HaapiShopStatusError> mStatusErrorAction, Action<HaapiShopArticlesListResult> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_articleKeys = articleKeys;

            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;

            m_url = mHaapiBaseUrl + ARTICLES_LIST;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            // Appends each key as its own key= parameter, joined by '&'. For example, ["a", "b"]
            // gives ...ArticlesListByKey?key=a&key=b. An empty array leaves the URL ending in '?',
            // and a null array throws at Length.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(m_url);
            for (int index = 0, size = m_articleKeys.Length; index < size; index++)
            {
                if (index != 0)
                {
                    builder.Append("&");
                }
                builder.Append("key=").Append(m_articleKeys[index]);
            }
            return builder.ToString();
        }

        protected override Dictionary<string, string> GetHeader()
        {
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
                        UnityEngine.Debug.Log("[HaapiShopArticlesListByKeyResult] process result : " + m_httpResponse.DataAsText);
                        List<Article> articles = DeserializeResponse<List<Article>>(m_httpResponse.DataAsText);
                        if (articles != null)
                        {
                            var haapiShopArticlesListResult = new HaapiShopArticlesListResult {articles = articles};
                            int totalCount = 0;
                            if (Int32.TryParse(m_httpResponse.GetFirstHeaderValue("X-Total"), out totalCount))
                            {
                                haapiShopArticlesListResult.total = totalCount;
                            }
                            // Store values override the server's price and currency only once the
                            // IAP layer is initialized; before that, articles keep what the Haapi
                            // response gave.
                            if (IAPManager.Instance.IsInitialized())
                            {
                                foreach (var article in haapiShopArticlesListResult.articles)
                                {
                                    // The article key is looked up as the store product id;
                                    // articles with no matching product keep their server price
                                    // and currency.
                                    var product = IAPManager.Instance.GetProduct(article.key);
                                    if (product != null)
                                    {
                                        // An unrecognized ISO code maps to USD in
                                        // CurrencyStringToEnum. The decimal localized price is
                                        // narrowed to float, which can lose precision.
                                        article.currency = ShopEnumExtensions.CurrencyStringToEnum(product.metadata.isoCurrencyCode);
                                        article.price = (float)product.metadata.localizedPrice;
                                    }
                                }
                            }
                            m_onSuccess(haapiShopArticlesListResult);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopArticlesListByKeyResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        if (m_httpResponse.DataAsText == String.Empty)
                        {
                            // An error status with an empty body forwards its status code and
                            // message, since there is nothing to parse.
                            UnityEngine.Debug.LogError("[HaapiShopArticlesListByKeyResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopArticlesListByKeyResult] processResult : " + m_httpResponse.DataAsText);
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null)
                            {
                                m_statusErrorAction(status);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopArticlesListByKeyResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopArticlesListByKeyResult] no processResult");
                // A missing response is reported with the no-response key and no status code.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
