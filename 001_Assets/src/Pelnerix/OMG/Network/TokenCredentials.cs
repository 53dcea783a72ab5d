/*
 * Supplies credentials for the "pelnerix-token" scheme. It encrypts the salt followed by the API
 * token, using the RSA key from the server's certificate, and wraps the bytes in a Token message
 * with the client specs. A null ApiToken gives an empty token, so only the salt is encrypted.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Assets.Code.Core.Extensions;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using Pelnerix.Transition.Messages;
using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Network
{
    public class TokenCredentials : ICredentials
    {
        private readonly ApiToken m_apiToken;
        private const String TOKEN = "pelnerix-token";

        public TokenCredentials(ApiToken apiToken)
        {
            m_apiToken = apiToken;
        }

        #region ICredentials Members

        private static readonly List<string> VALID_SCHEMES = Lists.Single("pelnerix-token");

        string Token()
        {
            return m_apiToken == null ? string.Empty : m_apiToken.Token;
        }

        public IMessageLite CreateMessage(string scheme, EncryptionDetails details)
        {
            if (TOKEN.Equals(scheme))
            {
                RSACryptoServiceProvider signingKey = X509Certificate.Decode(details.Cert);
                long salt = details.Salt;
                // The salt is written in decimal and followed directly by the token: salt 42 and
                // token "abc" give "42abc". Passing false selects PKCS#1 v1.5 padding rather than
                // OAEP.
                byte[] fusion = signingKey.Encrypt(
                        Encoding.UTF8.GetBytes("" + salt + Token()), false);

                return Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token.CreateBuilder()
                        .SetToken_(ByteString.CopyFrom(fusion))
                        .SetEncrypted(true)
                        .SetClient(CredentialsHelper.GetClientSpecs())
                        .Build();
            }
            else
            {
                // Only the single scheme in VALID_SCHEMES is accepted.
                throw new Exception("scheme unknown: " + scheme);
            }
        }

        /// <summary>
        /// Returns the shared static list, so a caller that changes it changes it for every
        /// instance.
        /// </summary>
        public List<String> ValidSchemes()
        {
            return VALID_SCHEMES;
        }

        #endregion
    }
}
