/*
 * Fills a purchase confirmation panel from a shop article and the profile's default one-click
 * token, and turns the purchase click into the onPurchase event for a listener to act on; the help
 * and account buttons open fixed pages.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickConfirmPurchaseUI : MonoBehaviour
	{
		[SerializeField]
		private UnityEngine.UI.Image m_articleImage;

		[SerializeField]
		private Text m_articleName;

		[SerializeField]
		private Text m_articlePrice;

		[SerializeField]
		private Text m_articlePriceCurrency;

		[SerializeField]
		private GameObject m_articleDescriptionContainer;

		[SerializeField]
		private Text m_articleDescription;

		[SerializeField]
		private OneClickTokenUI m_cardUI;

		[SerializeField]
		private Button m_purchaseButton;

		[SerializeField]
		private Button m_helpButton;

		[SerializeField]
		private Button m_manageAccountButton;

		public event System.Action onPurchase;

		/// <summary>
		/// Write-only; it covers the help and purchase buttons but leaves the manage-account button
		/// as it is.
		/// </summary>
		public bool EnableButtons
		{
			set
			{
				m_helpButton.interactable = value;
				m_purchaseButton.interactable = value;
			}
		}

		private void Awake()
		{
			m_purchaseButton.onClick.AddListener(Purchase);
			m_helpButton.onClick.AddListener(CGV);
			m_manageAccountButton.onClick.AddListener(ManageAccount);
		}

		public void SetInfo(Sprite sprite, Article article)
		{
			// Re-enables the buttons each time, so a panel disabled during an earlier purchase is
			// usable again once refilled.
			EnableButtons = true;
			m_articleImage.sprite = sprite;
			m_articleName.text = article.name;
			m_articlePrice.text = article.price.ToString();
			m_articlePriceCurrency.text = ShopEnumExtensions.GetSymbolCharacter(article.currency);
			// The description block is hidden when the subtitle is null or empty.
			m_articleDescriptionContainer.SetActive(!string.IsNullOrEmpty(article.subtitle));
			m_articleDescription.text = article.subtitle;
			m_cardUI.SetInfo(OmgMain.PlayerProfile.HaapiShopManager.DefaultOneClickToken);
		}

		private void Purchase()
		{
			this.onPurchase.SafeInvoke();
		}

		private void CGV()
		{
			GameSingleton.OpenUrl(KrosmagaUrls.GCSUrl);
		}

		private void ManageAccount()
		{
			GameSingleton.OpenUrl(KrosmagaUrls.ManageAccountUrl);
		}
	}
}
