/*
 * Wraps one HTTP call as a Unity coroutine over the BestHTTP client, with subclasses supplying the
 * URL, extra headers, optional form fields and the processResult handler. Execute builds the
 * request: it posts form-encoded fields when GetPostFields returns a dictionary and uses the
 * client's default method when it returns null. It then sends the request and yields every frame
 * until the completion callback has stored the response and run processResult. Inside
 * processResult, subclasses read m_httpResponse and HasError, parse JSON bodies with
 * DeserializeResponse, and turn server messages into localized errors handed to a callback.
 */
using Assets.Code.Core.Haapi.model.error;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using BestHTTP;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Core.Haapi {
    public abstract class HttpRequest {

        private const string ACCEPT_ENCODING = "Accept-Encoding";

        private const string ACCEPT_ENCODING_VALUE = "gzip";

        protected HTTPRequest m_httpRequest;
        protected HTTPResponse m_httpResponse;

        bool processing;

        protected abstract string getUrl();
        protected abstract Dictionary<string, string> GetHeader();
        protected abstract Dictionary<string, string> GetPostFields();
        protected abstract void processResult();

        /// <summary>
        /// True when no response was stored or the status is 300 or above, so a final 3xx counts as
        /// an error along with 4xx and 5xx; e.g. 204 passes and 302 fails.
        /// </summary>
        protected bool HasError {
            get {
                return m_httpResponse == null || m_httpResponse.StatusCode > 299;
            }
        }

        public IEnumerator Execute() {
            string url = getUrl();
            Dictionary<string, string> form = GetPostFields();
            Dictionary<string, string> header = GetHeader();

            if (header == null) {
                header = new Dictionary<string, string>();
            }
            // Gzip is requested on every call; GetHeader must not already contain Accept-Encoding,
            // or Dictionary.Add throws.
            header.Add(ACCEPT_ENCODING, ACCEPT_ENCODING_VALUE);

            if (form != null) {
                m_httpRequest = new HTTPRequest(new Uri(url), HTTPMethods.Post,OnRequestFinished);
            } else {
                m_httpRequest = new HTTPRequest(new Uri(url), OnRequestFinished);
            }

            m_httpRequest.SetHeader("User-Agent", "Krosmaga-client/" + BuildInfo.Version);
            if (form != null) {
                m_httpRequest.SetHeader("Content-Type", "application/x-www-form-urlencoded");
                FillPostField(form);
            }
            if (header != null) {
                FillHeader(header);
            }

            m_httpRequest.UseAlternateSSL = true;

            // Posts open a fresh connection instead of reusing a pooled one.
            if (form != null) {
                HTTPManager.ForceNewConnection();
            }
            m_httpRequest.Send();
            // The loop keeps the coroutine alive until OnRequestFinished clears the flag, so a
            // caller yielding on Execute resumes only after processResult has run.
            processing = true;
            while (processing) {
                yield return null;
            }
        }

        /// <summary>
        /// Completion callback: stores the response, which HasError treats as a failure when null,
        /// runs the subclass handler, then releases the waiting coroutine.
        /// </summary>
        private void OnRequestFinished(HTTPRequest originalrequest, HTTPResponse response) {
            m_httpResponse = m_httpRequest.Response;
            processResult();
            processing = false;
        }

        private void FillPostField(Dictionary<string, string> form) {
            foreach (KeyValuePair<string, string> entry in form) {
                m_httpRequest.AddField(entry.Key, entry.Value);
            }
        }

        private void FillHeader(Dictionary<string, string> header) {
            foreach (KeyValuePair<string, string> entry in header) {
                m_httpRequest.AddHeader(entry.Key, entry.Value);
            }

        }

        /// <summary>
        /// Returns default(T), which is null for reference types, when the JSON cannot be parsed;
        /// the error is logged rather than thrown, so callers must check the result.
        /// </summary>
        protected T DeserializeResponse<T>(String value) {
            T result = default(T);
            try {
                result = JsonConvert.DeserializeObject<T>(value);
            } catch (Exception e) {
                UnityEngine.Debug.LogErrorFormat("[HaapiRequest] DeserializeHaapiResponse parsing error: {0}", e);
            }
            return result;
        }

        /// <summary>
        /// Maps a server message to an i18nTextKey by enum name, e.g. "SHOP_NO_RESPONSE" becomes
        /// that key; a null or unknown name makes Enum.Parse throw, and the error then falls back
        /// to SHOP_NO_RESPONSE.
        /// </summary>
        protected void HaapiConnectionNoProcessResult(System.Action<HaapiError> errorAction, int? statusCode, string message) {
            try {
                i18nTextKey key = (i18nTextKey)Enum.Parse(typeof(i18nTextKey), message);
                HaapiConnectionNoProcessResult(errorAction, statusCode, key);
            } catch (Exception e) {
                UnityEngine.Debug.LogFormat("[HaapiConnection] Error parsing i18nkey '{0}': {1}", message, e.Message);
                HaapiConnectionNoProcessResult(errorAction, statusCode, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }

        /// <summary>
        /// StatusCode keeps its default when statusCode is null; errorAction must not be null,
        /// since it is invoked directly.
        /// </summary>
        protected void HaapiConnectionNoProcessResult(System.Action<HaapiError> errorAction, int? statusCode, i18nTextKey message) {
            HaapiError error = new HaapiError();
            if (statusCode != null) {
                error.StatusCode = (int)statusCode;
            }
            error.Message = message;
            errorAction(error);
        }

        /// <summary>
        /// Same name-to-key parsing and fallback as the connection variant, but reports through the
        /// shop error type.
        /// </summary>
        protected void HaapiShopNoProcessResult(System.Action<HaapiShopStatusError> errorAction, int? statusCode, string message) {
            try {
                i18nTextKey key = (i18nTextKey)Enum.Parse(typeof(i18nTextKey), message);
                HaapiShopNoProcessResult(errorAction, statusCode, key);
            } catch (Exception e) {
                UnityEngine.Debug.LogFormat("[HaapiConnection] Error parsing i18nkey '{0}': {1}", message, e.Message);
                HaapiShopNoProcessResult(errorAction, statusCode, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }

        /// <summary>
        /// Unlike the connection variant, the nullable status is stored as is, so a missing code
        /// stays null.
        /// </summary>
        protected void HaapiShopNoProcessResult(System.Action<HaapiShopStatusError> errorAction, int? statusCode, i18nTextKey message) {
            HaapiShopStatusError error = new HaapiShopStatusError();
            error.status = statusCode;
            error.message = message;
            errorAction(error);
        }

    }
}
