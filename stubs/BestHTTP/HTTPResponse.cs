// Replacement for the BestHTTP plug-in, written for this project (not the plug-in's code):
// the answer of a request as it came from the server: status, reason phrase, headers and body.
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace BestHTTP
{
    public class HTTPResponse
    {
        private readonly Dictionary<string, List<string>> m_headers =
            new Dictionary<string, List<string>>(System.StringComparer.OrdinalIgnoreCase);
        private readonly byte[] m_data;
        private string m_dataAsText;

        internal HTTPResponse(HttpResponseMessage message, byte[] data)
        {
            StatusCode = (int)message.StatusCode;
            Message = message.ReasonPhrase;
            m_data = data;
            AddHeaders(message.Headers);
            if (message.Content != null)
            {
                AddHeaders(message.Content.Headers);
            }
        }

        public int StatusCode { get; private set; }

        public string Message { get; private set; }

        /// <summary>The body read as UTF-8 text; empty when there is no body.</summary>
        public string DataAsText
        {
            get
            {
                if (m_dataAsText == null)
                {
                    m_dataAsText = m_data == null ? string.Empty : Encoding.UTF8.GetString(m_data);
                }
                return m_dataAsText;
            }
        }

        /// <summary>The first value of the named header (any case), or null when the answer has none.</summary>
        public string GetFirstHeaderValue(string name)
        {
            List<string> values;
            if (m_headers.TryGetValue(name, out values) && values.Count > 0)
            {
                return values[0];
            }
            return null;
        }

        private void AddHeaders(IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers)
        {
            foreach (KeyValuePair<string, IEnumerable<string>> header in headers)
            {
                List<string> values;
                if (!m_headers.TryGetValue(header.Key, out values))
                {
                    values = new List<string>();
                    m_headers.Add(header.Key, values);
                }
                values.AddRange(header.Value);
            }
        }
    }
}
