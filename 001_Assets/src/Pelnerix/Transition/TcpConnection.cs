using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

namespace Pelnerix.Transition
{
    public class TcpConnection
    {
        public Action<byte[]> SendDataCallback;
        public Action ChannelOpenedCallback;
        public Action<ConnectionErrorEvent> ChannelErrorCallback;
        public Action ChannelClosedCallback;
        public bool MultiThread;

        private const int CONNECTION_TIMEOUT = 2000;
        private Socket m_socket;
        private Thread m_listenThread;
        private readonly Queue<byte[]> m_dataReceived = new Queue<byte[]>();
        private readonly Queue<byte[]> m_dataToSend = new Queue<byte[]>();

        public bool Connected()
        {
            if (m_socket == null)
                return false;
            return m_socket.Connected;
        }

        public void Send(byte[] msg)
        {
            m_dataToSend.Enqueue(msg);
        }

        public void Open(IPEndPoint ipEnd)
        {
            try
            {
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                var res = m_socket.BeginConnect(ipEnd, null, null);
                
                bool success = res.AsyncWaitHandle.WaitOne(CONNECTION_TIMEOUT);

                // Hack - mono fucks Connect() on error
                if (! success || ! m_socket.Connected)
                {
                    m_socket.Close();
                    if (ChannelErrorCallback != null)
                        ChannelErrorCallback.Invoke(ConnectionErrorEvent.Event("ConnectionError.CANT_CONNECT", "Connection timeout"));
                    return;
                }

                if (ChannelOpenedCallback != null)
                    ChannelOpenedCallback();
            }
            catch (SocketException e)
            {
                string message = string.Format("[TcpConnection] Socket exception (ErrorCode: {0}, NativeErrorCode: {1}, SocketErrorCode: {2}) : {3}", e.ErrorCode, e.NativeErrorCode, e.SocketErrorCode, e.Message);
                Debug.LogError(message);
                Console.WriteLine(message);

                if (ChannelErrorCallback != null)
                    ChannelErrorCallback(ConnectionErrorEvent.Event("ConnectionError.SOCKET_ERROR", e.Message));
            }

            // Start listen thread
            if (!MultiThread) return;
            try
            {
                m_listenThread = new Thread(T_ProcessSocket);
                m_listenThread.Start();
            }
            catch (Exception e2)
            {
                Console.WriteLine("Démarrage Thread" + e2.Message);
            }
        }

        private void T_ProcessSocket()
        {
            try
            {
                while (true)
                {
                    if (!ProcessSocket())
                        Thread.CurrentThread.Abort();
                    Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
            }            
        }
            
        private void DispatchError(string error, string message)
        {
            if (ChannelErrorCallback != null)
            {
                ChannelErrorCallback(ConnectionErrorEvent.Event(error, message));
            }
        }

        /**
         * return: false if connection is lost, else true.
         */
        private bool ProcessSocket()
        {
            if (m_socket.Connected)
            {
                // Detect disconnection: if m_socket.Available == 0 and poll() then there is no data to read and client may be disconnected
                if (m_socket.Poll(10, SelectMode.SelectRead) && m_socket.Available == 0)
                {
                    DispatchError("ConnectionError.SOCKET_ERROR", "Disconnected from server");
                    Close();
                    return false;
                }

                if (m_socket.Available > 0)
                {
#if UNITY_ANDROID || UNITY_IOS || UNITY_BLACKBERRY || UNITY_WP8
                        UnityEngine.Debug.Log("Reading " + m_socket.Available + "B from socket");
#endif
                    byte[] receivedData = new byte[m_socket.Available];
                    try
                    {
                        m_socket.Receive(receivedData, 0, receivedData.Length, SocketFlags.None);
                    }
                    catch (SocketException se)
                    {
                        DispatchError("ConnectionError.ERROR_RECEIVING_MESSAGE", se.Message);
                    }
                    
                    try
                    {
                        if (MultiThread)
                            lock (m_dataReceived)
                            {
                                m_dataReceived.Enqueue(receivedData);
                            }
                        else
                            m_dataReceived.Enqueue(receivedData);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e.Message);
                        return false;
                    }
                }
            }
            return true;
        }

        public void Close()
        {
            if (m_listenThread != null && m_listenThread != Thread.CurrentThread)
            {
                try
                {
                    m_listenThread.Abort();
                    m_listenThread.Join();
                }
                catch (Exception e)
                {
                    DispatchError("ConnectionError.THREAD_ERROR", e.Message);
                }
            }
            if (m_socket != null && m_socket.Connected)
            {
                try
                {
                    m_socket.Close();
                }
                catch (SocketException e)
                {
                    DispatchError("ConnectionError.SOCKET_ERROR", e.Message);
                }
                finally
                {
                    if (m_socket.Connected)
                    {
                        DispatchError("ConnectionError.SOCKET_ERROR", Convert.ToString(Marshal.GetLastWin32Error()));
                    }
                    else
                    {
                        m_socket = null;
                        if (ChannelClosedCallback != null)
                        {
                            ChannelClosedCallback();
                        }
                    }
                }
            }
        }

        public void SendData(byte[] data)
        {
            if (SendDataCallback != null)
            {
                SendDataCallback(data);
            }
        }

        public void Update()
        {
            if (!MultiThread)
                ProcessSocket();

            byte[] data;

            while (m_dataToSend.Count > 0)
            {
                data = m_dataToSend.Dequeue();
                int byteSent = m_socket.Send(data, 0, data.Length, SocketFlags.None);
                Console.Out.WriteLine("sending " + byteSent + " bytes");
            }

            int readNumber = m_dataReceived.Count;
            for (int i = 0; i < readNumber; ++i)
            {
                if (MultiThread)
                    lock (m_dataReceived)
                    {
                        data = m_dataReceived.Dequeue();
                    }
                else
                {
                    data = m_dataReceived.Dequeue();
                }

                SendData(data);
            }
        }
    }
}
