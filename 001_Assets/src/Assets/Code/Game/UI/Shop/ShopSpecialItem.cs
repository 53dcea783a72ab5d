/*
 * Fills the detail window of a special offer from a shop article and reports purchase and close
 * clicks to its owner through the onPurchase and onClose events. SetInfo picks one of two price
 * layouts depending on whether an original price exists. It lists the boosters granted by the
 * article's game actions, and adds the timer and limited-quantity footnote only for one specific
 * starter pack key. Purchase disables both buttons before raising onPurchase, and they stay
 * disabled until the owner calls Unlock.
 */
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;

namespace Assets.Code.Game.UI.Shop
{
	public class ShopSpecialItem : MonoBehaviour
	{
		[SerializeField]
		private Text m_title;
		[SerializeField]
		private Text m_description;
		[SerializeField]
		private BoosterDetails m_boosterDetails;

		[SerializeField]
		private Text m_limitedQuantityText;

		[SerializeField]
		private Text m_price;

		[SerializeField]
		private Text m_priceCurrency;

		[SerializeField]
		private Text m_previousPrice;

		[SerializeField]
		private Text m_previousPriceCurrency;

		[SerializeField]
		private Text m_priceWithoutPrevious;

		[SerializeField]
		private Text m_priceWithoutPreviousCurrency;

		[SerializeField]
		private ShopTimer m_timer;

		[SerializeField]
		private Button m_purchaseButton;
		[SerializeField]
		private Button m_closeButton;

		public event Action onPurchase;
		public event Action onClose;

		private void Awake()
		{
			m_purchaseButton.onClick.AddListener(Purchase);
			m_closeButton.onClick.AddListener(() => { onClose.SafeInvoke(); });
		}

		public void SetInfo([NotNull] Article article)
		{
			// Matching this one key adds an asterisk to the title and shows the countdown and a
			// limited-quantity footnote with a count of 1; any other key hides the timer and
			// clears the footnote.
			bool isStarterPack = "com.pelnerix.krosmaga.starterpack1".Equals(article.key);

			m_title.text = article.name + ((isStarterPack) ? "*" : string.Empty);
			m_description.text = article.description;
			SetBoosterDetails(article);
			string currency = GetPriceCurrency(article);
			// With an original price, the current and previous price slots are shown and the
			// single-price slot is hidden; without one, only the single-price slot is shown.
			// Toggling the parents hides each label together with its currency.
			if (article.original_price != null)
			{
				m_price.text = GetPriceText(article);
				m_priceCurrency.text = currency;
				m_previousPrice.text = GetOriginalPriceText(article);
				m_previousPriceCurrency.text = currency;

				m_priceWithoutPrevious.transform.parent.gameObject.SetActive(false);
				m_previousPrice.transform.parent.gameObject.SetActive(true);
				m_price.transform.parent.gameObject.SetActive(true);
			}
			else
			{
				m_priceWithoutPrevious.text = GetPriceText(article);
				m_priceWithoutPreviousCurrency.text = currency;
				m_priceWithoutPrevious.transform.parent.gameObject.SetActive(true);
				m_previousPrice.transform.parent.gameObject.SetActive(false);
				m_price.transform.parent.gameObject.SetActive(false);
			}

			m_timer.gameObject.SetActive(isStarterPack);
			m_limitedQuantityText.text = isStarterPack ? "*" + GameSingleton.GetText(i18nTextKey.SHOP_LIMITED_QUANTITY, 1) : string.Empty;

			if (isStarterPack)
			{
				m_timer.SetInfo(article);
			}
		}

		public void Unlock()
		{
			m_purchaseButton.interactable = true;
			m_closeButton.interactable = true;
		}

		private void SetBoosterDetails([NotNull] Article article)
		{
			Dictionary<BoosterId, int> boosterItemList = new Dictionary<BoosterId, int>();
			// Only the first reference is read, so the article must have at least one reference
			// with game action data, and each booster_guid must parse as an unsigned integer.
			List<GameActionAction> actions = article.references[0].reference_gameaction.data.definition.actions;
			for (int i = 0, count = actions.Count; i < count; i++)
			{
				GameActionAction action = actions[i];
				if (action.type == GameActionType.KrosmagaBooster)
				{
					// If two actions name the same booster, the later quantity replaces the
					// earlier one rather than adding to it.
					boosterItemList[new BoosterId(uint.Parse(action.booster_guid))] = action.quantity;
				}
			}

			m_boosterDetails.SetInfo(boosterItemList);
		}

		private string GetPriceCurrency([NotNull] Article article)
		{
			// No price means no currency symbol even if a currency is set, which pairs with the
			// dash GetPriceText shows.
			if (article.price == null)
			{
				return string.Empty;
			}

			return article.currency.GetSymbolCharacter();
		}

		private static string GetPriceText([NotNull] Article article)
		{
			if (article.price == null)
			{
				return "-";
			}

			// Two fixed decimals, so 4.5 becomes 4.50, using the current culture's decimal
			// separator.
			return article.price.Value.ToString("0.00");
		}

		private static string GetOriginalPriceText([NotNull] Article article)
		{
			if (article.original_price == null)
			{
				return "-";
			}

			return article.original_price.Value.ToString("0.00");
		}

		private void Purchase()
		{
			m_purchaseButton.interactable = false;
			m_closeButton.interactable = false;
			onPurchase.SafeInvoke();
		}
	}
}
