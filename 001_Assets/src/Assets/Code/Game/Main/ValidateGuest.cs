using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using Google.ProtocolBuffers;
using com.pelnerix.omg.bundle;
using UnityEngine;
using static Pelnerix.OMG.Guest.GuestPublicProtocol;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// The guest's "save your account" prompt of the main menu: a button on the menu opens a
	/// window asking for a login, a password and an e-mail, sent to the server to turn the guest
	/// account into a full one. The server first tells how the password must be encrypted
	/// (ValidateGuestInitCmd, then ValidateGuestEncryptionEvent).
	/// </summary>
	public class ValidateGuest
	{
		private ValidateGuestUI m_ui;
		private GuestFrame m_frame;
		private bool m_hasFinishedOpening;
		private string m_login;
		private string m_password;
		private string m_email;

		public event Action onClose;

		public bool HasFinishedOpening
		{
			get { return m_hasFinishedOpening; }
		}

		/// <summary>Creates the prompt's button under the parent, from the main menu's bundle.</summary>
		public void Execute(Transform parent, PrefabPath prefabPath)
		{
			ValidateGuestUI prefab = prefabPath.LoadImmediate<ValidateGuestUI>(AssetBundleUtility.GetUIMenuPrefabBundleName(typeof(MainMenuUI).Name));
			if (prefab == null)
			{
				UnityEngine.Debug.LogError("ValidateGuest: no prefab at " + prefabPath);
				return;
			}
			m_ui = UnityEngine.Object.Instantiate(prefab);
			m_ui.transform.SetParent(parent, false);
			m_ui.OnOpenClick += OpenWindow;
			m_ui.OnValidateClick += OnValidateClick;
			m_ui.OnCloseClick += CloseWindow;
			m_ui.ShowWindow(false);
			m_frame = new GuestFrame(OmgMain.Connection, this);
			m_hasFinishedOpening = true;
		}

		public void OpenWindow()
		{
			if (m_ui != null)
			{
				m_ui.SetError(string.Empty);
				m_ui.ShowWindow(true);
			}
		}

		private void CloseWindow()
		{
			if (m_ui != null)
			{
				m_ui.ShowWindow(false);
			}
		}

		/// <summary>Removes the prompt from the menu.</summary>
		public void Close()
		{
			if (m_frame != null)
			{
				m_frame.Dispose();
				m_frame = null;
			}
			if (m_ui != null)
			{
				UnityEngine.Object.Destroy(m_ui.gameObject);
				m_ui = null;
			}
			m_hasFinishedOpening = false;
			onClose.SafeInvoke();
		}

		private void OnValidateClick(string login, string password, string email)
		{
			if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(email) || !email.Contains("@"))
			{
				m_ui.SetError(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_CONTACT_ERROR_INVALIDE));
				return;
			}
			m_login = login;
			m_password = password;
			m_email = email;
			m_ui.SetInteractable(false);
			OmgMain.Connection.Send(ValidateGuestInitCmd.DefaultInstance, OmgServerConnection.PLAYER_SERVICE_ID);
		}

		/// <summary>
		/// Sends the account's data; login and password are encrypted with the server's key when it
		/// gives one, with its salt in front as at login.
		/// </summary>
		private void SendValidation(ValidateGuestEncryptionEvent encryption)
		{
			ByteString login;
			ByteString password;
			bool encrypted = encryption.HasCert && encryption.Cert.Length > 0;
			if (encrypted)
			{
				RSACryptoServiceProvider key = X509Certificate.Decode(encryption.Cert);
				login = ByteString.CopyFrom(key.Encrypt(Encoding.UTF8.GetBytes(encryption.Salt + m_login), false));
				password = ByteString.CopyFrom(key.Encrypt(Encoding.UTF8.GetBytes(encryption.Salt + m_password), false));
			}
			else
			{
				login = ByteString.CopyFromUtf8(m_login);
				password = ByteString.CopyFromUtf8(m_password);
			}
			var cmd = ValidateGuestCmd.CreateBuilder()
				.SetLogin(login)
				.SetPassword(password)
				.SetEncrypted(encrypted)
				.SetEmail(m_email)
				.SetNickname(OmgMain.PlayerProfile.NickName)
				.SetLang(PlayerPreferences.LastLangCode)
				.Build();
			OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID);
			m_password = null;
			Close();
		}

		private class GuestFrame : MessageFrame
		{
			private readonly ValidateGuest m_owner;

			public GuestFrame(IConnection connection, ValidateGuest owner) : base(connection)
			{
				m_owner = owner;
				WhenReceiveEnqueue<ValidateGuestEncryptionEvent>(OnEncryption);
			}

			private IEnumerator OnEncryption(ValidateGuestEncryptionEvent evt)
			{
				m_owner.SendValidation(evt);
				yield break;
			}
		}
	}
}
