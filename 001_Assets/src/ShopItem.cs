/*
 * Shows one selectable shop entry. Init clears its container and fills it with a tile per booster
 * and, when a token prefab is set, a tile per wheel token, with separators between tiles as in
 * ShopDetails. It also sets the title, description and price texts for whichever of those fields
 * are assigned. OnSelected is raised only when the toggle reports a change to on.
 */
using System;
using System.Globalization;
using static Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;

public class ShopItem : MonoBehaviour
{
	[SerializeField]
	private ToggleAnimated button;

	public event Action OnSelected;

	[SerializeField]
	private Text title;
	[SerializeField]
	private Text description;
	[SerializeField]
	private Text price;
	[SerializeField]
	private GameObject m_container;
	[SerializeField]
	private GameObject m_tokenPrefab;
	[SerializeField]
	private GameObject m_separatorPrefab;

	/// <summary>
	/// Chooses the booster prefab in InitBoosterAction; every style except PACK also asks tiles for
	/// the long quantity text.
	/// </summary>
	public enum ShopItemStyle
	{
		FULL_SIZE,
		PACK,
		DETAILS
	}

	[SerializeField]
	private ShopItemStyle m_style;

	private bool m_first = true;

	private void Awake()
	{
		if (button)
		{
			button.OnToggleReallyChanged.AddListener(isOn =>
			{
				if (isOn)
				{
					OnSelected.SafeInvoke();
				}
			});
		}
	}

	public void Select()
	{
		if (button)
		{
			button.isOn = true;
		}
	}

	public void Init(Item article)
	{
		// Unlike ShopDetails, this keeps no child. Destroy is deferred to the end of the frame, so
		// the old tiles are gone by the next frame, not at once.
		foreach (Transform child in m_container.transform)
		{
			Destroy(child.gameObject);
		}

		m_first = true;

		foreach (BoosterItem bI in article.BoostersList)
		{
			AddSeparator();
			InitBooster(bI);
		}

		if (m_tokenPrefab)
		{
			foreach (WheelTokenItem wI in article.WheelTokenList)
			{
				AddSeparator();
				InitToken(wI);
			}
		}

		if (title)
			title.text = article.DisplayedTitle();

		if (description)
			description.text = article.DisplayedDescription();
		
		if (price)
			price.text = article.Price.ToString(CultureInfo.InvariantCulture);

	}

	public void InitBooster(BoosterItem booster)
	{
		InitBoosterAction(booster);
	}

	private void InitBoosterAction(BoosterItem booster)
	{
		com.pelnerix.omg.data.BoosterId boosterId = new com.pelnerix.omg.data.BoosterId(booster.BoosterType);
		BoosterSubArticle article;
		switch (m_style)
		{
			case ShopItemStyle.FULL_SIZE:
				article = OmgMain.BoostersFactory.GetShopArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;

			case ShopItemStyle.DETAILS:
				article = OmgMain.BoostersFactory.GetShopDetailsArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;

			default:
				article = OmgMain.BoostersFactory.GetShopPackArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;
		}

		// The second argument is true for every style but PACK and selects the long quantity text.
		article.Init(boosterId, m_style != ShopItemStyle.PACK, (int)booster.BoosterCount);
		article.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
	}

	public void InitToken(Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem token)
	{
		if (!m_tokenPrefab)
		{
			return;
		}

		WheelTokenSubArticle wta = Instantiate(m_tokenPrefab).GetComponent<WheelTokenSubArticle>();
		
		wta.Init((int)token.Quantity, m_style != ShopItemStyle.PACK);
		wta.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
	}

	/// <summary>
	/// The first call only clears m_first, so separators go only between tiles; with no separator
	/// prefab nothing changes, m_first included.
	/// </summary>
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
			GameObject separator = GameObject.Instantiate(m_separatorPrefab);
			separator.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
		}
	}
}
