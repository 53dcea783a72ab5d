using System;
using System.Net.Sockets;
using System.Threading;

namespace Pelnerix.Spin.Connector.Network.Transport
{
    /// <summary>
    /// TCP transport. Connect returns at once and connects in the background; reads run on a
    /// background thread. Events are raised on the thread that caused them (the caller's or the
    /// background one). Errors are raised through OnError and end the connection.
    /// </summary>
    public sealed class TcpTransport : ITransport
    {
        public TcpTransport(NetworkSettings settings)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            this.settings = settings;
        }

        public NetworkSettings Settings
        {
            get { return settings; }
        }

        public ConnectionStatus State
        {
            get { return state; }
        }

        public event ConnectionHandler OnConnectionStateChange;
        public event ErrorHandler OnError;
        public event DataReceivedHandler OnDataReceived;
        public event WriteCompletedHandler OnWriteComplete;

        /// <exception cref="InvalidOperationException">If the transport is not disconnected.</exception>
        /// <exception cref="ObjectDisposedException">If the transport is disposed.</exception>
        public void Connect()
        {
            TcpClient connecting;
            lock (sync)
            {
                if (disposed) throw new ObjectDisposedException("TcpTransport");
                if (state != ConnectionStatus.DISCONNECTED)
                    throw new InvalidOperationException("Transport is already " + state);

                connecting = new TcpClient();
                connecting.NoDelay = true;
                client = connecting;
                state = ConnectionStatus.CONNECTING;
            }
            RaiseStateChange(ConnectionStatus.CONNECTING);

            connecting.ConnectAsync(settings.Hostname, settings.Port).ContinueWith(task => OnConnected(connecting, task.Exception));
        }

        public void Disconnect()
        {
            Close(client);
        }

        /// <summary>
        /// Writes a byte array to the socket. Writing while not connected, or a socket failure,
        /// is reported through OnError.
        /// </summary>
        public void Write(object data)
        {
            var bytes = data as byte[];
            if (bytes == null) throw new ArgumentException("TcpTransport writes byte arrays only", "data");

            TcpClient current;
            NetworkStream output;
            lock (sync)
            {
                current = client;
                output = stream;
            }
            if (output == null)
            {
                RaiseError(new InvalidOperationException("Cannot write: transport is " + state));
                return;
            }

            try
            {
                lock (writeSync)
                {
                    output.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                Fail(current, ex);
                return;
            }

            var h = OnWriteComplete;
            if (h != null) h(bytes);
        }

        public void Dispose()
        {
            lock (sync)
            {
                disposed = true;
            }
            Disconnect();
        }

        private void OnConnected(TcpClient connecting, Exception error)
        {
            if (error != null)
            {
                Fail(connecting, error is AggregateException ? error.GetBaseException() : error);
                return;
            }

            NetworkStream connected;
            lock (sync)
            {
                // Disconnected or disposed while connecting.
                if (connecting != client) return;
                stream = connected = connecting.GetStream();
                state = ConnectionStatus.CONNECTED;
            }
            RaiseStateChange(ConnectionStatus.CONNECTED);

            var reader = new Thread(() => ReadLoop(connecting, connected));
            reader.IsBackground = true;
            reader.Name = "TcpTransport reader " + settings;
            reader.Start();
        }

        private void ReadLoop(TcpClient reading, NetworkStream input)
        {
            var buffer = new byte[ReadBufferSize];
            try
            {
                while (true)
                {
                    int count = input.Read(buffer, 0, buffer.Length);
                    if (count <= 0) break; // closed by the server

                    var chunk = new byte[count];
                    Buffer.BlockCopy(buffer, 0, chunk, 0, count);
                    var h = OnDataReceived;
                    if (h != null) h(chunk);
                }
            }
            catch (Exception ex)
            {
                Fail(reading, ex);
                return;
            }
            Close(reading);
        }

        /// <summary>
        /// Reports an error of the given connection, unless that connection was already closed
        /// (a read cut short by Disconnect is no error), then closes it.
        /// </summary>
        private void Fail(TcpClient failed, Exception ex)
        {
            bool current;
            lock (sync)
            {
                current = failed != null && failed == client;
            }
            if (current) RaiseError(ex);
            Close(failed);
        }

        /// <summary>
        /// Closes the given connection if it is the current one; the state change is raised once.
        /// </summary>
        private void Close(TcpClient closing)
        {
            lock (sync)
            {
                if (closing == null || closing != client) return;
                client = null;
                stream = null;
                state = ConnectionStatus.DISCONNECTED;
            }
            closing.Close();
            RaiseStateChange(ConnectionStatus.DISCONNECTED);
        }

        private void RaiseStateChange(ConnectionStatus status)
        {
            var h = OnConnectionStateChange;
            if (h != null) h(status);
        }

        private void RaiseError(Exception ex)
        {
            var h = OnError;
            if (h != null) h(ex);
        }

        private const int ReadBufferSize = 8192;

        private readonly NetworkSettings settings;
        private readonly object sync = new object();
        private readonly object writeSync = new object();

        private TcpClient client;
        private NetworkStream stream;
        private volatile ConnectionStatus state = ConnectionStatus.DISCONNECTED;
        private bool disposed;
    }
}
