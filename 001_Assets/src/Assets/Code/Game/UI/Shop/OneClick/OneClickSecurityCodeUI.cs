/*
 * Runs the security-code step of a one-click order: SetInfo resets the panel and describes where
 * the code was sent, using the order's token; the entered text is exposed through Code, and the
 * continue and resend buttons only raise events, leaving the caller to check the code and call
 * SetError or SetInfo again.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickSecurityCodeUI : MonoBehaviour
	{
		[SerializeField]
		private Text m_description;

		[SerializeField]
		private InputField m_input;

		[SerializeField]
		private GameObject m_errorContainer;

		[SerializeField]
		private Text m_errorText;

		[SerializeField]
		private Button m_helpButton;

		[SerializeField]
		private Button m_resendCodeButton;

		[SerializeField]
		private Button m_continueButton;

		private OneClickOrder m_oneClickOrder;

		public event System.Action onReSendCode;

		public event System.Action onContinue;

		public string Code => m_input.text;

		public bool EnableButtons
		{
			set
			{
				m_helpButton.interactable = value;
				m_resendCodeButton.interactable = value;
				m_continueButton.interactable = value;
			}
		}

		private void Awake()
		{
			m_helpButton.onClick.AddListener(Help);
			m_resendCodeButton.onClick.AddListener(ResendCode);
			m_continueButton.onClick.AddListener(Continue);
			m_errorContainer.SetActive(false);
		}

		public void SetInfo(OneClickOrder order)
		{
			EnableButtons = true;
			m_errorContainer.SetActive(false);
			m_input.text = string.Empty;
			m_oneClickOrder = order;
			UpdateDescription();
		}

		/// <summary>
		/// Shows the message without re-enabling buttons; callers that turned them off through
		/// EnableButtons must turn them back on.
		/// </summary>
		public void SetError(string error)
		{
			m_errorContainer.SetActive(true);
			m_errorText.text = error;
		}

		private void UpdateDescription()
		{
			i18nTextKey key;
			// Mail gets the mail text; every other method falls back to the phone text, with the
			// method's value put into the text.
			switch (m_oneClickOrder.Token.security_method)
			{
			case OneClickSecurity.MAIL:
				key = i18nTextKey.ONE_CLICK_SECURITY_CODE_SENT_MAIL;
				break;
			default:
				key = i18nTextKey.ONE_CLICK_SECURITY_CODE_SENT_PHONE;
				break;
			}
			m_description.text = GameSingleton.GetText(key, m_oneClickOrder.Token.security_method_value);
		}

		private void Continue()
		{
			this.onContinue.SafeInvoke();
		}

		private void ResendCode()
		{
			this.onReSendCode.SafeInvoke();
		}

		private void Help()
		{
			GameSingleton.OpenUrl(KrosmagaUrls.ManageAccountUrl);
		}
	}
}
