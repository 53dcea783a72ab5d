/*
 * Fetches the list of one-click tokens from the shop's OneClickTokens endpoint and returns them as
 * an array. The only input sent is the APIKEY header, with no query parameters and no form fields.
 * A 200 reply must parse to a OneClickToken array, otherwise the generic server-error key is
 * reported. Every other status goes to the status-error path, and there is no purchase-error
 * callback at all.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopOneClickTokens : HttpRequest
    {
        /// <summary>
        /// Relative endpoint path, joined to the base URL by plain concatenation in the
        /// constructor.
        /// </summary>
        private const string OneClickTokens = "json/Pelnerix/v2/Shop/OneClickTokens";

        private readonly string m_apiKey;
        /// <summary>
        /// GetHeader adds APIKEY to this single dictionary. It can therefore be called only once
        /// per instance, because Dictionary.Add throws on the duplicate key.
        /// </summary>
        private readonly Dictionary<string, string> m_header;
        private readonly Action<OneClickToken[]> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopOneClickTokens(string mHaapiBaseUrl, string apiKey, Action<HaapiShopStatusError> mStatusErrorActionAction,
            Action<OneClickToken[]> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorActionAction;
            m_url = mHaapiBaseUrl + OneClickTokens;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            m_header.Add("APIKEY", m_apiKey);
            return m_header;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            // Null means no form body, so the request carries nothing beyond the URL and the
            // header.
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
                        UnityEngine.Debug.Log("[HaapiShopOneClickTokens] process result : " + m_httpResponse.DataAsText);
                        // Only a null parse result counts as failure. Any array, whatever its
                        // length, goes to the success callback.
                        OneClickToken[] response = DeserializeResponse<OneClickToken[]>(m_httpResponse.DataAsText);
                        if (response != null)
                        {
                            m_onSuccess(response);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickTokens] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    }
                    // There is no 6xx range check here, so every non-200 code, including 601 to
                    // 699, is handled as a status error.
                    default:
                    {
                        if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // An empty body leaves nothing to parse, so the raw status code and
                            // message are forwarded.
                            UnityEngine.Debug.LogError("[HaapiShopOneClickTokens] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction,m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiShopOneClickTokens] processResult : " + m_httpResponse.DataAsText);
                            // A non-empty error body is read as a HaapiShopStatusError. If that
                            // parse fails, the generic 500 key is reported.
                            HaapiShopStatusError haapiShopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (haapiShopStatusError != null)
                            {
                                m_statusErrorAction(haapiShopStatusError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiShopOneClickTokens] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiShopOneClickTokens] no processResult");
                // A missing response object is reported with the no-response key.
                HaapiShopNoProcessResult(m_statusErrorAction,null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
