/*
 * Detail panel for one preset deck: god name, card count, copies per card, difficulty stars,
 * purchase status and a god illustration tinted in the deck colour. setInfo fills the text and
 * card list at once and starts a coroutine on GameSingleton for the illustration. IsLoadingAssets
 * reports whether that coroutine is still running. The buy button switches the panel to its
 * purchased look, plays an effect and hands the deck to OnBuyClick.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class DeckPrecoInfos : MonoBehaviour, IAssetBundleLoaderUI
{
	[SerializeField]
	private Text m_godNameText;

	[SerializeField]
	private Text m_backgroundText;

	[SerializeField]
	private Text m_strongPointText;

	[SerializeField]
	private Text m_nbCardText;

	[SerializeField]
	private Image[] m_enableStars;

	[SerializeField]
	private Image[] m_disableStars;

	[SerializeField]
	private Button m_buyButton;

	[SerializeField]
	private GameObject m_buyButtonFXPrefab;

	[SerializeField]
	private Text m_buyButtonText;

	[SerializeField]
	private GameObject m_purchasedObject;

	[SerializeField]
	private Text m_purchasedText;

	[SerializeField]
	[Header("CardList")]
	private CardListScrollable m_cardListScrollable;

	[SerializeField]
	[Header("God iLLU")]
	private Image m_godIlluImage;

	[SerializeField]
	private Image[] m_godToColorImage;

	public Action<Deck> OnBuyClick;

	private Deck m_deck;

	private Coroutine m_setInfoCoroutine;

	public void setInfo(Deck deck)
	{
		// Passing the same deck instance again leaves the panel untouched, including any load
		// still running.
		if (deck == m_deck)
		{
			return;
		}
		m_godNameText.text = "-" + i18n.DisplayedFullNameText(deck.God).ToUpper() + "-";
		m_nbCardText.text = GameSingleton.GetText(i18nTextKey.DECK_NB_CARDS, deck.CardGuids.Count);
		// Turns the card guids into card assets, orders them with
		// CardCollectionFiltering.Ordering, then counts copies per card id. For example, guids for
		// cards A, A, B give {A: 2, B: 1}.
		Dictionary<TradingCardId, int> cardCounts = CardCollectionFiltering.Ordering(from c in deck.CardGuids
		                                 select GameSingleton.Instance.GetTradingCard(c)).GroupBy((TradingCardAsset c) => c.Data.Id).ToDictionary((IGrouping<TradingCardId, TradingCardAsset> g) => g.Key, (IGrouping<TradingCardId, TradingCardAsset> g) => g.Count());
		m_cardListScrollable.setCards(cardCounts);
		if (OmgMain.PlayerProfile.IsPrecoDeckUnlocked(deck.God))
		{
			m_purchasedObject.gameObject.SetActive(value: true);
			if (m_deck != deck)
			{
				m_purchasedText.text = GameSingleton.GetText(i18nTextKey.DECK_STILL_PURCHASED);
			}
			m_buyButton.gameObject.SetActive(value: false);
			m_buyButton.interactable = false;
		}
		int deckPresetDifficulty = OmgMain.DeckConfiguration.getDeckPresetDifficulty(deck.God);
		// With difficulty 3 and five stars, enabled stars 0 to 2 and disabled stars 3 and 4 are
		// shown. m_disableStars needs at least as many entries as m_enableStars.
		for (int i = 0; i < m_enableStars.Length; i++)
		{
			m_enableStars[i].gameObject.SetActive(i < deckPresetDifficulty);
			m_disableStars[i].gameObject.SetActive(i >= deckPresetDifficulty);
		}
		if (m_setInfoCoroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
		}
		// Runs on GameSingleton. The next setInfo and OnDestroy both stop it.
		m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setInfoCoroutine(deck.God));
		// Assigned last, so the equality check at the top compares against the deck shown before.
		m_deck = deck;
	}

	private IEnumerator setInfoCoroutine(com.pelnerix.omg.data.God god)
	{
		// Yielding the load enumerator runs it as a nested coroutine, so the tint below waits
		// until the sprite has been set.
		yield return GameSingleton.Instance.GodUIAssetDictionnary.Load(god, GodCommonUIAssetType.GodSelection, delegate(Sprite result)
		{
			m_godIlluImage.sprite = result;
		});
		GodDataUI godData = GameSingleton.Instance.GodUIAssetDictionnary[god];
		Image[] godToColorImage = m_godToColorImage;
		foreach (Image colorImage in godToColorImage)
		{
			colorImage.WithRGB(godData.DeckColor);
		}
		// Cleared only after the tint, so IsLoadingAssets stays true for both steps.
		m_setInfoCoroutine = null;
	}

	public bool IsLoadingAssets()
	{
		return m_setInfoCoroutine != null;
	}

	private void Start()
	{
		m_buyButton.onClick.AddListener(delegate
		{
			m_purchasedText.text = GameSingleton.GetText(i18nTextKey.DECK_THANX_PURCHASE);
			m_purchasedObject.gameObject.SetActive(value: true);
			m_buyButton.gameObject.SetActive(value: false);
			m_buyButton.interactable = false;
			GameObject gameObject = UnityEngine.Object.Instantiate(m_buyButtonFXPrefab);
			gameObject.transform.SetParent(base.transform, worldPositionStays: false);
			// Set after parenting, so the effect appears over the button's world position.
			gameObject.transform.position = m_buyButton.transform.position;
			// Receives the deck shown at the moment of the click.
			OnBuyClick.SafeInvoke(m_deck);
		});
	}

	private void OnDestroy()
	{
		if (m_setInfoCoroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
		}
	}
}
