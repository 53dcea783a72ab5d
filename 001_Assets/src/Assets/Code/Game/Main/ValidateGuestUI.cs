/*
 * Raises the prompt's button clicks as events for ValidateGuest, and lets it show or hide the
 * window, enable the validate button and set the error line; it sends nothing itself.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// The widgets of the guest's "save your account" prompt: the menu button and the window with
	/// its fields. ValidateGuest drives it.
	/// </summary>
	public class ValidateGuestUI : MonoBehaviour
	{
		[SerializeField] private Button m_openButton;
		[SerializeField] private GameObject m_window;
		[SerializeField] private InputField m_login;
		[SerializeField] private InputField m_password;
		[SerializeField] private InputField m_email;
		[SerializeField] private Button m_validateButton;
		[SerializeField] private Button m_closeButton;
		[SerializeField] private Text m_error;

		public event Action OnOpenClick;
		public event Action<string, string, string> OnValidateClick;
		public event Action OnCloseClick;

		private void Awake()
		{
			m_openButton.onClick.AddListener(() => OnOpenClick.SafeInvoke());
			// Login and e-mail are trimmed before ValidateGuest checks them, while the password is
			// passed exactly as typed.
			m_validateButton.onClick.AddListener(() => OnValidateClick.SafeInvoke(m_login.text.Trim(), m_password.text, m_email.text.Trim()));
			m_closeButton.onClick.AddListener(() => OnCloseClick.SafeInvoke());
		}

		public void ShowWindow(bool show)
		{
			m_window.SetActive(show);
			// Showing or hiding the window always enables the validate button again, undoing the
			// disabling done when a request is sent.
			SetInteractable(true);
		}

		public void SetInteractable(bool interactable)
		{
			m_validateButton.interactable = interactable;
		}

		public void SetError(string error)
		{
			m_error.text = error;
			// A null or empty text hides the error line, so ValidateGuest's string.Empty on each
			// open clears it.
			m_error.gameObject.SetActive(!string.IsNullOrEmpty(error));
		}
	}
}
