// Plain stand-in for the game's server, written for this project (not the real server): the
// opening of a session (versions, the auth scheme the client selects with the stand-in's own RSA
// key and certificate, the nickname of a new account, the session result).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Sessions;

namespace Pelnerix.ServerStandIn
{
    public sealed class LoginService : IDisposable
    {
        public const string SimpleScheme = "simple";
        public const string LoginPasswordScheme = "pelnerix-login-password";
        public const string TokenScheme = "pelnerix-token";

        private static readonly CommonMessages.ServiceId Proxy = CoreSpinServices.ProxyService;

        private readonly AccountStore m_accounts;
        private readonly MatchLink m_matches;
        private readonly RSA m_key = RSA.Create(2048);

        public LoginService(AccountStore accounts, MatchLink matches)
        {
            m_accounts = accounts;
            m_matches = matches;
            var request = new CertificateRequest("CN=GameServer stand-in", m_key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using (X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                Certificate = certificate.RawData;
        }

        /// <summary>The DER certificate of the server's public key, sent in EncryptionDetails.</summary>
        public byte[] Certificate { get; private set; }

        /// <summary>Decrypts what a client encrypted with the certificate's key (PKCS#1 v1.5).</summary>
        public string Decrypt(byte[] data)
        {
            return Encoding.UTF8.GetString(m_key.Decrypt(data, RSAEncryptionPadding.Pkcs1));
        }

        public void Register(SpinServer server)
        {
            server.On<ProxyProtocol.VersionsUsed>(OnVersions, true);
            server.On<ProxyProtocol.Ping>(OnPing, true);
            server.On<AuthProtocol.SelectScheme>(OnSelectScheme, true);
            server.On<SimpleAuthProtocol.Credentials>(OnSimpleCredentials, true);
            server.On<PelnerixAuthProtocol.EncryptionDetailsRequest>(OnEncryptionDetailsRequest, true);
            server.On<PelnerixAuthProtocol.Credentials>(OnCredentials, true);
            server.On<PelnerixAuthProtocol.Token>(OnToken, true);
            server.On<PelnerixAuthProtocol.NicknameResponse>(OnNicknameResponse, true);
        }

        private void OnVersions(ClientSession session, ProxyProtocol.VersionsUsed msg, CommonMessages.ServiceId serviceId)
        {
            if (!msg.HasSpin || !msg.HasApp)
            {
                session.Send(ProxyProtocol.Disconnection.CreateBuilder().SetReason(ProxyProtocol.DisconnectionReason.VersionRequired).Build(), Proxy);
                session.EndSending();
                return;
            }
            session.Send(AuthProtocol.Start.DefaultInstance, Proxy);
        }

        private void OnPing(ClientSession session, ProxyProtocol.Ping msg, CommonMessages.ServiceId serviceId)
        {
            session.Send(ProxyProtocol.Pong.DefaultInstance, Proxy);
        }

        private void OnSelectScheme(ClientSession session, AuthProtocol.SelectScheme msg, CommonMessages.ServiceId serviceId)
        {
            if (msg.Scheme != SimpleScheme && msg.Scheme != LoginPasswordScheme && msg.Scheme != TokenScheme)
            {
                Refuse(session, ProxyProtocol.AuthenticationError.IsRefused);
                return;
            }
            session.Scheme = msg.Scheme;
        }

        /// <summary>
        /// The simple scheme carries a password and no login: no account can be found from it.
        /// </summary>
        private void OnSimpleCredentials(ClientSession session, SimpleAuthProtocol.Credentials msg, CommonMessages.ServiceId serviceId)
        {
            Refuse(session, ProxyProtocol.AuthenticationError.BadCredentials);
        }

        private void OnEncryptionDetailsRequest(ClientSession session, PelnerixAuthProtocol.EncryptionDetailsRequest msg, CommonMessages.ServiceId serviceId)
        {
            // A positive salt, so that its decimal text has no sign.
            session.Salt = BitConverter.ToInt64(RandomNumberGenerator.GetBytes(8), 0) & long.MaxValue;
            session.Send(PelnerixAuthProtocol.EncryptionDetails.CreateBuilder()
                .SetRequired(true)
                .SetCert(ByteString.CopyFrom(Certificate))
                .SetSalt(session.Salt)
                .Build(), Proxy);
        }

        private void OnCredentials(ClientSession session, PelnerixAuthProtocol.Credentials msg, CommonMessages.ServiceId serviceId)
        {
            string login = Read(session, msg.Login, msg.Encrypted);
            string password = Read(session, msg.Password, msg.Encrypted);
            Account account = session.Scheme == LoginPasswordScheme && login != null && password != null
                ? m_accounts.Authenticate(login, password)
                : null;
            Authenticated(session, account);
        }

        private void OnToken(ClientSession session, PelnerixAuthProtocol.Token msg, CommonMessages.ServiceId serviceId)
        {
            string token = Read(session, msg.Token_, msg.Encrypted);
            Authenticated(session, session.Scheme == TokenScheme ? m_accounts.FindByToken(token) : null);
        }

        /// <summary>
        /// The text of an encrypted field without its salt; null when it cannot be read or does not
        /// start with the session's salt.
        /// </summary>
        internal string Read(ClientSession session, ByteString field, bool encrypted)
        {
            if (!encrypted) return field.ToStringUtf8();
            string text;
            try
            {
                text = Decrypt(field.ToByteArray());
            }
            catch (CryptographicException)
            {
                return null;
            }
            string salt = session.Salt.ToString(CultureInfo.InvariantCulture);
            return text.StartsWith(salt, StringComparison.Ordinal) ? text.Substring(salt.Length) : null;
        }

        private void Authenticated(ClientSession session, Account account)
        {
            if (account == null)
            {
                Refuse(session, ProxyProtocol.AuthenticationError.BadCredentials);
                return;
            }
            session.Account = account;
            if (account.Nickname == null)
                session.Send(PelnerixAuthProtocol.NicknameRequest.DefaultInstance, Proxy);
            else
                CreateSession(session);
        }

        private void OnNicknameResponse(ClientSession session, PelnerixAuthProtocol.NicknameResponse msg, CommonMessages.ServiceId serviceId)
        {
            if (session.Account == null || session.SessionCreated) return;
            string nickname = msg.Nickname ?? string.Empty;
            var result = PelnerixAuthProtocol.NicknameResult.CreateBuilder();
            if (nickname.Length < 3 || nickname.Length > 26 || !nickname.All(c => char.IsLetterOrDigit(c) || c == '-'))
            {
                session.Send(result.SetSuccess(false).SetKey("NICKNAME_INVALID")
                    .SetText("A nickname has 3 to 26 letters, digits or dashes.").Build(), Proxy);
                return;
            }
            if (!m_accounts.TrySetNickname(session.Account, nickname, msg.Lang))
            {
                result.SetSuccess(false).SetKey("NICKNAME_TAKEN").SetText("This nickname is already taken.");
                for (int i = 1; result.SuggestsCount < 3; i++)
                    if (!m_accounts.NicknameTaken(nickname + i)) result.AddSuggests(nickname + i);
                session.Send(result.Build(), Proxy);
                return;
            }
            session.Send(result.SetSuccess(true).Build(), Proxy);
            CreateSession(session);
        }

        /// <summary>An account that plays a running match is told to take it back (reconnection tag "Match").</summary>
        private void CreateSession(ClientSession session)
        {
            Account account = session.Account;
            bool inMatch = m_matches.AccountInMatch != null && m_matches.AccountInMatch(account);
            session.Send(PelnerixAuthProtocol.AuthSuccess.CreateBuilder()
                .SetNickName(account.Nickname)
                .SetLang(account.Lang)
                .SetCommunity(account.Community)
                .Build(), Proxy);
            session.SessionCreated = true;
            var result = ProxyProtocol.SessionCreationResult.CreateBuilder().SetSuccess(true).SetReconnection(inMatch);
            if (inMatch) result.AddReconnectionTags("Match");
            session.Send(result.Build(), Proxy);
        }

        /// <summary>
        /// Refuses the login: the result with its error, then the disconnection, and nothing more.
        /// </summary>
        private static void Refuse(ClientSession session, ProxyProtocol.AuthenticationError error)
        {
            session.Send(ProxyProtocol.SessionCreationResult.CreateBuilder().SetSuccess(false).SetError(error).Build(), Proxy);
            session.Send(ProxyProtocol.Disconnection.CreateBuilder().SetReason(ProxyProtocol.DisconnectionReason.Closed).Build(), Proxy);
            session.EndSending();
        }

        public void Dispose()
        {
            m_key.Dispose();
        }
    }
}
