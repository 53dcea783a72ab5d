/*
 * Runs the booster purchase screen: up to three shop items for one extension fill the slots, and
 * picking a slot makes it current. A quantity stepper and a typed field drive the total price and
 * whether buying is allowed. A buy raises OnItemBuy and locks input until OnBuyItemResult reports
 * back.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class BoosterUI : BaseMenu
{
	[SerializeField]
	[Header("Shop Items")]
	private ShopItem m_shopItem1;

	[SerializeField]
	private ShopItem m_shopItem2;

	[SerializeField]
	private ShopItem m_shopItem3;

	[Header("Selected Item")]
	[SerializeField]
	private ShopDetails m_detailedShopItem;

	private int m_quantity = 1;

	[SerializeField]
	private int m_maxQuantity = 20;

	[SerializeField]
	private Button m_decreaseQuantityButton;

	[SerializeField]
	private Button m_increaseQuantityButton;

	[SerializeField]
	private InputField m_quantityText;

	[SerializeField]
	private Text m_totalPriceText;

	[SerializeField]
	private Button m_buyButton;

	[SerializeField]
	private Button m_openBoostersButton;

	[SerializeField]
	private Assets.Art.UI.NewUI.Code.Common.Counter m_boosterCounter;

	[Header("FX")]
	[SerializeField]
	private GameObject m_fxBuyXp;

	private ItemListEvent.Types.Item m_currentItem;

	private readonly List<ItemListEvent.Types.Item> m_articles = new List<ItemListEvent.Types.Item>();

	public Button OpenBoostersButton => m_openBoostersButton;

	public event Action<ItemListEvent.Types.Item, int> OnItemBuy;

	public event Action OnOpenBoosters;

	private void Start()
	{
		OnClose += delegate
		{
			m_buyButton.GetComponentsInChildren<ParticleSystem>().ForEach(delegate(ParticleSystem o)
			{
				UnityEngine.Object.Destroy(o.gameObject);
			});
		};
		m_buyButton.onClick.AddListener(BuyItem);
		m_openBoostersButton.onClick.AddListener(delegate
		{
			this.OnOpenBoosters.SafeInvoke();
		});
		// Init fills m_articles before ChangeBooster(0) reads it; with no items the current item
		// stays null and the buy button stays off.
		Init();
		m_shopItem1.OnSelected += delegate
		{
			ChangeBooster(0);
		};
		m_shopItem2.OnSelected += delegate
		{
			ChangeBooster(1);
		};
		m_shopItem3.OnSelected += delegate
		{
			ChangeBooster(2);
		};
		m_quantityText.onValueChanged.AddListener(UpdateQuantityFromInputField);
		ChangeBooster(0);
		m_decreaseQuantityButton.onClick.AddListener(DecreaseQuantity);
		m_increaseQuantityButton.onClick.AddListener(IncreaseQuantity);
		SetQuantity(1);
	}

	private void UpdateQuantityFromInputField(string value)
	{
		int result;
		// Unparsable text such as an empty field is replaced with the current quantity; the
		// rewrite parses back to the same value, so nothing changes again.
		if (int.TryParse(value, out result))
		{
			if (result != m_quantity)
			{
				int clamped = Mathf.Clamp(result, 0, m_maxQuantity);
				// The field is rewritten only when clamping changed the number: with a maximum of
				// 20, typing 35 sets the quantity to 20 and shows 20, while typing 12 leaves the
				// field as typed.
				SetQuantity(clamped, clamped != result);
			}
		}
		else
		{
			m_quantityText.text = m_quantity.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public void UpdateKamas()
	{
		UpdateQuantity();
	}

	public void UpdateBoosterCount()
	{
		m_boosterCounter.SetValue(OmgMain.PlayerProfile.TotalBoosters);
		m_openBoostersButton.gameObject.SetActive(OmgMain.PlayerProfile.TotalBoosters != 0);
	}

	private void UpdateQuantity(bool updateInputField = true)
	{
		if (updateInputField)
		{
			m_quantityText.text = m_quantity.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		m_decreaseQuantityButton.interactable = m_quantity > 1;
		// The increase button stops at the purchases left, which can be lower than m_maxQuantity.
		m_increaseQuantityButton.interactable = m_quantity < GetRemainingPurchases(m_currentItem);
		m_detailedShopItem.SetQuantity(m_quantity);
		if (m_currentItem != null)
		{
			// Price 100 at quantity 3 shows 300; the affordability check multiplies in long before
			// comparing against Kamas.
			m_totalPriceText.text = ((int)m_currentItem.Price * m_quantity).ToString(System.Globalization.CultureInfo.InvariantCulture);
			m_buyButton.interactable = m_currentItem.Price * (long)m_quantity <= OmgMain.PlayerProfile.Kamas;
		}
	}

	private int GetRemainingPurchases(ItemListEvent.Types.Item item)
	{
		// A purchase limit of 0, or no item, allows up to m_maxQuantity; otherwise a limit of 5
		// with 2 already bought leaves 3.
		if (item == null || item.PurchaseLimit == 0)
		{
			return m_maxQuantity;
		}
		int purchased = OmgMain.PlayerProfile.GetPurchaseQuantity((ShopEntryId)item.Id, 0);
		return (int)(item.PurchaseLimit - purchased);
	}

	private void IncreaseQuantity()
	{
		SetQuantity(m_quantity + 1);
	}

	private void DecreaseQuantity()
	{
		SetQuantity(m_quantity - 1);
	}

	private void SetQuantity(int quantity, bool updateInputField = true)
	{
		// Every path into m_quantity is clamped to 1..m_maxQuantity, so decreasing at 1 or typing
		// 0 ends at 1.
		m_quantity = Mathf.Clamp(quantity, 1, m_maxQuantity);
		UpdateQuantity(updateInputField);
	}

	private void BuyItem()
	{
		// Cost minus balance at most zero means affordable; the canvas stops taking input and the
		// button is disabled until OnBuyItemResult restores both.
		if ((int)m_currentItem.Price * m_quantity - (int)OmgMain.PlayerProfile.Kamas <= 0)
		{
			GetComponent<CanvasGroup>().blocksRaycasts = false;
			m_buyButton.interactable = false;
			this.OnItemBuy.SafeInvoke(m_currentItem, m_quantity);
		}
	}

	public void OnBuyItemResult(BuyItemResultEvent result)
	{
		if (!result.Success)
		{
			PopupInfoUI popupInfoUI = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SHOP_ITEM_BUY_ERROR_TITLE), GameSingleton.GetText("SHOP_ITEM_BUY_ERROR_" + result.Error), GameSingleton.GetText(i18nTextKey.OK), true);
			popupInfoUI.setOnOkAction(popupInfoUI.Close);
		}
		else
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(m_fxBuyXp, m_buyButton.transform.position, m_buyButton.transform.rotation) as GameObject;
			gameObject.transform.SetParent(base.gameObject.transform);
			gameObject.transform.localScale = new Vector3(100f, 100f, 100f);
		}
		// Runs on both outcomes, unlocking input and resetting the quantity to one.
		GetComponent<CanvasGroup>().blocksRaycasts = true;
		m_buyButton.interactable = true;
		SetQuantity(1);
	}

	public void Init()
	{
		SetBoosterType(TradingCardDictionary.EXTENSIONS[0]);
		UpdateItemInfo();
	}

	public void SetBoosterType(int extension)
	{
		m_articles.Clear();
		List<ItemListEvent.Types.Item> ifExists = OmgMain.PlayerProfile.ShopItems.GetIfExists(extension);
		// With no list for the extension the articles stay empty, so every slot selection yields a
		// null item.
		if (ifExists == null)
		{
			return;
		}
		// At most the first three items are used, each bound to its slot in order; slots past the
		// count keep what they showed before.
		if (ifExists.Count > 0)
		{
			m_articles.Add(ifExists[0]);
			InitItem(m_shopItem1, ifExists[0]);
		}
		if (ifExists.Count > 1)
		{
			m_articles.Add(ifExists[1]);
			InitItem(m_shopItem2, ifExists[1]);
		}
		if (ifExists.Count > 2)
		{
			m_articles.Add(ifExists[2]);
			InitItem(m_shopItem3, ifExists[2]);
		}
	}

	private void InitItem(ShopItem itemUi, ItemListEvent.Types.Item item)
	{
		itemUi.Init(item);
	}

	private void UpdateItemInfo()
	{
		m_buyButton.interactable = false;
		SetQuantity(1);
		m_detailedShopItem.Init(m_currentItem, m_quantity);
	}

	private void ChangeBooster(int index)
	{
		// Out-of-range indexes give null. Reselecting the current item keeps the chosen quantity,
		// and any change of item resets it to one.
		ItemListEvent.Types.Item item = ((index >= 0 && index < m_articles.Count) ? m_articles[index] : null);
		if (item == null || m_currentItem == null || !item.Id.Equals(m_currentItem.Id))
		{
			m_currentItem = item;
			UpdateItemInfo();
		}
	}
}
