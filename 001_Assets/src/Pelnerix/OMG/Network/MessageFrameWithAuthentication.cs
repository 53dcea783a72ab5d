/*
 * Drives the client side of the login handshake on one connection. ConnectWithCredentials waits
 * for the provider's callback, marks an attempt in progress and turns on the connection's
 * high-priority-only flag. The server's replies then reach the handlers registered in the
 * constructor, and each handler sends the next step through Send. OnStart stores the chosen scheme
 * in m_scheme so that OnEncryptionDetails can reuse it. The session result, a server
 * Disconnection, a reported error and a local Disconnect all clear m_connecting, and that flag
 * decides whether socket errors and closures are reported as ConnectionError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using Assets.Code.Network.ConnectionMethod;
using static Pelnerix.Spin.AuthProtocol;
using static Pelnerix.Spin.ProxyProtocol;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Opens an authenticated session on the connection. Once connected the client sends its
    /// versions; the server answers Start, the client selects the scheme (the connection's own
    /// when the credentials accept it, else the credentials' first) and, for an encrypted scheme,
    /// asks the server's certificate and salt before sending its credentials. A new account is
    /// asked its nickname. Once authenticated (AuthSuccess, then a successful SessionCreationResult)
    /// ordinary messages may be sent again.
    /// </summary>
    public class MessageFrameWithAuthentication : MessageFrame
    {
        /// <summary>
        /// How the provider wants the login started without the player; AutoConnectLevel maps the
        /// provider's own level onto it.
        /// </summary>
        public enum AutoConnectLevelE
        {
            None,
            IfAvailable,
            Mandatory
        }

        /// <summary>
        /// The only scheme whose credentials are sent without first asking the server for
        /// EncryptionDetails.
        /// </summary>
        private const string SIMPLE_SCHEME = "simple";

        private readonly ICredentialProvider m_credentialProvider;
        private ICredentials m_credentials;
        /// <summary>
        /// Picked in OnStart; OnEncryptionDetails builds the credential message for this same
        /// scheme, so it relies on OnStart having run first.
        /// </summary>
        private string m_scheme;
        /// <summary>
        /// True from ConnectWithCredentials until the session result, an error or a disconnection.
        /// </summary>
        private bool m_connecting;

        public event Action ConnectionError;
        public event Action<SessionCreationResult> SessionSuccessfullyCreated;
        public event Action<Disconnection> NetworkDisconnection;
        public event Action NicknameRequest;
        public event Action<bool, IList<string>, string, string> NicknameResult;

        public MessageFrameWithAuthentication(IConnection connection, ICredentialProvider credentialProvider) : base(connection)
        {
            m_credentialProvider = credentialProvider;

            // Each server reply of the handshake gets its own handler. None of these handlers
            // yields a value, so each one completes in a single step.
            WhenReceiveEnqueue<Start>(OnStart);
            WhenReceiveEnqueue<EncryptionDetails>(OnEncryptionDetails);
            WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest>(OnNicknameRequest);
            WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult>(OnNicknameResult);
            WhenReceiveEnqueue<AuthSuccess>(OnAuthSuccess);
            WhenReceiveEnqueue<SessionCreationResult>(OnSessionCreationResult);
            WhenReceiveEnqueue<Disconnection>(OnDisconnection);

            // A socket error or a closed link never arrives as a message, so the connection's own
            // events are watched as well; Dispose removes both subscriptions.
            connection.OnError += OnError;
            connection.OnConnectionStateChange += OnConnectionStateChange;
        }

        public override void Dispose()
        {
            // Removed before the base dispose so the connection's events no longer hold this
            // frame.
            m_connection.OnError -= OnError;
            m_connection.OnConnectionStateChange -= OnConnectionStateChange;
            base.Dispose();
        }

        public bool DisplayGuestLogin()
        {
            return m_credentialProvider.DisplayGuestLogin();
        }

        public AutoConnectLevelE AutoConnectLevel()
        {
            // Any other provider level gives None.
            switch (m_credentialProvider.AutoConnectLevel())
            {
                case Assets.Code.Network.ConnectionMethod.AutoConnectLevel.MANDATORY:
                    return AutoConnectLevelE.Mandatory;
                case Assets.Code.Network.ConnectionMethod.AutoConnectLevel.IF_AVAILABLE:
                    return AutoConnectLevelE.IfAvailable;
                default:
                    return AutoConnectLevelE.None;
            }
        }

        /// <summary>
        /// Asks the provider for the credentials, then connects to the server.
        /// </summary>
        public void ConnectWithCredentials(UrlsConf.ServerData server)
        {
            // The provider may answer later, and nothing connects until its callback runs. Each
            // callback starts a new attempt with the credentials it passes.
            m_credentialProvider.RequestCredentials(credentials =>
            {
                m_credentials = credentials;
                m_connecting = true;
                // Turned off again by OnAuthSuccess or by a successful session result; a refused
                // session leaves it on.
                m_connection.AllowOnlyHighPriorityMessage = true;
                try
                {
                    m_connection.Connect(server);
                }
                catch (Exception e)
                {
                    // Connect can also fail synchronously; that failure takes the same path as a
                    // later socket error.
                    OnConnectionError(e);
                }
            });
        }

        public void Disconnect()
        {
            // Cleared before disconnecting, so a DISCONNECTED status reported by this call is not
            // taken as a failed login.
            m_connecting = false;
            m_connection.Disconnect();
        }

        public void SetNickname(string nickname, string lang)
        {
            Send(NicknameResponse.CreateBuilder().SetNickname(nickname).SetLang(lang).Build());
        }

        /// <summary>
        /// Logs the error, ends the attempt and raises ConnectionError. Clearing m_connecting here
        /// keeps a later DISCONNECTED status from reporting the same failure a second time.
        /// </summary>
        protected virtual void OnConnectionError(Exception ex)
        {
            Debug.LogError("Connection error: " + ex);
            m_connecting = false;
            ConnectionError.SafeInvoke();
        }

        private void OnError(Exception ex)
        {
            // Errors that come outside a login attempt, for example once the session exists, are
            // ignored here.
            if (m_connecting)
            {
                OnConnectionError(ex);
            }
        }

        private void OnConnectionStateChange(ConnectionStatus status)
        {
            // Lost before the server gave its session result: the attempt failed.
            if (status == ConnectionStatus.DISCONNECTED && m_connecting)
            {
                OnConnectionError(new Exception("Connection closed during authentication"));
            }
        }

        private void Send(Google.ProtocolBuffers.IMessageLite message)
        {
            m_connection.Send(message, CoreSpinServices.ProxyService, true);
        }

        private IEnumerator OnStart(Start msg)
        {
            // Without credentials the attempt fails before any scheme is sent.
            if (m_credentials == null)
            {
                OnConnectionError(new Exception("No credentials to authenticate with"));
                yield break;
            }
            List<string> schemes = m_credentials.ValidSchemes();
            // Example: if the credentials accept A and B and the connection's scheme is B, then B
            // is used. If the connection's scheme is C, then A, the credentials' first, is used.
            m_scheme = schemes.Contains(m_connection.Scheme) ? m_connection.Scheme : schemes[0];
            Send(SelectScheme.CreateBuilder().SetScheme(m_scheme).Build());
            // The simple scheme sends the credentials at once with no encryption details. Any
            // other scheme waits for OnEncryptionDetails.
            if (m_scheme == SIMPLE_SCHEME)
            {
                Send(m_credentials.CreateMessage(m_scheme, null));
            }
            else
            {
                Send(EncryptionDetailsRequest.DefaultInstance);
            }
        }

        private IEnumerator OnEncryptionDetails(EncryptionDetails msg)
        {
            Google.ProtocolBuffers.IMessageLite credentials;
            try
            {
                credentials = m_credentials.CreateMessage(m_scheme, msg);
            }
            catch (Exception e)
            {
                // The error is reported before Disconnect, so ConnectionError is raised only once
                // for this failure.
                OnConnectionError(e);
                Disconnect();
                yield break;
            }
            Send(credentials);
        }

        private IEnumerator OnNicknameRequest(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest msg)
        {
            NicknameRequest.SafeInvoke();
            yield break;
        }

        private IEnumerator OnNicknameResult(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult msg)
        {
            // Passes on the success flag, the suggested nicknames, and the result's key and text,
            // in that order.
            NicknameResult.SafeInvoke(msg.Success, msg.SuggestsList, msg.Key, msg.Text);
            yield break;
        }

        private IEnumerator OnAuthSuccess(AuthSuccess msg)
        {
            Debug.Log("Authenticated as " + msg.NickName);
            // Cleared here as well as on the session result: a reconnection's frame is disposed by
            // the session result's first handler before its own handler runs.
            m_connection.AllowOnlyHighPriorityMessage = false;
            yield break;
        }

        private IEnumerator OnSessionCreationResult(SessionCreationResult msg)
        {
            // Cleared whether or not the session was accepted, since the attempt is over either
            // way.
            m_connecting = false;
            if (msg.Success)
            {
                m_connection.AllowOnlyHighPriorityMessage = false;
                SessionSuccessfullyCreated.SafeInvoke(msg);
            }
            else
            {
                // A refusal is only logged. ConnectionError is not raised and
                // SessionSuccessfullyCreated is not called.
                Debug.LogError("Session refused: " + msg.Error);
            }
            yield break;
        }

        private IEnumerator OnDisconnection(Disconnection msg)
        {
            // A Disconnection sent by the server ends any attempt and is passed on unchanged.
            m_connecting = false;
            NetworkDisconnection.SafeInvoke(msg);
            yield break;
        }
    }
}
