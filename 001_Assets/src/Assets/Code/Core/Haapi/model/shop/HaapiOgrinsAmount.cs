/*
 * Fetches the account's Ogrins balance from the Haapi money endpoint and hands it to a callback.
 * The constructor fixes the full URL and keeps the API key. The HttpRequest base builds the
 * request from getUrl, GetHeader and GetPostFields, then calls processResult once m_httpResponse
 * is stored. processResult sends the parsed Balance to the success action. Otherwise it routes an
 * error toward the status-error action, either deserialized from the response body or built
 * through HaapiShopNoProcessResult.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiOgrinsAmount : HttpRequest
    {
        /// <summary>
        /// Relative path appended directly to the base URL given to the constructor, so that base
        /// is expected to end with its own separator.
        /// </summary>
        private const string URL = "json/Pelnerix/v2/Money/OgrinsAmount";

        private readonly string m_apiKey;

        private readonly Dictionary<string, string> m_header;
        private readonly Action<Balance> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiOgrinsAmount(string mHaapiBaseUrl, string apiKey, Action<HaapiShopStatusError> mStatusErrorAction, Action<Balance> mOnSuccess)
        {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;

            m_url = mHaapiBaseUrl + URL;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl()
        {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // Dictionary.Add throws when the key already exists, so a second GetHeader call on the
            // same instance throws; the header can be built once per instance.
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
                        UnityEngine.Debug.Log("[HaapiOgrinsAmountResult] process result : " + m_httpResponse.DataAsText);
                        Balance haapiOgrinsAmount = DeserializeResponse<Balance>(m_httpResponse.DataAsText);
                        if (haapiOgrinsAmount != null)
                        {
                            m_onSuccess(haapiOgrinsAmount);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiOgrinsAmountResult] parsing error");
                            // A 200 whose body does not deserialize into a Balance is reported
                            // like a server error, with no status code.
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // With no body, the HTTP status code and message are the only details
                        // available, so they are forwarded instead of a parsed error object.
                        if (m_httpResponse.DataAsText == String.Empty)
                        {
                            UnityEngine.Debug.LogError("[HaapiOgrinsAmountResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[HaapiOgrinsAmountResult] processResult : " + m_httpResponse.DataAsText);
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null)
                            {
                              m_statusErrorAction(status);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[HaapiOgrinsAmountResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[HaapiOgrinsAmountResult] no processResult");
                // A missing response is reported with the no-response text key and no status code.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
