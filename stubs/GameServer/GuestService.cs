// Plain stand-in for the game's server, written for this project (not the real server): the
// guest's "save your account": the key and salt to encrypt the login and password with (as at
// login), then the guest account becomes a full account with them, unless the login is taken.
using System;
using System.Security.Cryptography;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Guest;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class GuestService
    {
        private readonly LoginService m_login;
        private readonly AccountStore m_accounts;

        public GuestService(LoginService login, AccountStore accounts)
        {
            m_login = login;
            m_accounts = accounts;
        }

        public void Register(SpinServer server)
        {
            server.On<GuestPublicProtocol.ValidateGuestInitCmd>(OnInit);
            server.On<GuestPublicProtocol.ValidateGuestCmd>(OnValidate);
        }

        private void OnInit(ClientSession session, GuestPublicProtocol.ValidateGuestInitCmd msg, CommonMessages.ServiceId serviceId)
        {
            session.Salt = BitConverter.ToInt64(RandomNumberGenerator.GetBytes(8), 0) & long.MaxValue;
            session.Send(GuestPublicProtocol.ValidateGuestEncryptionEvent.CreateBuilder()
                .SetRequired(true).SetCert(ByteString.CopyFrom(m_login.Certificate)).SetSalt(session.Salt).Build(), serviceId);
        }

        private void OnValidate(ClientSession session, GuestPublicProtocol.ValidateGuestCmd msg, CommonMessages.ServiceId serviceId)
        {
            string login = m_login.Read(session, msg.Login, msg.Encrypted);
            string password = m_login.Read(session, msg.Password, msg.Encrypted);
            bool done = m_accounts.TryValidateGuest(session.Account, login, password);
            SpinServer.Log(done ? "guest " + session.Account.Nickname + " is now the account " + login : "guest validation refused");
        }
    }
}
