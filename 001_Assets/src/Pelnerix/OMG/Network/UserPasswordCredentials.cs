/*
 * Builds login messages from the last saved login and password. The "simple" scheme sends the
 * password alone in a SimpleAuth Credentials message and ignores the encryption details. The
 * "pelnerix-login-password" scheme RSA-encrypts salt plus login and salt plus password separately,
 * then adds the client specs. Any other scheme throws.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using static Pelnerix.Spin.SimpleAuthProtocol;
using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Network
{
	public class UserPasswordCredentials : ICredentials
	{
		const string SIMPLE = "simple";
		const string LOGIN_PASSWORD = "pelnerix-login-password";
		
		#region ICredentials Members
		
		private static readonly List<String> VALID_SCHEMES = new List<String>(new[] { SIMPLE, LOGIN_PASSWORD });
		
		public IMessageLite CreateMessage(String scheme, EncryptionDetails details)
		{
			// Read on every call, so each message uses whatever values are saved at that moment.
			var login = PlayerPreferences.LastLogin;
			var password = PlayerPreferences.LastPassword;
			switch(scheme)
			{
			case SIMPLE:
				return Pelnerix.Spin.SimpleAuthProtocol.Credentials.CreateBuilder()
					.SetPassword(password)
					.Build();
			case LOGIN_PASSWORD:
				RSACryptoServiceProvider signingKey = X509Certificate.Decode(details.Cert);
				long salt = details.Salt;
				// The long salt and the string join as decimal text followed by the string: salt
				// 42 and login "bob" give "42bob". The false argument selects PKCS#1 v1.5 padding,
				// and each field gets its own ciphertext.
				byte[] encryptedLogin = signingKey.Encrypt(
					Encoding.UTF8.GetBytes(salt + login), false);
				byte[] encryptedPassword = signingKey.Encrypt(
					Encoding.UTF8.GetBytes(salt + password), false);
	
				return Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials.CreateBuilder()
					.SetLogin(Google.ProtocolBuffers.ByteString.CopyFrom(encryptedLogin))
					.SetPassword(Google.ProtocolBuffers.ByteString.CopyFrom(encryptedPassword))
					.SetClient(CredentialsHelper.GetClientSpecs())
					.SetEncrypted(true)
					.Build();
			default:
				throw new Exception("scheme unknown: " + scheme);
			}
		}
		
		/// <summary>
		/// The same static list is returned to every caller, so changes to it affect all instances.
		/// </summary>
		public List<String> ValidSchemes()
		{
			return VALID_SCHEMES;
		}
		
		#endregion
	}
}
