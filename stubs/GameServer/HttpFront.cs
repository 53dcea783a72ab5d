// Plain stand-in for the game's server, written for this project (not the real server): the HTTP
// side: the service-address answer (UrlsConf JSON pointing at this server), the account API the
// client calls and the data bundles (a file as it is, a folder as a zip archive).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Pelnerix.ServerStandIn
{
    public sealed class HttpFront : IDisposable
    {
        private const string HaapiPath = "/haapi/json/Pelnerix/v2/";

        private readonly HttpListener m_listener = new HttpListener();
        private readonly AccountStore m_accounts;
        private readonly string m_dataFolder;
        private readonly Func<int> m_tcpPort;
        private readonly Func<int> m_chatPort;
        private readonly ShopHttp m_shop;

        public HttpFront(int port, AccountStore accounts, string dataFolder, Func<int> tcpPort, Func<int> chatPort = null)
        {
            m_shop = new ShopHttp(accounts);
            Port = port != 0 ? port : FreePort();
            m_accounts = accounts;
            m_dataFolder = dataFolder == null ? null : Path.GetFullPath(dataFolder);
            m_tcpPort = tcpPort;
            m_chatPort = chatPort ?? tcpPort;
            m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
        }

        public int Port { get; private set; }

        public void Start()
        {
            m_listener.Start();
            Task.Run(async () =>
            {
                while (m_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await m_listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Handle(context));
                }
            });
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (path.StartsWith("/serviceaddress/", StringComparison.Ordinal) || path == "/serviceaddress")
                    Json(response, 200, ServiceAddresses());
                else if (path.StartsWith(HaapiPath, StringComparison.Ordinal))
                    Haapi(context, path.Substring(HaapiPath.Length));
                else if (path.StartsWith("/bundles/", StringComparison.Ordinal))
                    Bundle(response, Uri.UnescapeDataString(path.Substring("/bundles/".Length)));
                else
                    Status(response, 404);
            }
            catch (Exception e)
            {
                SpinServer.Log("HTTP error: " + e);
                Status(response, 500);
            }
        }

        /// <summary>
        /// The UrlsConf of this server; ${dyn.ip} is the host the client asked.
        /// </summary>
        private object ServiceAddresses()
        {
            string root = "http://${dyn.ip}:" + Port + "/";
            return new Dictionary<string, object>
            {
                { "HaapiUrl", root + "haapi/" },
                { "BundlesUrl", root + "bundles/{platform}" },
                { "PelnerixShopUrl", root + "shop/" },
                { "ShopArticleUrl", root + "shop/article/" },
                { "GCSUrl", root + "gcs/" },
                { "ManageAccountUrl", root + "account/manage" },
                { "CreateAccountUrl", root + "account/create" },
                { "LostPasswordUrl", root + "account/lost-password" },
                { "DownloadKrosmagaUrl", root + "download" },
                { "ServerProfile", "dev" },
                { "Server", new Dictionary<string, object> { { "Host", "${dyn.ip}" }, { "Port", m_tcpPort() } } },
                { "Chat", new Dictionary<string, object> { { "Host", "${dyn.ip}" }, { "Port", m_chatPort() }, { "ServiceName", "chat" }, { "ServiceVersion", "1.0" } } }
            };
        }

        private void Haapi(HttpListenerContext context, string call)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            Dictionary<string, string> form = ReadForm(request);
            switch (call)
            {
                case "Account/CreateGuest":
                {
                    Account guest = m_accounts.CreateGuest((request.QueryString["lang"] ?? "en").ToLowerInvariant());
                    // The password goes in a header only, never in the body.
                    response.AddHeader("X-Password", guest.Password);
                    Json(response, 200, AccountJson(guest));
                    break;
                }
                case "Account/CreateTokenWithPassword":
                {
                    string login, password;
                    form.TryGetValue("login", out login);
                    form.TryGetValue("password", out password);
                    Account account = m_accounts.Authenticate(login, password);
                    if (account == null)
                        Json(response, 601, new Dictionary<string, object> { { "reason", "FAILED" } });
                    else
                        Json(response, 200, new Dictionary<string, object> { { "token", m_accounts.IssueToken(account) } });
                    break;
                }
                case "Account/CreateToken":
                {
                    Account account = m_accounts.FindByApiKey(request.Headers["APIKEY"]);
                    if (account == null)
                        Json(response, 602, new Dictionary<string, object> { { "reason", "FAILED" } });
                    else
                        Json(response, 200, new Dictionary<string, object> { { "token", m_accounts.IssueToken(account) } });
                    break;
                }
                default:
                    if (!m_shop.Handle(context, call)) Status(response, 404);
                    break;
            }
        }

        private static object AccountJson(Account account)
        {
            return new Dictionary<string, object>
            {
                { "id", account.Id },
                { "type", account.Type },
                { "login", account.Login },
                { "nickname", account.Nickname },
                { "security", new string[0] },
                { "lang", account.Lang },
                { "community", account.Community },
                { "added_date", account.AddedDate },
                { "added_ip", "127.0.0.1" },
                { "login_date", null },
                { "login_ip", null }
            };
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            var form = new Dictionary<string, string>();
            if (!request.HasEntityBody) return form;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                form[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return form;
        }

        /// <summary>
        /// A file of the data folder as it is; a folder zipped, its files at the archive's root.
        /// </summary>
        private void Bundle(HttpListenerResponse response, string relative)
        {
            string path = m_dataFolder == null ? null : Path.GetFullPath(Path.Combine(m_dataFolder, relative));
            if (path == null || !(path + Path.DirectorySeparatorChar).StartsWith(m_dataFolder + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                Status(response, 404);
                return;
            }
            byte[] content;
            if (File.Exists(path))
            {
                content = File.ReadAllBytes(path);
            }
            else if (Directory.Exists(path))
            {
                using (var buffer = new MemoryStream())
                {
                    using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                        foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                            zip.CreateEntryFromFile(file, Path.GetRelativePath(path, file).Replace('\\', '/'));
                    content = buffer.ToArray();
                }
            }
            else
            {
                Status(response, 404);
                return;
            }
            response.StatusCode = 200;
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }

        internal static void Json(HttpListenerResponse response, int status, object body)
        {
            byte[] content = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body));
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }

        internal static void Status(HttpListenerResponse response, int status)
        {
            response.StatusCode = status;
            response.Close();
        }

        public void Dispose()
        {
            if (m_listener.IsListening) m_listener.Stop();
            m_listener.Close();
        }
    }
}
