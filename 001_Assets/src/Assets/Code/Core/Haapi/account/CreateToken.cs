/*
 * Exchanges an API key for a session token. The game id is formatted into the URL once, at
 * construction, and the key travels in an APIKEY header with no post fields. processResult splits
 * replies among three callbacks: a parsed Token on 200, an AccountLoginError for statuses 602 to
 * 699, and a HaapiError otherwise. The HaapiError is parsed from the body, built from the status
 * and message when the body is empty, or built as HAAPI_ERROR_500 or LOGIN_NO_RESPONSE on a parse
 * failure or a missing response.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model;
using Assets.Code.Core.Haapi.model.error;
using UnityEngine;

namespace Assets.Code.Core.Haapi.account
{
    public class CreateToken :  HttpRequest
    {
        private const string ACCOUNT_SIGN_ON = "json/Pelnerix/v2/Account/CreateToken?game={0}";

        readonly string m_apikey;
        readonly Action<Token> m_successAction;
        readonly Action<AccountLoginError> m_loginErrorAction;
        readonly Action<HaapiError> m_statusErrorAction;
        readonly string m_url;

        public CreateToken(string url, int gameId, string apikey, Action<HaapiError> mStatusErrorAction, Action<Token> mSuccessAction, Action<AccountLoginError> mLoginErrorAction)
        {
            m_apikey = apikey;
            m_successAction = mSuccessAction;
            m_loginErrorAction = mLoginErrorAction;
            m_statusErrorAction = mStatusErrorAction;
            // Formatting happens here, so getUrl returns a fixed string; for example, gameId 5
            // gives a URL ending in CreateToken?game=5.
            m_url = string.Format(url + ACCOUNT_SIGN_ON,gameId);
        }

        protected override string getUrl()
        {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // The key is the only header and is sent as given, with no null substitution.
            return new Dictionary<string, string>
            {
                {"APIKEY", m_apikey},
            };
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
                        UnityEngine.Debug.Log("[CreateToken] process result received");
                        // A null Token means the body did not deserialize, and that falls back to
                        // HAAPI_ERROR_500 on the status callback.
                        Token token = DeserializeResponse<Token>(m_httpResponse.DataAsText);
                        if (token != null)
                        {
                            m_successAction(token);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[CreateToken] parsing error");
                            HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }

                        break;
                    default:
                        // Only 602 through 699 count as login errors here. 601 has no case of its
                        // own in this class, so it takes the empty-body or HaapiError path below.
                        // For example, 650 goes to m_loginErrorAction and 500 does not.
                        if (m_httpResponse.StatusCode > 601 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.LogError("[CreateToken] process result : " + m_httpResponse.DataAsText);
                            AccountLoginError error = DeserializeResponse<AccountLoginError>(m_httpResponse.DataAsText);
                            if (error != null)
                            {
                                m_loginErrorAction(error);
                            }
                            else
                            { 
                                UnityEngine.Debug.LogError("[CreateToken] parsing error");
                                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // An empty body leaves nothing to parse, so the HTTP status code and
                            // message are forwarded instead.
                            UnityEngine.Debug.LogError("[CreateToken] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiConnectionNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[CreateToken] processResult : " + m_httpResponse.DataAsText);
                            // A non-empty body outside the login range is read as a HaapiError
                            // object. If that fails, HAAPI_ERROR_500 is reported without a status.
                            HaapiError haapiError = DeserializeResponse<HaapiError>(m_httpResponse.DataAsText);
                            if (haapiError != null)
                            {
                                m_statusErrorAction(haapiError);
                            }
                            else
                            { 
                                UnityEngine.Debug.LogError("[CreateToken] parsing error");
                                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }

                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[CreateToken] no processResult");
                // With no response object, the caller gets LOGIN_NO_RESPONSE.
                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.LOGIN_NO_RESPONSE);
            }
        }
    } 
}
