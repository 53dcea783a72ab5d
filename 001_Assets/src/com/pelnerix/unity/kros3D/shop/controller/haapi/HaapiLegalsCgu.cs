/*
 * Fetches the legal text for one game and language and passes it on as LegalContent. The URL is
 * formed in getUrl from the base, the game id and the language, with no headers or post fields. A
 * 200 reply is deserialized and given to the success callback. Other statuses go to the error
 * callback in one of three forms: a parsed HaapiError, the raw status and message when the body is
 * empty, or HAAPI_ERROR_500 when parsing fails.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi;
using Assets.Code.Core.Haapi.model.error;
using UnityEngine;

namespace com.pelnerix.unity.kros3D.shop.controller.haapi
{
    public class HaapiLegalsCgu :  HttpRequest
    {
        private const string CGU = "json/Pelnerix/v2/Legals/Cgu?game={0}&lang={1}";

        readonly Action<HaapiError> m_errorAction;
        readonly string m_lang;
        readonly string m_url;
        readonly int m_gameId;
        readonly Action<LegalContent> m_onSuccess;

        public HaapiLegalsCgu(string mHaapiBaseUrl, int mGameId, string lang, Action<HaapiError> mStatusErrorAction, Action<LegalContent> mOnSuccess)
        {
            m_lang = lang;
            m_onSuccess = mOnSuccess;
            m_errorAction = mStatusErrorAction;
            m_gameId  =mGameId;
            m_url = mHaapiBaseUrl + CGU;
        }

        protected override string getUrl()
        {
            // The language is inserted exactly as given, with no lowercasing, unlike CreateGuest.
            return string.Format(m_url, m_gameId, m_lang);
        }

        protected override Dictionary<string, string> GetHeader()
        {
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
                        Debug.Log("[HaapiLegalsCgu] process result : " + m_httpResponse.DataAsText);
                        LegalContent content = DeserializeResponse<LegalContent>(m_httpResponse.DataAsText);
                        // Every 200 reply reaches m_onSuccess, whatever value deserialization
                        // produced.
                        m_onSuccess(content);
                        break;
                    default:
                        // Every non-200 status lands here. An empty body forwards the status and
                        // message, and otherwise the body is read as a HaapiError.
                        if (m_httpResponse.DataAsText == string.Empty)
                        {
                            Debug.LogError("[HaapiLegalsCgu] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiConnectionNoProcessResult(m_errorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            Debug.LogError("[HaapiLegalsCgu] processResult : " + m_httpResponse.DataAsText);
                            HaapiError haapiError = DeserializeResponse<HaapiError>(m_httpResponse.DataAsText);
                            if (haapiError != null)
                            {
                                m_errorAction(haapiError);
                            }
                            else
                            { 
                                Debug.LogError("[HaapiLegalsCgu] parsing error");
                                HaapiConnectionNoProcessResult(m_errorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }

                        break;
                }
            }
            else
            {
                Debug.LogError("[HaapiLegalsCgu] no processResult");
                // A missing response reports SHOP_NO_RESPONSE, not the LOGIN key that the account
                // requests use.
                HaapiConnectionNoProcessResult(m_errorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }

       


    }
    /// <summary>
    /// LegalContent nests Texts, whose CGU array holds sections, each with a title, a number and
    /// content.
    /// </summary>
    public class LegalContent
    {
        public string current_version;
        public Texts texts;
    }
    public class Texts
    {
        public SubContent[] CGU;
    }
    public class SubContent
    {
        
        public string sTitle;
        public int iNumber;
        public string sContent;
    }
}
