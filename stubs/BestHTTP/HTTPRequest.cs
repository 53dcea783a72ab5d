// Replacement for the BestHTTP plug-in, written for this project (not the plug-in's code):
// a request sent for real through System.Net.Http. Send returns at once; the exchange runs on a task,
// and the callback runs where the engine would run it: on the engine's frame loop, at the start of the
// next frame after the answer came. A failed exchange (no answer) leaves Response null and still runs
// the callback.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public class HTTPRequest
    {
        private readonly List<KeyValuePair<string, string>> m_headers = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        private readonly OnRequestFinishedDelegate m_callback;

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback)
            : this(uri, HTTPMethods.Get, callback)
        {
        }

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            MethodType = methodType;
            m_callback = callback;
        }

        public Uri Uri { get; private set; }

        public HTTPMethods MethodType { get; private set; }

        /// <summary>Chose the plug-in's own TLS code; System.Net.Http has one TLS, so it changes nothing.</summary>
        public bool UseAlternateSSL { get; set; }

        public HTTPResponse Response { get; private set; }

        /// <summary>Replaces every value the header had.</summary>
        public void SetHeader(string name, string value)
        {
            m_headers.RemoveAll(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
            m_headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public void AddHeader(string name, string value)
        {
            m_headers.Add(new KeyValuePair<string, string>(name, value));
        }

        /// <summary>A form field, sent url-encoded in the body.</summary>
        public void AddField(string fieldName, string value)
        {
            m_fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public HTTPRequest Send()
        {
            bool ownClient;
            HttpClient client = HTTPManager.TakeClient(out ownClient);
            HttpRequestMessage message = BuildMessage();

            Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage answer = await client.SendAsync(message).ConfigureAwait(false))
                    {
                        byte[] data = await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        Response = new HTTPResponse(answer, data);
                    }
                }
                catch (Exception e)
                {
                    // The exception is only logged here; BestHTTP also keeps it in the request's
                    // Exception property and sets the request's State to Error, and this stub has
                    // neither.
                    Console.Error.WriteLine("[BestHTTP] " + MethodType + " " + Uri + " failed: " + e.Message);
                    Response = null;
                }
                finally
                {
                    message.Dispose();
                    if (ownClient)
                    {
                        client.Dispose();
                    }
                }

                EngineLoop.Post(Finish);
            });
            return this;
        }

        private void Finish()
        {
            if (m_callback != null)
            {
                m_callback(this, Response);
            }
        }

        private HttpRequestMessage BuildMessage()
        {
            var message = new HttpRequestMessage(ToHttpMethod(MethodType), Uri);
            bool hasBody = MethodType == HTTPMethods.Post || MethodType == HTTPMethods.Put || MethodType == HTTPMethods.Patch;
            if (hasBody)
            {
                message.Content = new FormUrlEncodedContent(m_fields);
            }

            foreach (KeyValuePair<string, string> header in m_headers)
            {
                if (message.Content != null && IsContentHeader(header.Key))
                {
                    if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        message.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(header.Value);
                    }
                    else
                    {
                        message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
                else if (!IsContentHeader(header.Key))
                {
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            return message;
        }

        private static bool IsContentHeader(string name)
        {
            return name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase);
        }

        private static HttpMethod ToHttpMethod(HTTPMethods method)
        {
            switch (method)
            {
                case HTTPMethods.Head: return HttpMethod.Head;
                case HTTPMethods.Post: return HttpMethod.Post;
                case HTTPMethods.Put: return HttpMethod.Put;
                case HTTPMethods.Delete: return HttpMethod.Delete;
                case HTTPMethods.Patch: return HttpMethod.Patch;
                default: return HttpMethod.Get;
            }
        }
    }
}
