// Plain stand-in for the game engine, written for this project (draws nothing): UnityWebRequest and
// WWW do real HTTP through System.Net.Http (file:// URLs and plain paths read the file). A request
// runs on a worker thread; isDone turns true when it has finished, which the frame loop and the
// coroutines poll. Asset bundles downloaded with a hash are kept in Caching's folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_data;
        internal volatile bool m_complete;

        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }
        public bool isDone { get { return m_complete; } }

        protected virtual byte[] GetData() { return m_data; }

        protected virtual string GetText()
        {
            var d = GetData();
            if (d == null) return null;
            // Always decodes as UTF-8 after dropping a byte-order mark, whereas Unity's handler
            // takes the charset from the response's Content-Type header and falls back to UTF-8
            // only when none is given.
            int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(d, skip, d.Length - skip);
        }

        internal virtual void Complete(byte[] body, UnityWebRequest request)
        {
            m_data = body;
            m_complete = true;
        }

        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www?.downloadHandler?.text; }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        readonly bool m_readable;
        Texture2D m_texture;
        public DownloadHandlerTexture() { }
        /// <summary>
        /// The readable flag is stored but never read, so the texture is built the same way either
        /// way; in Unity a non-readable texture keeps no pixel copy for scripts.
        /// </summary>
        public DownloadHandlerTexture(bool readable) { m_readable = readable; }

        public Texture2D texture
        {
            get
            {
                if (m_texture == null && m_data != null) { m_texture = new Texture2D(2, 2); m_texture.LoadImage(m_data); }
                return m_texture;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www) { return (www?.downloadHandler as DownloadHandlerTexture)?.texture; }
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        readonly string m_url;
        AssetBundle m_bundle;

        /// <summary>
        /// In every constructor the crc, version and hash are ignored: no checksum is compared,
        /// whereas Unity fails a bundle whose nonzero CRC does not match.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, uint crc) { m_url = url; }
        public DownloadHandlerAssetBundle(string url, uint version, uint crc) { m_url = url; }
        public DownloadHandlerAssetBundle(string url, Hash128 hash, uint crc) { m_url = url; }

        protected override byte[] GetData() { throw new NotSupportedException("Raw data access is not supported for asset bundles"); }
        protected override string GetText() { throw new NotSupportedException("String access is not supported for asset bundles"); }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && m_complete && m_data != null) m_bundle = AssetBundle.FromBytes(m_data, Caching.NameOf(m_url));
                return m_bundle;
            }
        }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            return (www?.downloadHandler as DownloadHandlerAssetBundle)?.assetBundle;
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_data;
        public byte[] data { get { return m_data; } }
        public string contentType { get; set; }
        /// <summary>
        /// Fixed at 1 even before or during sending; Unity reports the share of the body actually
        /// sent.
        /// </summary>
        public float progress { get { return 1f; } }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_data = data; }
    }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) : base(() => request.isDone) { webRequest = request; }
        public UnityWebRequest webRequest { get; internal set; }
        public override float progress { get { return webRequest.downloadProgress; } }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbHEAD = "HEAD";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";

        static readonly HttpClient s_client = new HttpClient(new HttpClientHandler { UseCookies = false, AllowAutoRedirect = true, UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly Dictionary<string, string> m_requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> m_responseHeaders;
        readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        volatile bool m_done;
        bool m_started;
        long m_downloaded;
        long m_expected = -1;
        Hash128 m_cacheHash;
        bool m_useCache;
        // The cache file, taken when the request is sent: its run's cache, though the run folder may change before it ends.
        string m_cachePath;

        public UnityWebRequest() { method = kHttpVerbGET; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(Uri uri) : this(uri.ToString()) { }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public Uri uri { get { return new Uri(url); } set { url = value.ToString(); } }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public int timeout { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return m_done; } }
        public bool isNetworkError { get { return m_done && result == Result.ConnectionError; } }
        /// <summary>As the old engine API: true for a failed connection, not for an HTTP error status.</summary>
        public bool isError { get { return isNetworkError; } }
        public Result result { get; private set; } = Result.InProgress;
        public ulong downloadedBytes { get { return (ulong)Interlocked.Read(ref m_downloaded); } }
        /// <summary>
        /// Jumps from -1 to a fixed 0.5 once sent and to 1 when done, with no byte count behind it,
        /// unlike Unity's measured upload progress.
        /// </summary>
        public float uploadProgress { get { return m_done ? 1f : m_started ? 0.5f : -1f; } }

        public float downloadProgress
        {
            get
            {
                if (m_done) return 1f;
                if (!m_started) return -1f;
                long exp = Interlocked.Read(ref m_expected);
                return exp > 0 ? Math.Min(0.99f, (float)Interlocked.Read(ref m_downloaded) / exp) : 0f;
            }
        }

        public void SetRequestHeader(string name, string value) { m_requestHeaders[name] = value; }
        public string GetRequestHeader(string name) { return m_requestHeaders.TryGetValue(name, out var v) ? v : null; }

        // ---- factories ----
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Get(Uri uri) { return Get(uri.ToString()); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData) { contentType = "application/octet-stream" });
        }

        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }

        public static UnityWebRequest Post(string uri, string postData)
        {
            var data = Encoding.UTF8.GetBytes(EscapeForm(postData));
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(data) { contentType = "application/x-www-form-urlencoded" });
        }

        static string EscapeForm(string s) { return s ?? ""; }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData?.data ?? new byte[0]));
            if (formData != null) foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            return r;
        }

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            var body = string.Join("&", (formFields ?? new Dictionary<string, string>()).Select(p => EscapeURL(p.Key) + "=" + EscapeURL(p.Value)));
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(body)) { contentType = "application/x-www-form-urlencoded" });
        }

        public static UnityWebRequest GetAssetBundle(string uri) { return GetAssetBundle(uri, 0u); }
        public static UnityWebRequest GetAssetBundle(string uri, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, crc), null); }
        /// <summary>
        /// The version is dropped, so the bundle is neither cached nor looked up by version as
        /// Unity does; only the Hash128 overload uses the cache folder.
        /// </summary>
        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc) { return GetAssetBundle(uri, crc); }

        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc)
        {
            var r = new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, hash, crc), null);
            r.m_cacheHash = hash;
            r.m_useCache = hash.isValid;
            return r;
        }

        public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerTexture(true), null); }
        public static UnityWebRequest GetTexture(string uri, bool nonReadable) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerTexture(!nonReadable), null); }

        public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }
        /// <summary>
        /// The encoding argument is ignored and UTF-8 is always used, unlike Unity, which escapes
        /// the string's bytes in the given encoding.
        /// </summary>
        public static string EscapeURL(string s, Encoding e) { return EscapeURL(s); }
        public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace("+", " ")); }
        public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }

        // ---- sending ----
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            Start();
            return new UnityWebRequestAsyncOperation(this);
        }

        [Obsolete("use SendWebRequest")]
        public AsyncOperation Send() { return SendWebRequest(); }

        public void Abort()
        {
            if (m_done) return;
            m_cancel.Cancel();
        }

        public void Dispose()
        {
            Abort();
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
        }

        void Start()
        {
            if (m_started) throw new InvalidOperationException("UnityWebRequest has already been sent; its fields cannot be altered");
            m_started = true;
            if (m_useCache)
            {
                m_cachePath = Caching.PathOf(url, m_cacheHash);
                var cached = Caching.Fetch(m_cachePath);
                if (cached != null) { Finish(200, null, cached, Result.Success, null); return; }
            }
            Task.Run(Run);
        }

        async Task Run()
        {
            try
            {
                var local = LocalPath(url);
                if (local != null)
                {
                    if (!File.Exists(local)) { Finish(0, null, null, Result.ConnectionError, "Cannot connect to destination host"); return; }
                    var bytes = File.ReadAllBytes(local);
                    Interlocked.Exchange(ref m_downloaded, bytes.Length);
                    Finish(200, null, bytes, Result.Success, null);
                    return;
                }
                using (var req = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), url))
                {
                    if (uploadHandler?.data != null)
                    {
                        req.Content = new ByteArrayContent(uploadHandler.data);
                        var ct = GetRequestHeader("Content-Type") ?? uploadHandler.contentType;
                        if (!string.IsNullOrEmpty(ct)) req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                    }
                    foreach (var h in m_requestHeaders)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) continue;
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value)) req.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    var token = m_cancel.Token;
                    if (timeout > 0)
                    {
                        var cts = CancellationTokenSource.CreateLinkedTokenSource(token);
                        cts.CancelAfter(TimeSpan.FromSeconds(timeout));
                        token = cts.Token;
                    }
                    using (var resp = await s_client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (var h in resp.Headers) headers[h.Key] = string.Join(", ", h.Value);
                        foreach (var h in resp.Content.Headers) headers[h.Key] = string.Join(", ", h.Value);
                        Interlocked.Exchange(ref m_expected, resp.Content.Headers.ContentLength ?? -1);
                        var ms = new MemoryStream();
                        using (var s = await resp.Content.ReadAsStreamAsync(token).ConfigureAwait(false))
                        {
                            var buf = new byte[16384];
                            int n;
                            while ((n = await s.ReadAsync(buf, 0, buf.Length, token).ConfigureAwait(false)) > 0)
                            {
                                ms.Write(buf, 0, n);
                                Interlocked.Add(ref m_downloaded, n);
                            }
                        }
                        int code = (int)resp.StatusCode;
                        var body = ms.ToArray();
                        if (code >= 400) Finish(code, headers, body, Result.ProtocolError, "HTTP/1.1 " + code + " " + resp.ReasonPhrase);
                        else
                        {
                            if (m_useCache) Caching.Store(m_cachePath, body);
                            Finish(code, headers, body, Result.Success, null);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                Finish(0, null, null, Result.ConnectionError, m_cancel.IsCancellationRequested ? "Request aborted" : "Request timeout");
            }
            catch (Exception ex)
            {
                Finish(0, null, null, Result.ConnectionError, ex is HttpRequestException ? "Cannot connect to destination host" : ex.Message);
            }
        }

        internal static string LocalPath(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                try { return new Uri(url).LocalPath; } catch { return url.Substring(7); }
            }
            if (url.Contains("://")) return null;
            return url;
        }

        void Finish(long code, Dictionary<string, string> headers, byte[] body, Result r, string err)
        {
            responseCode = code;
            m_responseHeaders = headers;
            error = err;
            result = r;
            try
            {
                if (r == Result.Success || r == Result.ProtocolError) downloadHandler?.Complete(body, this);
            }
            catch (Exception ex) { error = ex.Message; result = Result.DataProcessingError; }
            m_done = true;
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.Networking;

    /// <summary>Form fields sent url-encoded (or multipart when a file/binary field is added).</summary>
    public class WWWForm
    {
        readonly List<(string name, byte[] data, string fileName, string mime)> m_fields = new List<(string, byte[], string, string)>();
        readonly string m_boundary = "----standin" + Guid.NewGuid().ToString("N");
        bool m_multipart;

        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
        public void AddField(string fieldName, string value, Encoding e) { m_fields.Add((fieldName, e.GetBytes(value ?? ""), null, null)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream"); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, "application/octet-stream"); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_multipart = true;
            m_fields.Add((fieldName, contents ?? new byte[0], fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", m_multipart ? "multipart/form-data; boundary=\"" + m_boundary + "\"" : "application/x-www-form-urlencoded" }
                };
            }
        }

        public byte[] data
        {
            get
            {
                if (!m_multipart)
                    return Encoding.UTF8.GetBytes(string.Join("&", m_fields.Select(f => UnityWebRequest.EscapeURL(f.name) + "=" + UnityWebRequest.EscapeURL(Encoding.UTF8.GetString(f.data)))));
                var ms = new MemoryStream();
                void W(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
                foreach (var f in m_fields)
                {
                    W("--" + m_boundary + "\r\n");
                    W("Content-Disposition: form-data; name=\"" + f.name + "\"" + (f.fileName != null ? "; filename=\"" + f.fileName + "\"" : "") + "\r\n");
                    W("Content-Type: " + (f.mime ?? "text/plain; charset=\"utf-8\"") + "\r\n\r\n");
                    ms.Write(f.data, 0, f.data.Length);
                    W("\r\n");
                }
                W("--" + m_boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }

    /// <summary>The old download object: a UnityWebRequest underneath.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_request;
        Texture2D m_texture;
        AssetBundle m_bundle;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, WWWForm form)
        {
            m_request = UnityWebRequest.Post(url, form);
            m_request.SendWebRequest();
        }

        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_request = postData == null
                ? UnityWebRequest.Get(url)
                : new UnityWebRequest(url, UnityWebRequest.kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(postData));
            if (headers != null) foreach (var h in headers) m_request.SetRequestHeader(h.Key, h.Value);
            m_request.SendWebRequest();
        }

        WWW(UnityWebRequest request)
        {
            m_request = request;
            m_request.SendWebRequest();
        }

        /// <summary>
        /// The version number is ignored, so every call downloads again with no cache, whereas
        /// Unity keeps bundles in its cache by URL and version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return LoadFromCacheOrDownload(url, version, 0u); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(UnityWebRequest.GetAssetBundle(url, crc)); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return LoadFromCacheOrDownload(url, hash, 0u); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(UnityWebRequest.GetAssetBundle(url, hash, crc)); }

        public static string EscapeURL(string s) { return UnityWebRequest.EscapeURL(s); }
        public static string EscapeURL(string s, Encoding e) { return UnityWebRequest.EscapeURL(s); }
        public static string UnEscapeURL(string s) { return UnityWebRequest.UnEscapeURL(s); }
        public static string UnEscapeURL(string s, Encoding e) { return UnityWebRequest.UnEscapeURL(s); }

        public override bool keepWaiting { get { return !m_request.isDone; } }
        public bool isDone { get { return m_request.isDone; } }
        public float progress { get { return Math.Max(0f, m_request.downloadProgress); } }
        public float uploadProgress { get { return Math.Max(0f, m_request.uploadProgress); } }
        public string url { get { return m_request.url; } }
        public int responseCode { get { return (int)m_request.responseCode; } }

        public string error
        {
            get
            {
                if (!m_request.isDone) return null;
                return m_request.error;
            }
        }

        bool HasBuffer { get { return m_request.isDone && !(m_request.downloadHandler is DownloadHandlerAssetBundle); } }

        public byte[] bytes { get { return HasBuffer ? (m_request.downloadHandler?.data ?? new byte[0]) : new byte[0]; } }
        public string text { get { return HasBuffer ? (m_request.downloadHandler?.text ?? "") : ""; } }

        public Texture2D texture
        {
            get
            {
                if (m_texture == null) { m_texture = new Texture2D(2, 2); m_texture.LoadImage(bytes); }
                return m_texture;
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle != null || !m_request.isDone) return m_bundle;
                m_bundle = m_request.downloadHandler is DownloadHandlerAssetBundle h ? h.assetBundle : AssetBundle.FromBytes(bytes, Caching.NameOf(url));
                return m_bundle;
            }
        }

        public AudioClip GetAudioClip() { return GetAudioClip(false); }
        /// <summary>
        /// Returns an empty mono clip of zero samples at 44100 Hz named after the URL, ignoring the
        /// downloaded bytes and both flags, whereas Unity decodes the audio data.
        /// </summary>
        public AudioClip GetAudioClip(bool threeD) { return AudioClip.Create(url, 0, 1, 44100, false); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD); }
        public void Dispose() { m_request.Dispose(); }
    }
}
