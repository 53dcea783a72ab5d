// Plain stand-in for the game's server, written for this project (not the real server): the TCP
// side in the connector's framing (4-byte big-endian length, then a ClientToProxy from the client or
// a ProxyToClient to it) and the dispatch of each received message to the handler of its type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;

namespace Pelnerix.ServerStandIn
{
    /// <summary>
    /// Handles one received message type: session, message, the service it was sent to.
    /// </summary>
    public delegate void MessageHandler<T>(ClientSession session, T message, CommonMessages.ServiceId serviceId) where T : IMessageLite;

    public sealed class SpinServer : IDisposable
    {
        private const int MaxFrame = 1024 * 1024;

        private readonly TcpListener m_listener;
        private readonly Dictionary<Guid, KeyValuePair<Type, Func<ByteString, IMessageLite>>> m_parsers = new Dictionary<Guid, KeyValuePair<Type, Func<ByteString, IMessageLite>>>();
        private readonly Dictionary<Type, Action<ClientSession, IMessageLite, CommonMessages.ServiceId>> m_handlers = new Dictionary<Type, Action<ClientSession, IMessageLite, CommonMessages.ServiceId>>();
        private readonly List<ClientSession> m_sessions = new List<ClientSession>();
        private volatile bool m_stopped;

        public SpinServer(int port)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Handles the messages of type T. A session that is not yet authenticated reaches only the
        /// handlers registered with beforeSession (the handshake); other messages are ignored.
        /// </summary>
        public void On<T>(MessageHandler<T> handler, bool beforeSession = false) where T : IMessageLite
        {
            MethodInfo parse = typeof(T).GetMethod("ParseFrom", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ByteString) }, null);
            var defaultInstance = (IMessageLite)typeof(T).GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            lock (m_handlers)
            {
                m_parsers[Guid.Parse(defaultInstance.MessageId)] = new KeyValuePair<Type, Func<ByteString, IMessageLite>>(
                    typeof(T), data => (IMessageLite)parse.Invoke(null, new object[] { data }));
                m_handlers[typeof(T)] = (session, message, serviceId) =>
                {
                    if (beforeSession || session.Account != null && session.SessionCreated)
                        handler(session, (T)message, serviceId);
                    else
                        Log("ignored before the session: " + typeof(T).Name);
                };
            }
        }

        /// <summary>A copy of the list of open sessions.</summary>
        public List<ClientSession> Sessions()
        {
            lock (m_sessions) return new List<ClientSession>(m_sessions);
        }

        public void Start()
        {
            m_listener.Start();
            Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop()
        {
            while (!m_stopped)
            {
                TcpClient client;
                try
                {
                    client = await m_listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    if (m_stopped) return;
                    continue;
                }
                var session = new ClientSession(this, client);
                lock (m_sessions) m_sessions.Add(session);
                var reader = new Thread(() => ReadLoop(session)) { IsBackground = true, Name = "GameServer session" };
                reader.Start();
            }
        }

        private void ReadLoop(ClientSession session)
        {
            try
            {
                Stream stream = session.Stream;
                var header = new byte[4];
                while (!m_stopped && ReadFully(stream, header))
                {
                    int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                    if (length < 0 || length > MaxFrame) break;
                    var frame = new byte[length];
                    if (!ReadFully(stream, frame)) break;
                    Dispatch(session, ProxyProtocol.ClientToProxy.ParseFrom(ByteString.CopyFrom(frame)));
                }
            }
            catch (Exception e)
            {
                if (!m_stopped && !session.Closed) Log("session error: " + e.Message);
            }
            finally
            {
                session.Close();
                lock (m_sessions) m_sessions.Remove(session);
            }
        }

        private void Dispatch(ClientSession session, ProxyProtocol.ClientToProxy envelope)
        {
            KeyValuePair<Type, Func<ByteString, IMessageLite>> parser;
            Action<ClientSession, IMessageLite, CommonMessages.ServiceId> handler = null;
            Guid uuid = ToGuid(envelope.MessageUuid);
            lock (m_handlers)
            {
                if (m_parsers.TryGetValue(uuid, out parser))
                    m_handlers.TryGetValue(parser.Key, out handler);
            }
            if (handler == null)
            {
                Log("no handler for message " + uuid + " to " + envelope.ServiceId.Name);
                return;
            }
            IMessageLite message = parser.Value(envelope.Data);
            handler(session, message, envelope.ServiceId);
        }

        private static Guid ToGuid(CommonMessages.Uuid uuid)
        {
            return Guid.ParseExact(uuid.HighBits.ToString("x16", CultureInfo.InvariantCulture) + uuid.LowBits.ToString("x16", CultureInfo.InvariantCulture), "N");
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        internal static void Log(string text)
        {
            Console.Error.WriteLine("[GameServer] " + text);
        }

        public void Dispose()
        {
            m_stopped = true;
            m_listener.Stop();
            List<ClientSession> sessions;
            lock (m_sessions) sessions = new List<ClientSession>(m_sessions);
            foreach (var session in sessions) session.Close();
        }
    }

    /// <summary>
    /// One client connection and its authentication state.
    /// </summary>
    public sealed class ClientSession
    {
        private readonly TcpClient m_client;
        private readonly object m_writeLock = new object();

        internal ClientSession(SpinServer server, TcpClient client)
        {
            m_client = client;
            Stream = client.GetStream();
        }

        internal Stream Stream { get; private set; }
        internal bool Closed { get; private set; }

        /// <summary>The scheme the client selected.</summary>
        public string Scheme { get; internal set; }
        /// <summary>The salt sent with the certificate, to strip from the decrypted credentials.</summary>
        public long Salt { get; internal set; }
        /// <summary>The authenticated account, null before.</summary>
        public Account Account { get; internal set; }
        /// <summary>True once SessionCreationResult(success) was sent.</summary>
        public bool SessionCreated { get; internal set; }

        /// <summary>Sends a message as coming from a service.</summary>
        public void Send(IMessageLite message, CommonMessages.ServiceId serviceId)
        {
            CommonMessages.Uuid uuid = null;
            foreach (var u in Protobuf.UuidOf(message)) uuid = u;
            if (uuid == null) throw new ArgumentException("Message without id: " + message.GetType());
            byte[] content = new ProxyProtocol.ProxyToClient.Builder
            {
                MessageUuid = uuid,
                ServiceId = serviceId,
                Data = message.ToByteString()
            }.BuildPartial().ToByteArray();
            var frame = new byte[4 + content.Length];
            frame[0] = (byte)(content.Length >> 24);
            frame[1] = (byte)(content.Length >> 16);
            frame[2] = (byte)(content.Length >> 8);
            frame[3] = (byte)content.Length;
            Buffer.BlockCopy(content, 0, frame, 4, content.Length);
            lock (m_writeLock)
            {
                if (Closed) return;
                Stream.Write(frame, 0, frame.Length);
                Stream.Flush();
            }
        }

        /// <summary>
        /// Sends nothing more: the client reads what was sent, then closes its side, which ends the
        /// session.
        /// </summary>
        public void EndSending()
        {
            lock (m_writeLock)
            {
                if (Closed) return;
                try { m_client.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { }
            }
        }

        public void Close()
        {
            lock (m_writeLock)
            {
                if (Closed) return;
                Closed = true;
                try { m_client.Client.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                m_client.Close();
            }
        }
    }
}
