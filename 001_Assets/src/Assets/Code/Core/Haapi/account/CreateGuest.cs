/*
 * Asks the Haapi service to create a guest account for one game and language. The constructor
 * stores the base URL joined to a query template and the three callbacks. The overrides supply the
 * URL, headers and post fields, and processResult routes the reply held in m_httpResponse. A 200
 * reply becomes a CreateGuestResult completed with a header-borne password, status 602 goes to the
 * translated-error callback, and any other status, a parse failure or a missing response ends on
 * the generic error callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.error;
using UnityEngine;

namespace Assets.Code.Core.Haapi.account
{
    public class CreateGuest :  HttpRequest
    {
        /// <summary>
        /// Three placeholders are filled in getUrl, in this order: game id, language and
        /// web_params.
        /// </summary>
        private const string CREATE_GUEST = "json/Pelnerix/v2/Account/CreateGuest?game={0}&lang={1}&web_params={2}";

        readonly string m_currentLanguage;

        readonly Action<HaapiError> m_genericErrorAction;
        readonly Action<CreateGuestResult> m_successAction;
        readonly Action<TranslatedError> m_translatedErrorAction;
        readonly string m_url;
        readonly int m_gameId;

        public CreateGuest(string url, int mGameId, string currentLanguage, Action<CreateGuestResult> successAction, Action<TranslatedError> translatedErrorAction,
            Action<HaapiError> genericErrorAction)
        {
            m_currentLanguage = currentLanguage;
            // The template stays unformatted here, so the language case change in getUrl runs on
            // every call.
            m_url = url + CREATE_GUEST;
            m_successAction = successAction;
            m_translatedErrorAction = translatedErrorAction;
            m_genericErrorAction = genericErrorAction;
            m_gameId= mGameId;
        }

        protected override string getUrl()
        {
            // The language is lowercased with the invariant culture, so "FR" gives lang=fr
            // whatever the device locale. web_params is always left empty. A null language would
            // throw here.
            return string.Format(m_url, m_gameId, m_currentLanguage.ToLower(CultureInfo.InvariantCulture), string.Empty);
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // This request defines no headers of its own.
            return null;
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
                        UnityEngine.Debug.Log("[CreateGuest] process result : " + m_httpResponse.DataAsText);
                        // A null result is treated as a body that did not parse.
                        CreateGuestResult createGuest = DeserializeResponse<CreateGuestResult>(m_httpResponse.DataAsText);
                        if (createGuest != null)
                        {
                            // The password is not read from the JSON body; it comes from the
                            // X-Password response header and is attached to the parsed account
                            // before the callback runs.
                            createGuest.Password = m_httpResponse.GetFirstHeaderValue("X-Password");
                            m_successAction(createGuest);
                        }
                        else
                        { 
                            UnityEngine.Debug.LogError("[CreateGuest] parsing error");
                            // The parse failure is reported as HAAPI_ERROR_500 with no status
                            // code.
                            HaapiConnectionNoProcessResult(m_genericErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    // Status 602 carries a TranslatedError body, a key plus ready text, and is
                    // sent to its own callback rather than the generic one.
                    case 602:
                        UnityEngine.Debug.LogError("[CreateGuest] process result : " + m_httpResponse.DataAsText);
                        TranslatedError translateError = DeserializeResponse<TranslatedError>(m_httpResponse.DataAsText);
                        if (translateError != null)
                        {
                            m_translatedErrorAction(translateError);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("[CreateGuest] parsing error");
                            HaapiConnectionNoProcessResult(m_genericErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                        
                    default:
                        UnityEngine.Debug.LogError("[CreateGuest] processResult : " + m_httpResponse.DataAsText);
                        // Any other status passes its code and raw body text to the generic error
                        // path.
                        HaapiConnectionNoProcessResult(m_genericErrorAction, m_httpResponse.StatusCode, m_httpResponse.DataAsText);
                        break;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("[CreateGuest] no processResult");
                // No response object at all is reported as LOGIN_NO_RESPONSE.
                HaapiConnectionNoProcessResult(m_genericErrorAction, null, i18nTextKey.LOGIN_NO_RESPONSE);
            }
        }
    } 
}
