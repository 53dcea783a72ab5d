/*
 * Shows a payment token's card number and expiry through localized templates; SetInfo stores the
 * token and refreshes both texts, so they stay unchanged until it is called.
 */
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickTokenUI : MonoBehaviour
	{
		[SerializeField]
		private Text m_cardNumber;

		[SerializeField]
		private Text m_cardExpiry;

		private OneClickToken m_token;

		public void SetInfo(OneClickToken token)
		{
			m_token = token;
			UpdateUI();
		}

		private void UpdateUI()
		{
			m_cardNumber.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TOKEN_CARD_NUMBER, m_token.pan);
			m_cardExpiry.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TOKEN_EXPIRY, m_token.expiry_month, m_token.expiry_year);
		}
	}
}
