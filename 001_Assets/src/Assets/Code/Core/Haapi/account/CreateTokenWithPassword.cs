/*
 * Signs in with a login and a password to obtain a session token. Credentials and the game id are
 * posted to a fixed URL with no extra headers. processResult hands a parsed Token to the success
 * callback on 200. Any status from 601 to 699 goes to the login-error callback as an
 * AccountLoginError, and other statuses go to the status callback as a HaapiError. Parse failures
 * and a missing response are handed to HaapiConnectionNoProcessResult together with the status
 * callback.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model;
using Assets.Code.Core.Haapi.model.error;
using UnityEngine;

namespace Assets.Code.Core.Haapi.account
{
    public class CreateTokenWithPassword :  HttpRequest
    {
        private const string ACCOUNT_SIGN_ON = "json/Pelnerix/v2/Account/CreateTokenWithPassword";

        readonly string m_login;
        readonly string m_password;
        readonly Action<Token> m_successAction;
        readonly Action<AccountLoginError> m_loginErrorAction;
        readonly Action<HaapiError> m_statusErrorAction;
        readonly string m_url;
        readonly int m_gameId;

        public CreateTokenWithPassword(string url, int mGameId, string mLogin, string mPassword, Action<HaapiError> mStatusErrorAction, Action<Token> mSuccessAction, Action<AccountLoginError> mLoginErrorAction)
        {
            m_login = mLogin;
            m_password = mPassword;
            m_gameId = mGameId;
            m_successAction = mSuccessAction;
            m_loginErrorAction = mLoginErrorAction;
            m_statusErrorAction = mStatusErrorAction;
            // The game id goes in the post fields rather than the query string, so the URL is just
            // the base plus the path, with no formatting.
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
            // A null login or password becomes an empty string so each key is always posted; for
            // example, a null password still sends password with an empty value. The game id is
            // posted as its decimal text.
            return new Dictionary<string, string>
            {
                {"login", m_login ?? string.Empty},
                {"password", m_password ?? string.Empty},
                {"game", m_gameId.ToString()}
            };
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                        UnityEngine.Debug.Log("[CreateTokenWithPassword] process result received");
                        // A null Token means the body did not parse, and that case is reported as
                        // HAAPI_ERROR_500 without a status code.
                        Token token = DeserializeResponse<Token>(m_httpResponse.DataAsText);
                        if (token != null)
                        {
                            m_successAction(token);
                        }
                        else
                        { 
                            UnityEngine.Debug.LogError("[CreateTokenWithPassword] parsing error");
                            HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                       
                        break;
                    // 601 has its own case but reaches the same callback as 602 to 699 below, so
                    // every status from 601 through 699 ends as a login error.
                    case 601:
                        UnityEngine.Debug.LogError("[CreateTokenWithPassword] process result : " + m_httpResponse.DataAsText);
                        AccountLoginError accountLoginError = DeserializeResponse<AccountLoginError>(m_httpResponse.DataAsText);
                        if (accountLoginError != null)
                        {
                            m_loginErrorAction(accountLoginError);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[CreateTokenWithPassword] parsing error");
                            HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // This covers statuses above 601 and below 700. For example, 603 parses as
                        // AccountLoginError, while 700 or 500 falls through to the checks below.
                        if (m_httpResponse.StatusCode > 601 && m_httpResponse.StatusCode < 700)
                        {
                            UnityEngine.Debug.LogError("[CreateTokenWithPassword] process result : " + m_httpResponse.DataAsText);
                            AccountLoginError error = DeserializeResponse<AccountLoginError>(m_httpResponse.DataAsText);
                            if (error != null)
                            {
                                m_loginErrorAction(error);
                            }
                            else
                            { 
                                UnityEngine.Debug.LogError("[CreateTokenWithPassword] parsing error");
                                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        else if (m_httpResponse.DataAsText == string.Empty)
                        {
                            // With an empty body, the status code and HTTP message are forwarded,
                            // since there is no JSON to read.
                            UnityEngine.Debug.LogError("[CreateTokenWithPassword] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiConnectionNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[CreateTokenWithPassword] processResult : " + m_httpResponse.DataAsText);
                            // Any other non-empty error body is read as a HaapiError, with
                            // HAAPI_ERROR_500 as the fallback when it does not parse.
                            HaapiError haapiError = DeserializeResponse<HaapiError>(m_httpResponse.DataAsText);
                            if (haapiError != null)
                            {
                                m_statusErrorAction(haapiError);
                            }
                            else
                            { 
                                UnityEngine.Debug.LogError("[CreateTokenWithPassword] parsing error");
                                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }

                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[CreateTokenWithPassword] no processResult");
                // A null response is reported as LOGIN_NO_RESPONSE.
                HaapiConnectionNoProcessResult(m_statusErrorAction, null, i18nTextKey.LOGIN_NO_RESPONSE);
            }
        }
    } 
}
