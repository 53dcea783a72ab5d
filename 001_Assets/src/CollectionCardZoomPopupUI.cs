/*
 * Shows a zoomed view of one collection card, with craft and recycle actions and, for evolutive
 * cards, their level and experience progress. setInfo fills the popup by taking card views from a
 * pool, starting an async preview load and then refreshing the card count, the buttons and the
 * evolutive section. Callers push later changes through UpdateCardCount, UpdateKamas,
 * UpdateFragments and OnXpModifications, which re-run the same refresh methods. Button clicks are
 * raised as events for outside code to act on, and navigating to a related card closes this popup
 * first and raises the event only after the close completes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.UI.Common;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TypesExtensions = Pelnerix.Framework.Helpers.Extensions.TypesExtensions;
using com.pelnerix.omg.bundle;

// -------------------------
// OMG/UI
// -------------------------

public class CollectionCardZoomPopupUI : AnimatedMenu
{
	[SerializeField] protected Transform m_cardFXDummy;
	/// <summary>
	/// Anchor points for the stacked card copies; setInfo creates one card view per entry, so the
	/// array length caps how many copies can be shown.
	/// </summary>
	[SerializeField] private Transform[] m_cardDummies;
	[SerializeField] private GameObject m_descriptionBox;

	[SerializeField] private GameObject m_pvBox;

	[SerializeField] private GameObject m_paBox;
	[SerializeField] private GameObject m_pmBox;
	[SerializeField] private GameObject m_atkBox;

	[SerializeField] protected Text m_costRecyclableText;

	[SerializeField] protected Text m_costCraftText;
	[SerializeField] protected Text m_cardCountText;

	[SerializeField] private Button m_closeButton;

	[SerializeField] private Image m_closeBackground;

	[Header("MaxedCard")]
	[SerializeField]
	protected GameObject m_basicPreviewContainer;

	[SerializeField] protected GameObject m_maxedPreviewContainer;
	[SerializeField] protected GameObject m_maxedCardFx;
	[SerializeField] protected GameObject m_basicProgressBarContainer;
	[SerializeField] protected GameObject m_maxedProgressBarContainer;
	[SerializeField] protected Image m_maxedEvolutiveCardProgressBar;
	/// <summary>
	/// Progress bar currently being sized: MaxOutCard switches it between the basic and the maxed
	/// bar, and UpdateEvolutiveCard resizes whichever one it holds.
	/// </summary>
	private Image m_progressBarImage;

	[Header("creature")]
	[SerializeField]
	protected UISpriteRenderer m_creaturePreview;

	[SerializeField] protected GameObject m_creaturePreviewObject;

	[Header("spell")]
	[SerializeField]
	protected GameObject m_spellPreviewObject;

	[SerializeField] protected Image m_spellImage;
	[SerializeField] protected Image m_spellFx;

	[Header("Recycle Button")]
	[SerializeField]
	protected GameObject m_recycleInfoDummy;

	[SerializeField] protected Text m_infoRecycleText;
	[SerializeField] protected GameObject m_recycleButtonDummy;
	[SerializeField] protected Button m_recyclableButton;
	[SerializeField] protected GameObject m_separator;

	[Header("Craft Button")]
	[SerializeField]
	protected GameObject m_craftButtonDummy;

	[SerializeField] protected GameObject m_craftInfoDummy;
	[SerializeField] protected Text m_infoCraftText;
	[SerializeField] protected Button m_craftButton;

	[Header("Level Up Button")]
	[SerializeField]
	protected GameObject m_xpGainButtonDummy;

	[SerializeField] protected Button m_xpGainButton;
	[SerializeField] protected Text m_xpMaxLevelText;
	[SerializeField] protected GameObject m_xpRegularLevel;
	[SerializeField] protected Text m_xpGainText;
	[SerializeField] protected Text m_xpCostText;

	[Header("Show Source Button")]
	[SerializeField]
	protected GameObject m_showSourceButtonDummy;

	[SerializeField] protected Button m_showSourceButton;

	[Header("Evolutive Card")]
	[SerializeField]
	protected GameObject m_evolutiveCardContainer;

	[SerializeField] protected Text m_evolutiveCardLevel;
	[SerializeField] protected Image m_evolutiveCardProgressBar;
	[SerializeField] protected Text m_evolutiveCardProgressText;
	[SerializeField] protected Button m_evolutiveCardDetailsButton;

	[SerializeField]
	private GameObject m_evolutiveCardSubCardInfoContainer;

	[SerializeField] private Text m_evolutiveCardSubCardInfoText;

	[Header("Offering Sheet")]
	[SerializeField]
	protected GameObject m_offeringCardContainer;

	[SerializeField] private Text m_offeringSourceInfoText;

	[Header("fx")]
	[SerializeField]
	private GameObject m_fxCraft;

	[SerializeField] private GameObject m_fxRecycle;
	[SerializeField] private GameObject m_fxBuyXp;

	[SerializeField] private Material m_cardCraftMaterial;
	[SerializeField] private Material m_cardCraftTextMaterial;
	[SerializeField] private Material m_cardUnavailableMaterial;

	/// <summary>
	/// Views borrowed from m_cardViewPool, in the same order as m_cardDummies; Clean hands them
	/// back, so they must not be kept after Clean runs.
	/// </summary>
	protected readonly List<CardView> m_cardViews = new List<CardView>();
	private CardCapacitiesTooltipUI m_cardCapabilities;
	
	protected CardViewPool m_cardViewPool;
	
	private TradingCardAsset m_tradingCard;
	private uint m_currentKamas;
	private int m_cardCount;
	/// <summary>
	/// Set when a craft or recycle is confirmed and cleared only by UpdateFragments; while set,
	/// both the craft and recycle buttons stay non-interactable so the same request cannot be sent
	/// twice.
	/// </summary>
	private bool m_waitingForServerResponse;
	/// <summary>
	/// Full width of the basic progress bar, read once in Awake; it is the 100% width used by
	/// UpdateEvolutiveCard.
	/// </summary>
	private int m_progressBarImageTotalWidth;
	/// <summary>
	/// At most one effect exists at a time; every path that spawns a new one destroys this one
	/// first, and Clean destroys it too.
	/// </summary>
	private GameObject m_currentFx;
	private bool m_canLevelUpCard;
	private bool m_lockLevelUpCard;
	/// <summary>
	/// Held between a click and the end of the close animation, because the event that uses it is
	/// raised only when OnCloseComplete fires.
	/// </summary>
	private EvolutiveCardId m_nextEvolutiveCardId;
	private TradingCardId m_nextTradingCardId;

	public event Action<TradingCard> OnCraftClick;

	public event Action<TradingCard> OnRecycleClick;

	public event Action<TradingCardId> OnCardClick;

	public event Action<EvolutiveCardId> OnEvolutiveCardClick;

	public event Action<EvolutiveCardId> OnEvolutiveCardBuyXpClick;

	public event Action<bool> onCloseUI;

	public Button CraftButton
	{
		get
		{ 
			return m_craftButton;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		m_cardViewPool = new CardViewPool("CardZoom cardView pool");

		// Moving the pivot to the left-middle (0, 0.5) makes later sizeDelta width changes grow
		// the bar rightward from a fixed left edge instead of from its centre.
		if (m_evolutiveCardProgressBar)
		{
			RectTransform barRectTransform = m_evolutiveCardProgressBar.GetComponent<RectTransform>();
			barRectTransform.pivot = Vector2.up * 0.5f;
			m_progressBarImageTotalWidth = (int) barRectTransform.rect.width;
		}

		m_closeButton.onClick.AddListener(() => CloseUI(false));
		// Clicking the dimmed background closes the popup just like the close button.
		m_closeBackground.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, e => CloseUI(false));

		AddEventListener(m_descriptionBox, OnCardEnter);
		AddEventListener(m_paBox, OnPAEnter);
		AddEventListener(m_pvBox, OnLifeEnter);
		AddEventListener(m_pmBox, OnPMEnter);
		AddEventListener(m_atkBox, OnAtkEnter);

		EventListener eventListener = m_craftButton.gameObject.AddComponent<EventListener>();
		// The craft tooltip only appears when UpdateButtonStates has left a reason in
		// m_infoCraftText; an empty text means there is nothing to explain.
		eventListener.onPointerEnter += data =>
		{
			if (!string.IsNullOrEmpty(m_infoCraftText.text))
			{
				m_craftInfoDummy.SetActive(true);
			}
		};
		eventListener.onPointerExit += data => m_craftInfoDummy.SetActive(false);

		EventListener recycleEventListener = m_recyclableButton.gameObject.AddComponent<EventListener>();
		recycleEventListener.onPointerEnter += data =>
		{
			if (!string.IsNullOrEmpty(m_infoRecycleText.text))
			{
				m_recycleInfoDummy.SetActive(true);
			}
		};
		recycleEventListener.onPointerExit += data => m_recycleInfoDummy.SetActive(false);

		// Both info tooltips start hidden and are only shown by the hover handlers.
		m_recycleInfoDummy.SetActive(false);
		m_craftInfoDummy.SetActive(false);
	}

	/// <summary>
	/// Each stat box shares OnCardExit as its exit handler, so leaving any box closes the one
	/// shared tooltip.
	/// </summary>
	private void AddEventListener(GameObject obj, Action<PointerEventData> OnEnter)
	{
		EventListener eventListener = obj.gameObject.AddComponent<EventListener>();
		eventListener.onPointerEnter += OnEnter;
		eventListener.onPointerExit += OnCardExit;
	}

	/// <summary>
	/// Button clicks are wired here rather than in Awake; the close button and the background were
	/// already wired in Awake.
	/// </summary>
	protected void Start()
	{
		m_craftButton.onClick.AddListener(delegate { onCardBuy(); });
		m_recyclableButton.onClick.AddListener(delegate { onCardSell(); });
		m_showSourceButton.onClick.AddListener(delegate { onShowSourceClick(); });
		m_evolutiveCardDetailsButton.onClick.AddListener(delegate { onShowEvolutiveCardDetails(); });
		m_xpGainButton.onClick.AddListener(delegate { onEvolutiveCardBuyXp(); });
	}

	public void OnXpModifications()
	{
		UpdateEvolutiveCard();
	}

	/// <summary>
	/// Write-only; each set re-evaluates the level-up button together with LockLevelUpCard, so
	/// either flag alone can disable it.
	/// </summary>
	public bool CanLevelUpCard
	{
		set
		{
			m_canLevelUpCard = value;
			UpdateLevelUpButonState();
		}
	}

	public bool LockLevelUpCard
	{
		set
		{
			m_lockLevelUpCard = value;
			UpdateLevelUpButonState();
		}
	}

	/// <summary>
	/// The button is enabled only when leveling is allowed and not locked; for example can=true
	/// with lock=true gives a disabled button.
	/// </summary>
	private void UpdateLevelUpButonState()
	{
		m_xpGainButton.interactable = !m_lockLevelUpCard && m_canLevelUpCard;
	}

	/// <summary>
	/// Closes this popup and shows the evolutive card only after the close animation ends; the
	/// handler removes itself, so it runs once per click.
	/// </summary>
	private void onShowEvolutiveCardDetails()
	{
		EvolutiveCardAsset evolutiveCardAsset = GetEvolutiveCardAsset();
		m_nextEvolutiveCardId = evolutiveCardAsset.Data.Id;

		OnCloseComplete += ShowNextEvolutiveCard;
		CloseUI(true);
	}

	private void ShowNextEvolutiveCard()
	{
		// Clean runs again here after CloseUI has already cleaned; with no views left and the
		// effect destroyed, the second call just iterates an empty list.
		Clean();
		OnCloseComplete -= ShowNextEvolutiveCard;

		OnEvolutiveCardClick.SafeInvoke(m_nextEvolutiveCardId);
	}

	/// <summary>
	/// Opens the source card, taken from the trading card linked to the first entry of the
	/// evolutive card's level list.
	/// </summary>
	private void onShowSourceClick()
	{
		EvolutiveCardAsset evolutiveCardAsset = GetEvolutiveCardAsset();
		EvolutiveCardLevelData tradingCardFragmentManifest = evolutiveCardAsset.Data.Levels[0];
		m_nextTradingCardId = tradingCardFragmentManifest.RelatedTradingCardId;

		OnCloseComplete += ShowNextSource;
		CloseUI(true);
	}

	/// <summary>
	/// First looks the card up in the map of trading cards that only exist as evolutive level-ups;
	/// when that gives no asset, falls back to the evolutive card built from this trading card. Can
	/// return null, which UpdateEvolutiveCard checks for.
	/// </summary>
	private EvolutiveCardAsset GetEvolutiveCardAsset()
	{
		EvolutiveCardId evolutiveCardId =
			GameSingleton.Instance.EvolutiveCardLevelUpOnlyTradingCards.GetIfExists(m_tradingCard.Id);
		EvolutiveCardAsset evolutiveCardAsset = GameSingleton.Instance.GetEvolutiveCard(evolutiveCardId);
		if (evolutiveCardAsset == null)
		{
			evolutiveCardAsset = GameSingleton.Instance.GetEvolutiveCardByTradingCard(m_tradingCard.Id);
		}
		return evolutiveCardAsset;
	}

	private void ShowNextSource()
	{
		Clean();
		OnCloseComplete -= ShowNextSource;

		OnCardClick.SafeInvoke(m_nextTradingCardId);
	}

	private IEnumerator Reopen()
	{
		yield return null;
		Open();
	}

	/// <summary>
	/// Asks for confirmation first; only on yes is the craft event raised, the effect played and
	/// the buttons locked until UpdateFragments reports the server answer.
	/// </summary>
	private void onCardBuy()
	{
		PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.UI_CRAFT_BUY), GameSingleton.GetText(i18nTextKey.UI_SURE), string.Empty, GameSingleton.GetText(i18nTextKey.UI_YES), GameSingleton.GetText(i18nTextKey.UI_NO));
		popup.setOnYesAction(delegate
		{
			OnCraftClick.SafeInvoke(m_tradingCard.Data);

			GameSingleton.Instance.StartCoroutine(InstantiateCardFX(m_fxCraft));

			m_waitingForServerResponse = true;
			UpdateButtonStates();

			popup.Close();
		});
		popup.setOnNoAction(delegate { popup.Close(); });
	}

	/// <summary>
	/// Same confirmation flow as crafting, except the buttons are locked before the recycle event
	/// is raised.
	/// </summary>
	private void onCardSell()
	{
		PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.UI_CRAFT_SELL), GameSingleton.GetText(i18nTextKey.UI_SURE), string.Empty, GameSingleton.GetText(i18nTextKey.UI_YES), GameSingleton.GetText(i18nTextKey.UI_NO));
		popup.setOnYesAction(delegate
		{
			m_waitingForServerResponse = true;
			UpdateButtonStates();
			OnRecycleClick.SafeInvoke(m_tradingCard.Data);

			GameSingleton.Instance.StartCoroutine(InstantiateCardFX(m_fxRecycle));
			popup.Close();
		});
		popup.setOnNoAction(delegate { popup.Close(); });
	}

	/// <summary>
	/// Raises the buy-experience event without a confirmation popup and plays the effect on the
	/// button itself; the scale of 100 is applied after parenting so it is in the button's local
	/// space.
	/// </summary>
	private void onEvolutiveCardBuyXp()
	{
		EvolutiveCardAsset evolutiveCardAsset = GetEvolutiveCardAsset();
		OnEvolutiveCardBuyXpClick.SafeInvoke(evolutiveCardAsset.Data.Id);

		if (m_currentFx != null)
		{
			DestroyImmediate(m_currentFx);
		}

		m_currentFx =
			Instantiate(m_fxBuyXp, m_xpGainButton.transform.position, m_xpGainButton.transform.rotation) as GameObject;
		m_currentFx.transform.SetParent(m_xpGainButton.transform);
		m_currentFx.transform.localScale = new Vector3(100, 100, 100);
	}

	/// <summary>
	/// Releases the pooled views and the lazily created tooltip, which are not children of this
	/// popup and would otherwise outlive it.
	/// </summary>
	protected void OnDestroy()
	{
		if (m_cardViewPool != null)
		{
			m_cardViewPool.destroy();
			m_cardViewPool = null;
		}
		if (m_cardCapabilities != null)
		{
			Destroy(m_cardCapabilities.gameObject);
			m_cardCapabilities = null;
		}
	}

	/// <summary>
	/// Entry point for showing a card: any views from a previous card are returned to the pool
	/// first, then one view per dummy is filled with this card.
	/// </summary>
	public void setInfo(TradingCardAsset tradingCard, int count)
	{
		Clean();

		m_tradingCard = tradingCard;
		m_cardCount = count;

		// Presizing avoids list growth while adding exactly one view per dummy.
		m_cardViews.Capacity = m_cardDummies.Length;
		for (int i = 0; i < m_cardDummies.Length; i++)
		{
			bool newObject;
			m_cardViews.Add(m_cardViewPool.getFreeItem(m_tradingCard.CardType, out newObject));
			m_cardViews[i].gameObject.SetActive(true);
			m_cardViews[i].transform.SetParent(m_cardDummies[i], Vector3.zero, Vector3.one);
			// Each view gets a fresh instance with id 0, since these views only display the card.
			m_cardViews[i].SetCardInstance(new CardInstance(0, m_tradingCard));
			m_cardViews[i].EnableCollider(false);
		}

		// The preview loads over several frames on the game singleton's coroutine runner, so it
		// continues even if this object is inactive.
		GameSingleton.Instance.StartCoroutine(SetPreview(m_tradingCard));

		ApplyCardCount();

		CardRarity rarity = m_tradingCard.CardData.Rarity;

		// Prices depend only on rarity; the craft cost is shown with a minus sign and the recycle
		// gain with a plus sign.
		int costCraft = OmgMain.DeckConfiguration.GetBuyingPrice(rarity, false);
		int costRecyclable = OmgMain.DeckConfiguration.GetSellingPrice(rarity, false);

		m_costRecyclableText.text = "+" + costRecyclable.ToString(CultureInfo.InvariantCulture);
		m_costCraftText.text = "-" + costCraft.ToString(CultureInfo.InvariantCulture);

		CardDisplayType cardDisplayType = m_tradingCard.DisplayType();
		switch (cardDisplayType)
		{
			case CardDisplayType.Regular:
				m_craftButtonDummy.SetActive(true);
				m_recycleButtonDummy.SetActive(true);
				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(false);
				m_xpGainButtonDummy.SetActive(false);
				m_showSourceButtonDummy.SetActive(false);
				m_evolutiveCardContainer.SetActive(false);
				m_separator.SetActive(true);
				break;
			// This case leaves the craft and experience button dummies untouched;
			// UpdateButtonStates, called after the switch, chooses which one to show from the
			// craft availability.
			case CardDisplayType.InfiniteLvl1:
				m_recycleButtonDummy.SetActive(true);
				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(false);
				m_showSourceButtonDummy.SetActive(false);
				m_evolutiveCardContainer.SetActive(true);
				m_separator.SetActive(true);
				break;
			// The experience and source buttons are not set here either; UpdateButtonStates picks
			// one of them for this display type.
			case CardDisplayType.InfiniteLvl23:
				m_craftButtonDummy.SetActive(false);
				m_recycleButtonDummy.SetActive(false);
				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(true);
				m_evolutiveCardContainer.SetActive(true);
				m_separator.SetActive(true);
				break;
			case CardDisplayType.OfferingReward:
				m_craftButtonDummy.SetActive(false);
				m_recycleButtonDummy.SetActive(false);
				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(true);
				m_xpGainButtonDummy.SetActive(false);
				m_showSourceButtonDummy.SetActive(true);
				m_evolutiveCardContainer.SetActive(false);
				m_separator.SetActive(true);
				break;
			case CardDisplayType.OfferingEliacubeReward:
				m_craftButtonDummy.SetActive(false);
				m_recycleButtonDummy.SetActive(false);
				m_offeringCardContainer.SetActive(true);
				m_evolutiveCardSubCardInfoContainer.SetActive(false);
				m_xpGainButtonDummy.SetActive(false);
				m_showSourceButtonDummy.SetActive(false);
				m_evolutiveCardContainer.SetActive(false);
				m_separator.SetActive(false);
				break;
		}

		// Buttons are refreshed before the evolutive section; UpdateEvolutiveCard may then
		// override m_infoCraftText and the level-up flag when the card is at max level.
		UpdateButtonStates();
		UpdateEvolutiveCard();
	}

	public void UpdateKamas()
	{
		UpdateButtonStates();
	}

	/// <summary>
	/// Called when the server answers a craft or recycle, so it ends the wait that locked both
	/// buttons.
	/// </summary>
	public void UpdateFragments()
	{
		m_waitingForServerResponse = false;
		UpdateButtonStates();
	}

	/// <summary>
	/// Swaps the whole popup between the regular and the maxed look and also decides which progress
	/// bar UpdateEvolutiveCard will size, so it must be set before that sizing runs.
	/// </summary>
	private bool MaxOutCard
	{
		set
		{
			m_maxedCardFx.SetActive(value);
			m_maxedPreviewContainer.SetActive(value);
			m_basicPreviewContainer.SetActive(!value);
			m_progressBarImage = value ? m_maxedEvolutiveCardProgressBar : m_evolutiveCardProgressBar;
			m_basicProgressBarContainer.SetActive(!value);
			m_maxedProgressBarContainer.SetActive(value);
		}
	}

	/// <summary>
	/// Hides the evolutive section and resets the maxed look on each early exit: when no evolutive
	/// asset is found, when this trading card is not itself an evolutive card, or when neither the
	/// evolutive card nor a copy of this card is owned.
	/// </summary>
	public void UpdateEvolutiveCard()
	{
		if (m_tradingCard == null)
		{
			return;
		}

		EvolutiveCardAsset evolutiveCardAsset = GetEvolutiveCardAsset();
		if (evolutiveCardAsset == null)
		{
			m_evolutiveCardContainer.SetActive(false);
			MaxOutCard = false;
			return;
		}
		// The sub-card text is written before the visibility checks, so it is filled even when the
		// section ends up hidden.
		switch (m_tradingCard.CanBeCrafted())
		{
			case CraftAvailability.AlreadyMaxedOut:
				string name = i18n.DisplayedName(evolutiveCardAsset);
				m_evolutiveCardSubCardInfoText.text =
					GameSingleton.GetText(i18nTextKey.UI_CRAFT_SHOW_SOURCE_EXPLAINATION_DONE, name);
				break;
			case CraftAvailability.OnlyAvailableThroughEvolutiveCards:
			default:
				string name2 = i18n.DisplayedName(evolutiveCardAsset);
				m_evolutiveCardSubCardInfoText.text =
					GameSingleton.GetText(i18nTextKey.UI_CRAFT_SHOW_SOURCE_EXPLAINATION, name2);
				break;
		}

		// Evolutive card: no infinite level
		if (GameSingleton.Instance.GetEvolutiveCardByTradingCard(m_tradingCard.Id) == null)
		{
			m_evolutiveCardContainer.SetActive(false);
			MaxOutCard = false;
			return;
		}
		// A missing profile entry means the evolutive card is not owned yet; below it counts as
		// zero experience.
		EvolutiveCard evolutiveCardInProfile = OmgMain.PlayerProfile.GetEvolutiveCard(evolutiveCardAsset.Data.Id);
		// Evolutive card: Hidden if you don't own the card and the sub card is not owned either
		if (evolutiveCardInProfile == null && m_cardCount == 0)
		{
			m_evolutiveCardContainer.SetActive(false);
			MaxOutCard = false;
			return;
		}
		// Evolutive card: max level
		if ((evolutiveCardInProfile != null) && evolutiveCardInProfile.IsMaxLevel())
		{
			CanLevelUpCard = false;
			m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_ALREADY_AT_MAX_LEVEL);
			MaxOutCard = true;
		}
		else
		{
			MaxOutCard = false;
		}
		// otherwise Evolutive card: visible!
		m_evolutiveCardContainer.SetActive(true);
		m_evolutiveCardLevel.text = string.Empty;
		m_evolutiveCardProgressText.text = string.Empty;
		float progress = 0f;
		// Level and progress are both derived from total experience, not from a stored level.
		int totalXp = evolutiveCardInProfile == null ? 0 : evolutiveCardInProfile.m_xp;
		int currentLevel = EvolutiveCardsHelper.GetLevelAtXp(totalXp);
		int nextLevel = -1;
		// Level 8 is treated as the top here; below it, progress is the share of the current
		// level's range already earned, e.g. 100 at the current level, 250 at the next and 175
		// total gives (175-100)/150 = 0.5.
		if (currentLevel < 8)
		{
			nextLevel = currentLevel + 1;
			int xpForCurrentLevel = EvolutiveCardsHelper.GetXpForLevel(currentLevel);
			int xpForNextLevel = EvolutiveCardsHelper.GetXpForLevel(nextLevel);
			progress = (totalXp - xpForCurrentLevel) / (float) (xpForNextLevel - xpForCurrentLevel);
			m_evolutiveCardProgressText.text = nextLevel >= 0
				? totalXp.ToString(CultureInfo.InvariantCulture) + "/" + EvolutiveCardsHelper.GetXpForLevel(nextLevel)
				: string.Empty;

			m_xpRegularLevel.SetActive(true);
			m_xpMaxLevelText.gameObject.SetActive(false);
		}
		else
		{
			m_xpRegularLevel.SetActive(false);
			m_xpMaxLevelText.gameObject.SetActive(true);
			m_xpMaxLevelText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_ALREADY_AT_MAX_LEVEL);
			m_evolutiveCardProgressText.text = GameSingleton.GetText(i18nTextKey.UI_EVOLUTIVE_CARD_LEVEL_MAX);
			progress = 1;
		}
		// The displayed level is one-based, so internal level 0 shows as level 1.
		m_evolutiveCardLevel.text =
			GameSingleton.GetText(i18nTextKey.UI_CRAFT_EVOLUTIVE_CARD_LEVEL, i18n.DisplayedName(evolutiveCardAsset),
				currentLevel + 1);
		// The bar keeps its sprite borders at full size and scales only the middle; e.g. total
		// width 300, left and right borders 10 each, progress 0.5 gives (300-20)*0.5+20 = 160.
		if (m_progressBarImage)
		{
			Vector4 border = m_progressBarImage.sprite.border;
			float imageBorderWidth = border.w + border.x;

			float width = (m_progressBarImageTotalWidth - imageBorderWidth) * progress + imageBorderWidth;
			RectTransform rectTransform = m_progressBarImage.GetComponent<RectTransform>();
			rectTransform.sizeDelta = new Vector2(width, rectTransform.sizeDelta.y);
			// An empty bar is hidden rather than drawn at border width.
			m_progressBarImage.gameObject.SetActive(!Mathf.Approximately(progress, 0f));
		}
	}

	/// <summary>
	/// Recomputes button visibility, interactability and the tooltip texts from the card's current
	/// craft and recycle availability; it returns early when no card has been set.
	/// </summary>
	public void UpdateButtonStates()
	{
		if (m_tradingCard == null)
		{
			return;
		}

		CardDisplayType displayType = m_tradingCard.DisplayType();
		CraftAvailability canBeCrafted = m_tradingCard.CanBeCrafted();
		RecycleAvailability canBeRecycled = m_tradingCard.CanBeRecycled();
		if (displayType == CardDisplayType.InfiniteLvl1)
		{
			// Crafting is offered while the card can be crafted or is only short on resources;
			// otherwise the experience button takes its place.
			bool mtxXpOrMoreXp = canBeCrafted == CraftAvailability.Ok ||
			                     canBeCrafted == CraftAvailability.NotEnoughResources;
			m_craftButtonDummy.SetActive(mtxXpOrMoreXp);
			m_xpGainButtonDummy.SetActive(!mtxXpOrMoreXp);
		}
		else if (displayType == CardDisplayType.InfiniteLvl23)
		{
			bool showSource = canBeCrafted == CraftAvailability.OnlyAvailableThroughEvolutiveCards;
			m_xpGainButtonDummy.SetActive(!showSource);
			m_showSourceButtonDummy.SetActive(showSource);
		}
		else if (displayType == CardDisplayType.OfferingEliacubeReward)
		{
			// The sheet id is turned into a localisation key by string concatenation to name the
			// offering sheet that unlocks this card.
			OfferingSheetId sheetId = OmgMain.OfferingsManager.UnlockedCardsPerSheet.GetIfExists(m_tradingCard.Id);

			string sheetName = GameSingleton.GetText("OFFERING_SHEET_NAME_" + sheetId);
			switch (canBeCrafted)
			{
				case CraftAvailability.AlreadyMaxedOut:
					m_offeringSourceInfoText.text = GameSingleton.GetText(
						i18nTextKey.UI_CARD_ONLY_AVAILABLE_THROUGH_OFFERING_SHEET_COMPLETION_DONE, sheetName);
					break;
				case CraftAvailability.OnlyAvailableThroughOfferingPageCompletion:
				default:
					m_offeringSourceInfoText.text =
						GameSingleton.GetText(i18nTextKey.UI_CARD_ONLY_AVAILABLE_THROUGH_OFFERING_SHEET_COMPLETION,
							sheetName);
					break;
			}
		}

		m_craftButton.interactable = (canBeCrafted == CraftAvailability.Ok) && !m_waitingForServerResponse;
		m_recyclableButton.interactable = (canBeRecycled == RecycleAvailability.Ok) && !m_waitingForServerResponse;

		// Both info texts are cleared first so a reason from an earlier state never lingers; an
		// empty text also keeps the hover tooltips from opening.
		m_infoCraftText.text = string.Empty;
		m_infoRecycleText.text = string.Empty;
		if (canBeRecycled == RecycleAvailability.NotEnoughCardsAvailable)
		{
			m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_NOT_IN_DECK);
		}

		EvolutiveCardAsset evolutiveCardAsset = GetEvolutiveCardAsset();
		if ((displayType == CardDisplayType.InfiniteLvl23 || displayType == CardDisplayType.OfferingReward) && canBeCrafted != CraftAvailability.AlreadyMaxedOut)
		{
		}
		else if (displayType == CardDisplayType.Regular && canBeCrafted == CraftAvailability.AlreadyMaxedOut)
		{
			m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_ALREADY_MAX);
		}
		else
		{
			// The price message is only written for cards that can be crafted with currency; the
			// switch below can still replace it for card kinds that can never be crafted.
			if (displayType == CardDisplayType.InfiniteLvl1 || displayType == CardDisplayType.Regular)
			{
				if (canBeCrafted == CraftAvailability.NotEnoughResources)
				{
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_PRICE_TOO_HIGH);
				}
			}

			switch (canBeCrafted)
			{
				case CraftAvailability.CantCraftAdventureCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_ADVENTURE_CARDS);
					break;
				case CraftAvailability.CantCraftCommunityCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_COMMUNITY_CARDS);
					break;
				case CraftAvailability.CantCraftPromotionalCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_PROMOTIONAL_CARDS);
					break;
				case CraftAvailability.CantCraftTournamentCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_TOURNAMENT_CARDS);
					break;
				case CraftAvailability.CantCraftTreasureCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_TREASURE_CARDS);
					break;
				default:
					break;
			}
		}

		// For evolutive display types the asset is read without a null check, so
		// GetEvolutiveCardAsset is expected to find one for these cards.
		if (displayType == CardDisplayType.InfiniteLvl1 || displayType == CardDisplayType.InfiniteLvl23)
		{
			EvolutiveCardId evolutiveCardId = evolutiveCardAsset.Data.Id;
			EvolutiveCard cardProfile = OmgMain.PlayerProfile.GetEvolutiveCard(evolutiveCardId);
			// The cost level is capped at 7, and an unowned card pays the level-0 cost.
			int levelForCost = cardProfile == null ? 0 : Math.Min(cardProfile.m_level, 7);
			int xpGainCost = EvolutiveCardsHelper.GetXpGainKamaCostAtLevel(levelForCost);
			m_xpCostText.text = "-" + xpGainCost;
			m_xpGainText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_XP_GAIN, 100);


			if (cardProfile != null && cardProfile.IsMaxLevel())
			{
				CanLevelUpCard = false;
				m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_ALREADY_AT_MAX_LEVEL);
			}
			else
			{
				// Without enough kamas the level-up button is disabled, but the message is only
				// shown when the player owns at least one copy.
				bool kamasAvailable = OmgMain.PlayerProfile.Kamas >= xpGainCost;
				CanLevelUpCard = kamasAvailable;
				if (m_cardCount > 0 && kamasAvailable == false)
				{
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_NOT_ENOUGH_RESOURCE_FOR_XP_GAIN);
				}
			}
		}
	}

	/// <summary>
	/// A card missing from the dictionary is read through GetIfExists; the count then drives the
	/// stacked copies and both refresh passes.
	/// </summary>
	public void UpdateCardCount(IDictionary<TradingCardId, int> cardsCount)
	{
		if (m_tradingCard == null)
		{
			return;
		}

		m_cardCount = cardsCount.GetIfExists(m_tradingCard.Id);
		ApplyCardCount();
		UpdateButtonStates();
		UpdateEvolutiveCard();
	}

	/// <summary>
	/// Shows the owned count and tints the stacked copies; with zero copies the front card gets a
	/// craftable or unavailable material depending on craft availability, and with one or more
	/// copies no material is applied.
	/// </summary>
	private void ApplyCardCount()
	{
		m_cardCountText.text = "x" + m_cardCount;

		Material materialObject = null;
		Material materialText = null;
		if (m_cardCount == 0)
		{
			CraftAvailability canBeCrafted = m_tradingCard.CanBeCrafted();
			switch (canBeCrafted)
			{
				case CraftAvailability.Ok:
					materialObject = m_cardCraftMaterial;
					materialText = m_cardCraftTextMaterial;
					break;
				case CraftAvailability.NotEnoughResources:
				case CraftAvailability.OnlyAvailableThroughEvolutiveCards:
				case CraftAvailability.CantCraftCommunityCards:
				case CraftAvailability.CantCraftTournamentCards:
				case CraftAvailability.CantCraftTreasureCards:
				case CraftAvailability.CantCraftPromotionalCards:
				case CraftAvailability.CantCraftAdventureCards:
					materialObject = m_cardUnavailableMaterial;
					break;
				default:
					materialObject = null;
					break;
			}
		}

		for (int i = 0; i < m_cardViews.Count; i++)
		{
			// The front copy is always shown at full colour, even at a count of zero, so the card
			// itself stays visible.
			if (i == 0)
			{
				m_cardViews[i].SetColor(Color.white);
				m_cardViews[i].gameObject.SetActive(true);
			}
			else
			{
				// Back copies darken with depth, 0.5 for the second and 0.25 for the third, and
				// copy i is shown only when more than i copies are owned, e.g. a count of 2 shows
				// copies 0 and 1.
				float grayValue = 0.5f/i;
				m_cardViews[i].SetColor(new Color(grayValue, grayValue, grayValue, 1f));
				m_cardViews[i].gameObject.SetActive(i < m_cardCount);
			}
			m_cardViews[i].ApplyEffectMaterial(materialObject, materialText);
		}
	}

	/// <summary>
	/// Both previews are hidden first so a card whose preview never loads does not keep showing the
	/// previous card's preview.
	/// </summary>
	private IEnumerator SetPreview(TradingCardAsset tradingCard)
	{
		m_creaturePreviewObject.SetActive(false);
		m_spellPreviewObject.SetActive(false);

		switch (tradingCard.CardType)
		{
			case CardType.Summon:
				CardDataAsset cardDataAsset = tradingCard.CardDataAsset;
				string summonName = cardDataAsset.ModelName;
				string bundleName = AssetBundleUtility.GetSummonBundleName(summonName);

				AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, false);
				// Polls each frame until the summon bundle is loaded, since the sprite load below
				// needs it.
				while (bundleLoadOp.isDone == false)
				{
					yield return null;
				}

				// The preview sprite name is built from the model name without its extension plus
				// a fixed suffix.
				string previewName = Path.GetFileNameWithoutExtension(summonName) + "_preview.tga";

				AssetBundleLoadAssetOperation previewLoadOp =
					AssetBundleManager.LoadAsset<Sprite>(bundleName, previewName);
				yield return previewLoadOp;
				Sprite sprite = previewLoadOp.GetAsset<Sprite>();

				if (null != sprite)
				{
					m_creaturePreviewObject.SetActive(true);
					m_spellPreviewObject.SetActive(false);
					m_creaturePreview.sprite = sprite;
					m_creaturePreview.SetNativeSize();
				}
				// The bundle is unloaded after the sprite is assigned, whether or not a sprite was
				// found.
				AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
				break;
			case CardType.Spell:
				m_creaturePreviewObject.SetActive(false);
				m_spellPreviewObject.SetActive(true);
				m_spellImage.sprite = tradingCard.LoadIllustrationImmediate();
				// Spell effect colours come from the card's god entry in the UI dictionary, which
				// is indexed directly.
				GodDataUI godData = GameSingleton.Instance.GodUIAssetDictionnary[tradingCard.CardData.GodType];
				m_spellFx.material.SetColor("_Color1", godData.ArmySpellFXColor1);
				m_spellFx.material.SetColor("_Color2", godData.ArmySpellFXColor2);
				break;
		}
	}

	/// <summary>
	/// The previous effect is destroyed before the delay so two effects never overlap; the new one
	/// is parented to the card anchor and scaled by 100 in that anchor's space.
	/// </summary>
	private IEnumerator InstantiateCardFX(GameObject fx, float delay = 0)
	{
		if (m_currentFx != null)
		{
			DestroyImmediate(m_currentFx);
		}

		yield return new WaitForSeconds(delay);

		m_currentFx = Instantiate(fx, m_cardFXDummy.position, m_cardFXDummy.rotation) as GameObject;
		m_currentFx.transform.SetParent(m_cardFXDummy);
		m_currentFx.transform.localScale = new Vector3(100, 100, 100);
	}

	/// <summary>
	/// The flag is passed through unchanged to listeners of onCloseUI; the navigation handlers pass
	/// true and the close button and background pass false.
	/// </summary>
	public void CloseUI(bool andOpenEvolutiveCards)
	{
		Close();
		Clean();

		onCloseUI.SafeInvoke(andOpenEvolutiveCards);
	}

	/// <summary>
	/// Returns every borrowed view to the pool and destroys the current effect; safe to call
	/// repeatedly because the list is cleared afterwards.
	/// </summary>
	private void Clean()
	{
		for (int k = 0; k < m_cardViews.Count; k++)
		{
			m_cardViewPool.releaseItem(m_cardViews[k]);
		}

		m_cardViews.Clear();
		if (m_currentFx != null)
		{
			DestroyImmediate(m_currentFx);
		}
	}

	/// <summary>
	/// The capacities tooltip is created on first hover and then reused; it is anchored to the
	/// front card view, so nothing is shown while no views exist.
	/// </summary>
	private void OnCardEnter(PointerEventData eventData)
	{
		if (m_cardViews.Count == 0)
		{
			return;
		}

		if (m_cardCapabilities == null)
		{
			m_cardCapabilities = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
		}

		m_cardCapabilities.attachToCard(m_cardViews[0], CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT,
			CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE);
		m_cardCapabilities.Open(0f, 0.2f, 0.05f);
	}

	private void OnCardExit(PointerEventData eventData)
	{
		if (m_cardCapabilities != null)
		{
			m_cardCapabilities.Close(0f, 0.1f);
		}
	}

	/// <summary>
	/// Life, attack and movement stats are only explained for summons, while action points are
	/// shown for any card.
	/// </summary>
	private void OnLifeEnter(PointerEventData eventData)
	{
		if (IsCardSummon())
		{
			DisplayStat(CardCapacity.PV);
		}
	}

	private void OnPAEnter(PointerEventData eventData)
	{
		DisplayStat(CardCapacity.AP);
	}

	private void OnAtkEnter(PointerEventData eventData)
	{
		if (IsCardSummon())
		{
			DisplayStat(CardCapacity.Attack);
		}
	}

	private void OnPMEnter(PointerEventData eventData)
	{
		if (IsCardSummon())
		{
			DisplayStat(CardCapacity.PM);
		}
	}

	private bool IsCardSummon()
	{
		return m_tradingCard != null && m_tradingCard.CardType == CardType.Summon;
	}

	/// <summary>
	/// Same lazy tooltip as OnCardEnter, but restricted to a single capacity and given an empty
	/// linked-capacity dictionary so only that stat appears.
	/// </summary>
	private void DisplayStat(CardCapacity capacity)
	{
		if (m_cardViews.Count == 0)
		{
			return;
		}

		if (m_cardCapabilities == null)
		{
			m_cardCapabilities = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
		}

		m_cardCapabilities.attachToCard(m_cardViews[0], CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT,
			CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM, Lists.Single(capacity),
			new CardDataAsset.LinkedCardCapacityDictionnary());
		m_cardCapabilities.Open(0f, 0.2f, 0.05f);
	}
}
