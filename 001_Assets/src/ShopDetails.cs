/*
 * Builds the contents panel of a shop item. For each booster and wheel token it instantiates a
 * tile under a container, with separators between tiles. It also pushes a booster-to-count table,
 * scaled by a chosen quantity, to BoosterDetails. Init must run first to set the item; SetQuantity
 * then rebuilds only the totals, not the tiles. A null item switches the panel to its empty state.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class ShopDetails : MonoBehaviour
{
	[SerializeField]
	private Text title;
	[SerializeField]
	private bool m_longQuantities;
	[SerializeField]
	private Text m_limitedQuantityText;
	[SerializeField]
	private GameObject m_emptyContainer;
	[SerializeField]
	private GameObject m_articleContainer;
	[SerializeField]
	private GameObject m_container;
	[SerializeField]
	private GameObject m_containerBG;
	[SerializeField]
	private GameObject m_tokenPrefab;
	[SerializeField]
	private GameObject m_separatorPrefab;

	[SerializeField]
	private ShopItem.ShopItemStyle m_style;

	[SerializeField]
	private Assets.Code.Game.UI.Shop.BoosterDetails m_boosterDetails;

	/// <summary>
	/// Int32.MinValue means no override; any other value is passed as the animation sorting order
	/// of each booster tile.
	/// </summary>
	[SerializeField]
	private int m_sortingOrder = Int32.MinValue;

	private Item m_article;
	private int m_quantity = 1;

	/// <summary>
	/// Reset to true before tiles are built, so AddSeparator skips the first call and n tiles get
	/// n-1 separators.
	/// </summary>
	private bool m_first = true;

	private void Awake()
	{

	}

	public void SetQuantity(int quantity)
	{
		m_quantity = quantity;
		UpdateDetails();
	}

	public void Init(Item article, int quantity)
	{
		m_article = article;
		m_quantity = quantity;
		if (m_container)
		{
			// Every child except the background is destroyed. Unity defers Destroy to the end of
			// the frame, so the removals do not disturb this loop over the transform.
			foreach (Transform child in m_container.transform)
			{
				if (child.gameObject != m_containerBG)
				{
					Destroy(child.gameObject);
				}
			}
		}

		if (article != null)
		{
			InitArticle(article);
		}
		else
		{
			InitEmpty();
		}
	}

	private void InitEmpty()
	{
		m_articleContainer.SetActive(false);

		if (m_emptyContainer)
		{
			m_emptyContainer.SetActive(true);
		}
	}
	
	private void InitArticle(Item article)
	{
		m_articleContainer.SetActive(true);

		if (m_emptyContainer)
		{
			m_emptyContainer.SetActive(false);
		}

		m_first = true;
		if (title)
		{
			title.text = article.DisplayedTitle();
		}

		if (m_limitedQuantityText)
		{
			m_limitedQuantityText.text = article.PurchaseLimit > 0 ? GameSingleton.GetText(i18nTextKey.SHOP_LIMITED_QUANTITY, article.PurchaseLimit) : string.Empty;
		}

		if (m_container)
		{
			foreach (BoosterItem bI in article.BoostersList)
			{
				AddSeparator();
				InitBooster(bI);
			}

			foreach (WheelTokenItem wI in article.WheelTokenList)
			{
				AddSeparator();
				InitToken(wI);
			}
		}

		UpdateDetails();
	}

	private void InitBooster(BoosterItem booster)
	{
		InitBoosterAction(booster);
	}

	private void InitBoosterAction(BoosterItem booster)
	{
		BoosterId boosterId = new BoosterId(booster.BoosterType);
		BoosterSubArticle article;
		// The style picks which booster prefab the factory returns: full-size, details, or pack
		// for any other value.
		switch (m_style)
		{
			case ShopItem.ShopItemStyle.FULL_SIZE:
				article = OmgMain.BoostersFactory.GetShopArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;

			case ShopItem.ShopItemStyle.DETAILS:
				article = OmgMain.BoostersFactory.GetShopDetailsArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;

			default:
				article = OmgMain.BoostersFactory.GetShopPackArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;
		}

		int quantity = (int) booster.BoosterCount;
		article.Init(boosterId, m_longQuantities, quantity);
		if (m_sortingOrder != Int32.MinValue)
		{
			article.OverrideAnimSortingOrder(m_sortingOrder); 
		}
		article.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
	}

	private void UpdateDetails()
	{
		if (m_article == null)
		{
			return;
		}

		Dictionary<BoosterId, int> boosterItemList = new Dictionary<BoosterId, int>();
		foreach (BoosterItem bI in m_article.BoostersList)
		{
			BoosterId boosterId = new BoosterId(bI.BoosterType);
			int quantity = (int)bI.BoosterCount;
			// Counts are per item and multiplied by the chosen quantity, so 3 boosters of a type
			// with quantity 2 show 6. A repeated booster type overwrites the earlier entry.
			boosterItemList[boosterId] = quantity * m_quantity;
		}

		m_boosterDetails.SetInfo(boosterItemList);
	}

	private void InitToken(WheelTokenItem token)
	{
		if (!m_tokenPrefab)
		{
			return;
		}

		WheelTokenSubArticle wta = Instantiate(m_tokenPrefab).GetComponent<WheelTokenSubArticle>();
		
		// m_longQuantities selects the token's long description, which puts the token name before
		// the count.
		wta.Init((int)token.Quantity, m_longQuantities);
		wta.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
	}

	private void AddSeparator()
	{
		if (!m_separatorPrefab)
		{
			return;
		}

		if (m_first)
		{
			m_first = false;
		}
		else
		{
			GameObject separator = Instantiate(m_separatorPrefab);
			separator.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
		}
	}
}
