/*
 * Fetches the shop home content from the Haapi shop API as a HomeResult and hands it to the
 * success callback. The base HttpRequest calls getUrl, GetHeader and GetPostFields to build the
 * request, then processResult once m_httpResponse is filled. Non-200 statuses, unreadable bodies
 * and a missing response are routed toward the status-error callback. The error arrives either as
 * a parsed HaapiShopStatusError or through HaapiShopNoProcessResult.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Assets.Code.Core.Haapi.model.shop {
    public class HaapiShopHome : HttpRequest {
        private const string HOME = "json/Pelnerix/v2/Shop/Home";

        private readonly string m_apiKey;

        private readonly Dictionary<string, string> m_header;
        private readonly Action<HomeResult> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;
        private readonly string m_url;

        public HaapiShopHome(string mHaapiBaseUrl, string apiKey, Action<HaapiShopStatusError> mStatusErrorActionAction, Action<HomeResult> mOnSuccess) {
            m_apiKey = apiKey;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorActionAction;

            m_url = mHaapiBaseUrl + HOME;
            m_header = new Dictionary<string, string>();
        }

        protected override string getUrl() {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader() {
            // Dictionary.Add throws on an existing key, so a second GetHeader call on the same
            // instance throws.
            m_header.Add("APIKEY", m_apiKey);
            return m_header;
        }

        protected override Dictionary<string, string> GetPostFields() {
            return null;
        }

        protected override void processResult() {
            if (m_httpResponse != null) {
                switch (m_httpResponse.StatusCode) {
                    case 200:
                        UnityEngine.Debug.Log("[HaapiShopHome] process result : " + m_httpResponse.DataAsText);
                        // A null HomeResult means the 200 body could not be parsed, and it is
                        // reported with the generic 500 key.
                        HomeResult result = DeserializeResponse<HomeResult>(m_httpResponse.DataAsText);
                        if (result != null) {
                            m_onSuccess(result);
                        } else {
                            UnityEngine.Debug.LogError("[HaapiShopHome] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // An error status with an empty body forwards its status code and message,
                        // since there is nothing to parse.
                        if (m_httpResponse.DataAsText == String.Empty) {
                            UnityEngine.Debug.LogError("[HaapiShopHome] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        } else {
                            UnityEngine.Debug.LogError("[HaapiShopHome] processResult : " + m_httpResponse.DataAsText);
                            // A non-empty error body is parsed as a HaapiShopStatusError; a failed
                            // parse falls back to the generic 500 key.
                            HaapiShopStatusError status = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (status != null) {
                                m_statusErrorAction(status);
                            } else {
                                UnityEngine.Debug.LogError("[HaapiShopHome] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            } else {
                UnityEngine.Debug.LogError("[HaapiShopHome] no processResult");
                // A missing response is reported with the no-response key and no status code.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
