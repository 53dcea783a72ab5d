using System;

namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// A layer stacked on an inner channel. State, connect and disconnect are the inner channel's;
    /// its events are relayed, received data going through <see cref="HandleData" /> first.
    /// </summary>
    public abstract class ChannelBase : IChannel
    {
        protected ChannelBase(IChannel inner)
        {
            if (inner == null) throw new ArgumentNullException("inner");

            this.inner = inner;
            inner.OnConnectionStateChange += HandleStateChange;
            inner.OnError += RaiseError;
            inner.OnDataReceived += HandleDataSafely;
            inner.OnWriteComplete += RaiseWriteComplete;
        }

        public NetworkSettings Settings
        {
            get { return inner.Settings; }
        }

        public ConnectionStatus State
        {
            get { return inner.State; }
        }

        public event ConnectionHandler OnConnectionStateChange;
        public event ErrorHandler OnError;
        public event DataReceivedHandler OnDataReceived;
        public event WriteCompletedHandler OnWriteComplete;

        public void Connect()
        {
            inner.Connect();
        }

        public void Disconnect()
        {
            inner.Disconnect();
        }

        /// <summary>
        /// Passes the data to the inner channel as they are.
        /// </summary>
        public virtual void Write(object data)
        {
            inner.Write(data);
        }

        /// <summary>
        /// Turns data from the inner channel into this layer's data. The default relays them as they are.
        /// </summary>
        protected virtual void HandleData(object data)
        {
            RaiseDataReceived(data);
        }

        /// <summary>
        /// Called when the inner channel's state changes, before the change is relayed.
        /// </summary>
        protected virtual void HandleStateChange(ConnectionStatus status)
        {
            var h = OnConnectionStateChange;
            if (h != null) h(status);
        }

        protected IChannel Inner
        {
            get { return inner; }
        }

        protected void RaiseDataReceived(object data)
        {
            var h = OnDataReceived;
            if (h != null) h(data);
        }

        protected void RaiseError(Exception ex)
        {
            var h = OnError;
            if (h != null) h(ex);
        }

        private void RaiseWriteComplete(object data)
        {
            var h = OnWriteComplete;
            if (h != null) h(data);
        }

        /// <summary>
        /// A fault in this layer's handling of received data is reported through OnError; it does
        /// not reach the inner channel's reader.
        /// </summary>
        private void HandleDataSafely(object data)
        {
            try
            {
                HandleData(data);
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        private readonly IChannel inner;
    }
}
