/*
 * Logs in with a Steam session ticket and receives an ApiKey record instead of a token. The ticket
 * and the game id are posted to a fixed URL with no extra headers. Reply handling follows the
 * password login. On 200 an ApiKey goes to the success callback, and statuses 601 to 699 give an
 * AccountLoginError for the login-error callback. Other statuses, parse failures and a missing
 * response are sent toward the status-error callback, either parsed as a HaapiError or built from
 * the status, the message or a fixed text key.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.error;
using UnityEngine;

namespace Assets.Code.Core.Haapi.account
{
    public class SteamApiKeyLogin : HttpRequest
    {
        private const string ACCOUNT_SIGN_ON = "json/Pelnerix/v2/Steam/ApiKeyLogin";

        private readonly Action<AccountLoginError> m_loginErrorAction;
        private readonly string m_sessionTicket;
        private readonly Action<HaapiError> m_statusErrorAction;
        private readonly Action<ApiKey> m_successAction;
        private readonly string m_url;
        private readonly int m_gameId;

        public SteamApiKeyLogin(string url, int mGameId, string sessionTicket,
            Action<HaapiError> mStatusErrorAction, Action<ApiKey> mSuccessAction, Action<AccountLoginError> mLoginErrorAction)
        {
            m_sessionTicket = sessionTicket;
            m_successAction = mSuccessAction;
            m_loginErrorAction = mLoginErrorAction;
            m_statusErrorAction = mStatusErrorAction;
            m_gameId = mGameId;
            // No query parameters are used; the game id is posted instead.
            m_url = url + ACCOUNT_SIGN_ON;
        }

        protected override string getUrl()
        {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            return null;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            // A null ticket becomes an empty string so both keys are always posted. The key names
            // here are session_ticket and game_id, not the login and game keys of the password
            // request.
            return new Dictionary<string, string>
            {
                {"session_ticket", m_sessionTicket ?? string.Empty},
                {"game_id", m_gameId.ToString()}
            };
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:


                        UnityEngine.Debug.Log("[SteamApiKeyLogin] process result received");
                        // A null ApiKey means the body did not parse, and this is reported as
                        // HAAPI_ERROR_500 without a status.
                        ApiKey apiKey = DeserializeResponse<ApiKey >(m_httpResponse.DataAsText);
                        if (apiKey != null)
                        {
                            m_successAction(apiKey);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[SteamApiKeyLogin] parsing error");
                            HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }

                        break;
                    // 601 is handled on its own here but goes to the same callback as 602 to 699,
                    // so 601 through 699 all end as login errors.
                    case 601:
                        UnityEngine.Debug.LogError("[SteamApiKeyLogin] process result : " + m_httpResponse.DataAsText);
                        AccountLoginError accountLoginError =
                            DeserializeResponse<AccountLoginError>(m_httpResponse.DataAsText);
                        if (accountLoginError != null)
                        {
                            m_loginErrorAction(accountLoginError);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[SteamApiKeyLogin] parsing error");
                            HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }

                        break;
                    default:
                        // For example, 650 is parsed as an AccountLoginError, while 500 or 700
                        // moves on to the empty-body check.
                        if (m_httpResponse.StatusCode > 601 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.LogError("[SteamApiKeyLogin] process result : " + m_httpResponse.DataAsText);
                            AccountLoginError error =
                                DeserializeResponse<AccountLoginError>(m_httpResponse.DataAsText);
                            if (error != null)
                            {
                                m_loginErrorAction(error);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[SteamApiKeyLogin] parsing error");
                                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // An empty body forwards the HTTP status and message in place of a
                            // parsed error.
                            UnityEngine.Debug.LogError("[SteamApiKeyLogin] processResult : " + m_httpResponse.StatusCode + ": " +
                                           m_httpResponse.Message);
                            HaapiConnectionNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode,
                                m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[SteamApiKeyLogin] processResult : " + m_httpResponse.DataAsText);
                            // A non-empty body is read as a HaapiError, and HAAPI_ERROR_500 is
                            // used when it does not parse.
                            HaapiError haapiError = DeserializeResponse<HaapiError>(m_httpResponse.DataAsText);
                            if (haapiError != null)
                            {
                                m_statusErrorAction(haapiError);
                            }
                            else
                            {
                                UnityEngine.Debug.LogError("[SteamApiKeyLogin] parsing error");
                                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }

                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[SteamApiKeyLogin] no processResult");
                // A missing response object is reported as LOGIN_NO_RESPONSE.
                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.LOGIN_NO_RESPONSE);
            }
        }
    }
}
