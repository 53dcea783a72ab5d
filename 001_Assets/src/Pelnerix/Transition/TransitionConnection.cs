/*
 * Talks to a local transition service over TCP on the loopback address: Open creates a
 * TcpConnection, wires its callbacks and connects, and on success starts a coroutine on the given
 * MonoBehaviour that pumps the socket every frame. Incoming bytes are decoded as UTF-8 JSON and
 * routed by their _msg_id field, with API_TOKEN answers going to the one-shot OnApiToken callback.
 * Opened, Opening and Failed derive from two flags set by the socket callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Transition.Messages;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Pelnerix.Transition
{
    /// <summary>
    /// Carries an error type key and a message to ChannelErrorCallback; Event is a factory
    /// equivalent to the constructor.
    /// </summary>
    public class ConnectionErrorEvent
    {
        public string ErrorType { get; private set; }

        public string Message { get; private set; }

        public ConnectionErrorEvent(string errorType, string message)
        {
            ErrorType = errorType;
            Message = message;
        }

        public static ConnectionErrorEvent Event(string errorType, string message)
        {
            return new ConnectionErrorEvent(errorType, message);
        }
    }

    public class TransitionConnection
    {
        private readonly TcpConnection m_connection;

        public Action<bool> OnConnectionResult;
        public Action<ApiToken> OnApiToken;

        private bool m_opened;
        private bool m_opening;
        private readonly UTF8Encoding m_encoder = new UTF8Encoding();

        public bool Opened
        {
            get { return m_opened; }
        }

        public bool Opening
        {
            get { return m_opening; }
        }

        /// <summary>
        /// True both after an error and for a NoConnection instance, where neither flag is ever
        /// set.
        /// </summary>
        public bool Failed
        {
            get { return !m_opened && !m_opening; }
        }

        private TransitionConnection(TcpConnection tcpConn = null)
        {
            m_connection = tcpConn;
            // An instance starts in the opening state only when there is a socket to open;
            // NoConnection passes null and so reads as failed at once.
            m_opening = tcpConn != null;
        }

        public static TransitionConnection NoConnection()
        {
            return new TransitionConnection();
        }

        /**
    port: transtion port
    **/
        public static TransitionConnection Open(MonoBehaviour executor, int port)
        {
            TransitionConnection transitionConn = new TransitionConnection(new TcpConnection());
            transitionConn.Open0(executor, port);
            return transitionConn;
        }

        private void Open0(MonoBehaviour executor, int port)
        {
            // Callbacks are attached before m_connection.Open because TcpConnection.Open blocks
            // and invokes the opened or error callback synchronously before returning.
            m_connection.SendDataCallback += delegate(byte[] data)
            {
                // DEBUG
                string msg = m_encoder.GetString(data);
                Debug.Log("Received from Transition: " + msg.Replace("\n", string.Empty).Replace("\r", string.Empty));

                try
                {
                    // Each received chunk is parsed as one complete JSON object; a chunk that
                    // fails to parse is logged and dropped.
                    JObject jsonAnswer = JObject.Parse(msg);

                    JToken msgId;

                    if (jsonAnswer.TryGetValue("_msg_id", out msgId))
                    {
                        switch (msgId.ToString())
                        {
                            case "API_TOKEN":
                                ApiToken apiToken = jsonAnswer.ToObject<ApiToken>();
                                OnApiToken.SafeInvoke(apiToken);
                                // Cleared after the first call, so each token request needs a new
                                // subscriber set before it is sent.
                                OnApiToken = null;
                                break;
                            case "ERROR":
                                Debug.LogError("Error received from transition: " + msg);
                                break;
                            default:
                                Debug.Log("Transition msg not handled: " + msgId);
                                break;
                        }
                    }
                    else
                    {
                        Debug.LogError("Error on transition handling: no _msg_id field in answer");
                    }                        
                }
                catch (Exception e)
                {
                    Debug.LogError("Error on transition handling: " + e.Message);
                }
            };

            m_connection.ChannelErrorCallback += delegate(ConnectionErrorEvent errorEvent)
            {
                // Clearing both flags makes Failed true before OnConnectionResult(false) is
                // reported.
                m_opened = false;
                m_opening = false;
                Debug.LogWarning("TransitionConnection: Error in the socket: " + errorEvent.Message + " - " + errorEvent.ErrorType);
                if (OnConnectionResult != null)
                    OnConnectionResult.Invoke(false);
            };

            m_connection.ChannelOpenedCallback += delegate
            {
                m_opened = true;
                m_opening = false;

                // The pump coroutine starts before OnConnectionResult(true), so anything sent from
                // that callback is flushed on the next frame.
                executor.StartCoroutine(this.Update());

                if (OnConnectionResult != null)
                    OnConnectionResult.Invoke(true);
            };

            m_connection.Open(new IPEndPoint(IPAddress.Loopback, port));
        }

        /// <summary>
        /// Requires an instance made by Open, since Send uses m_connection. With a string id "abc"
        /// and serviceId 7 the payload is
        /// {"_msg_id":"REQUEST_API_TOKEN","game_id":"abc","service_id":7}; with a numeric id and
        /// serviceId 7, the service id replaces the game id, giving "game_id":7.
        /// </summary>
        public void RequestApiToken(TransitionGameId gameId, int? serviceId = null)
        {
            StringBuilder json = new StringBuilder(100);
            json.Append('{');
            json.Append("\"_msg_id\":\"REQUEST_API_TOKEN\"");
            json.Append(",");
            if (!gameId.UseStringAppId)
            {
                if (serviceId != null)
                {
                    // this case should not happen
                    // we need to send the numeric game id
                    TransitionGameId tmpId = new TransitionGameId(serviceId.Value);
                    json.Append(tmpId.SerializedString);
                }
                else
                {
                    json.Append(gameId.SerializedString);
                }
            }
            else
            {
                json.Append(gameId.SerializedString);
                if (serviceId != null)
                {
                    // some transition providers use the string appId and a service id
                    // so we have to send both of them
                    json.AppendFormat(",\"service_id\":{0}", serviceId.Value);
                }
            }
            json.Append('}');
            Send(json.ToString());
        }

        private IEnumerator Update()
        {
            // m_connection is readonly and non-null for opened instances, so the loop ends only
            // when the executor stops the coroutine; the socket is pumped only while connected.
            while (m_connection != null)
            {
                if (m_connection.Connected())
                    m_connection.Update();
				
                yield return null;
            }
        }

        private void Send(string msg)
        {
            Debug.Log("Sending to transition: " + msg);
            // Only queues the bytes; TcpConnection writes them during the next pump from Update.
            m_connection.Send(m_encoder.GetBytes(msg));
        }
    }
}
