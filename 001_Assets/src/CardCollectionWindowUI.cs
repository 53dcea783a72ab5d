/*
 * Drives the card collection screen in two modes: browsing the whole collection, or building a
 * deck alongside a deck window. Init picks the mode from whether a deck is given and sets the
 * layout, the god choices and the grid line count. Start wires the card list, filters, popups,
 * craft panel and deck window to this class's handlers. SetCards stores the ordered cards and
 * owned counts, hides the wait blocker and rebuilds the filtered list, and every later filter
 * change reruns GetFilteredCards over that stored list. In deck building, clicks and drags move
 * one copy at a time between the card list and the deck through addCardToDeck and
 * removeCardFromDeck, which check both sides' counts before changing them. Init should run before
 * SetCards, since SetCards reads the display mode and, in deck building, the deck.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;

using Assets.Art.UI.NewUI.Code.Collection;
using Assets.Art.UI.NewUI.Code.Common.DropDown;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Collection.EvolutiveCard;
using Assets.Code.Game.UI.Common.Radio;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using UnityEngine;

public class CardCollectionWindowUI : BaseMenu
{
    /// <summary>
    /// Grid line counts: the preference "full mode" maps to 3 lines of smaller cards, otherwise 2
    /// lines of bigger cards.
    /// </summary>
    private const int BIG_CARD_NB_LINES   = 2;
    private const int SMALL_CARD_NB_LINES = 3;

    [SerializeField]
    [Header("Filters")]
    protected DropDownGod                                     m_godDropDown       = null;

    [SerializeField]
    protected CreatureFilter                                  m_creatureFilter      = null;
    [SerializeField]
    protected SpellFilter                                     m_spellFilter      = null;
    /// <summary>
    /// When visible and on, cards with zero owned copies also pass the filter; Init hides it in
    /// deck building, so there only owned cards are listed.
    /// </summary>
    [SerializeField]
    protected Toggle                                          m_ownedCardFilter      = null;
    [SerializeField]
    protected DropDownExtension                               m_extensionDropDown = null;
    [SerializeField]
    protected DropDownRarity                                  m_rarityDropDown    = null;
    [SerializeField]
    protected CardFilterRadioGroup                            m_costRadioGroup    = null;
    [SerializeField]
    protected SearchField                                     m_researchField     = null;

    [SerializeField]
    protected PrefabPath                                      m_comboboxHighlight = null;
    [SerializeField]
    protected PrefabPath                                      m_buttonHighlight = null;

    [Header("CardList")]
    [SerializeField]
    protected CardList                                        m_cardList                   = null;
    [SerializeField]
    protected Button                                          m_switchCardListNbLinesButton = null;
    [SerializeField]
    protected RectTransform                                   m_cardWindow                 = null;
    
    /// <summary>
    /// Applied by ApplyCraftMaterial only to cards with zero available copies: the craftable pair
    /// when crafting is possible, the uncraftable one otherwise.
    /// </summary>
    [SerializeField]
    protected Material                                        m_craftableMaterial          = null;
    [SerializeField]
    protected Material                                        m_craftableTextMaterial      = null;
    [SerializeField]
    protected Material                                        m_uncraftableMaterial        = null;
    [SerializeField]
    protected Material                                        m_disableMaterial            = null;

    /// <summary>
    /// Drop target used when a card is dragged from the card list toward the deck.
    /// </summary>
    [SerializeField]
    protected RectTransform                                   m_carDroppableZone           = null;
    /// <summary>
    /// Drop target used when a card is dragged out of the deck window.
    /// </summary>
    [SerializeField]
    protected RectTransform                                   m_carDeckDroppableZone       = null;

    [SerializeField]
    protected CardDragAndDrop                                 m_cardDragAndDrop            = null;

    [SerializeField]
    private RectTransform m_bottomRightButtons;

    [SerializeField]
    [Header("Recycle")]
    protected CraftUI                                         m_craftUI                   = null;

    [SerializeField]
    [Header("Page")]
    protected Text                                            m_pageText                   = null;

    [SerializeField]
    [Header("Popup")]
    protected CollectionCardZoomPopupUI                       m_cardZoomPopup              = null;
    [SerializeField]
    protected EvolutiveDetailsCardView                        m_evolutiveCardPopup         = null;
    [SerializeField]
    protected EvolutiveDetailsCardView                        m_evolutiveCardPopupSimple   = null;

    [SerializeField]
    [Header("Deck")]
    protected DeckWindow                                      m_deckWindow                 = null;
    /// <summary>
    /// Tint for owned cards that cannot currently be added to the deck.
    /// </summary>
    [SerializeField]
    protected Color                                           m_unselectableCardColor;

    [SerializeField]
    [Header("Wait server blocker")]
    protected GameObject                                      m_waitInfo                   = null;

    [Header("CollectionMode")]
    [SerializeField]
    private LayoutParams m_layoutParams;
    [SerializeField]
    private Image        m_cardZoomBG;

    

    public event Action<TradingCard> OnCardBuy;
    public event Action<TradingCard> OnCardSell;
    public event Action<EvolutiveCardId> OnEvolutiveCardBuyXp;
    public event Action OnRecycleWindowOpen;
    public event Action OnRecycleWindowClose;
    public event Action OnAutoRecycle;
    public event Action<TradingCardAsset> OnCardAddedToDeck;
    public event Action<TradingCardAsset> OnCardRemovedFromDeck;

    
    /// <summary>
    /// Built by SetCards in display order; filtering always starts from this full list, so filters
    /// never narrow each other's results.
    /// </summary>
    protected List<TradingCardAsset> m_allCardsSorted;
    protected List<TradingCardAsset> m_filteredCards;
    /// <summary>
    /// Owned copies per card id; a missing id is read as 0 through GetIfExists.
    /// </summary>
    protected IDictionary<TradingCardId, int> m_cardsCount;
    /// <summary>
    /// Null until the first search edit; SetNameFilter compares against it to skip rebuilds for
    /// unchanged text.
    /// </summary>
    protected TextCardFilter            m_textFilter;
    /// <summary>
    /// Starts true so UpdateFilters does nothing until SetCards has supplied m_allCardsSorted.
    /// </summary>
    private bool m_waitingForCardList = true;
    private bool m_waitingForDeckSaved = false;

    private CollectionDisplayMode m_displayMode;

    public Button RecycleButton
    {
        get
        {
            return m_craftUI.RecycleButton;
        }
    }

    public RectTransform RecycleButtonContainer
    {
        get
        {
            return m_bottomRightButtons;
        }
    }

    /// <summary>
    /// Write-only; each set also refreshes the blocker so its visibility always follows both flags.
    /// </summary>
    public bool WaitForCardList
    {
        set
        {
            m_waitingForCardList = value;
            updateWaitInfoVisibility();
        }
    }

    public bool WaitForDeckSaved
    {
        get
        {
            return m_waitingForDeckSaved;
        }

        set
        {
            m_waitingForDeckSaved = value;
            updateWaitInfoVisibility();
        }
    }

    public DeckWindow DeckWindow
    {
        get
        {
            return m_deckWindow;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // Popups start inactive and fully transparent; each is reactivated just before its info is
        // set and it is opened.
        m_cardZoomPopup.gameObject.SetActive(false);
        m_evolutiveCardPopup.gameObject.SetActive(false);
        m_evolutiveCardPopupSimple.gameObject.SetActive(false);
        m_cardZoomPopup.GetComponent<CanvasGroup>().alpha = 0.0f;
        m_evolutiveCardPopup.GetComponent<CanvasGroup>().alpha = 0.0f;
        m_evolutiveCardPopupSimple.GetComponent<CanvasGroup>().alpha = 0.0f;
    }

    /// <summary>
    /// A null deck selects collection mode; a deck selects deck building, which shows the deck
    /// window and limits the god dropdown to that deck's god. Each mode reads its own saved
    /// line-count preference.
    /// </summary>
    public void Init(Deck deck = null)
    {
        if (deck == null)
        {
            m_displayMode = CollectionDisplayMode.COLLECTION;
            m_ownedCardFilter.gameObject.SetActive(true);
            m_layoutParams.SetCollectionMode(m_cardWindow, m_deckWindow.gameObject);
            m_godDropDown.setGods(OmgMain.DeckConfiguration.AvailableGods);
            m_cardList.InitNbLines(PlayerPreferences.CollectionCardListFullMode ? SMALL_CARD_NB_LINES : BIG_CARD_NB_LINES);
        }
        else
        {
            m_displayMode = CollectionDisplayMode.DECKBUILDING;
            m_ownedCardFilter.gameObject.SetActive(false);
            m_layoutParams.SetDeckBuildingMode(m_cardWindow, m_deckWindow.gameObject);
            m_deckWindow.setDeck(deck);
            // Reads m_deckWindow.Deck, so it relies on setDeck having run on the line above.
            m_godDropDown.setGods(new[] { m_deckWindow.Deck.God });
            m_cardList.InitNbLines(PlayerPreferences.DeckBuildingCardListFullMode ? SMALL_CARD_NB_LINES : BIG_CARD_NB_LINES);
        }
	}

    /// <summary>
    /// Inspector layout settings: collection mode gives the card window a fixed preferred width and
    /// hides margins and deck window; deck building lets it flex and shows them.
    /// </summary>
    [Serializable]
    private struct LayoutParams
    {
        [SerializeField]
        public LayoutElement[] m_margins;

        [SerializeField]
        public int collectionFixedWidth;
        [SerializeField]
        public int collectionFlexibleWidth;

        public void SetCollectionMode(RectTransform cardWindow, GameObject deckWindow)
        {
            // Margins are optional; with no array only the width and deck window change.
            if (m_margins != null)
            {
                m_margins.ForEach(m => m.gameObject.SetActive(false));
            }

            LayoutElement layout = cardWindow.GetComponent<LayoutElement>();

            layout.preferredWidth = collectionFixedWidth;
            layout.flexibleWidth = 0;
            deckWindow.SetActive(false);
        }

        public void SetDeckBuildingMode(RectTransform cardWindow, GameObject deckWindow)
        {
            if (m_margins != null)
            {
                m_margins.ForEach(m => m.gameObject.SetActive(true));
            }

            LayoutElement layout = cardWindow.GetComponent<LayoutElement>();

            layout.preferredWidth = 0;
            layout.flexibleWidth = collectionFlexibleWidth;
            deckWindow.SetActive(true);
        }
    }

    /// <summary>
    /// Subscribes once per instance; the handlers read m_displayMode, so they assume Init ran
    /// before any user input.
    /// </summary>
    private void Start()
    {
        m_cardList.OnCardClick                   += onCardClick;
        m_cardList.OnCardBeginDrag += onCardBeginDrag;
        m_cardList.OnCardDrag += onCardDrag;
        m_cardList.OnCardEngDrag += onCardEndDrag;
        m_cardList.OnCardViewStateUpdate += onCardStateUpdate;
        m_cardList.OnPageChanged += (int index, int nbPages) =>
            {
                // The list reports a zero-based page index, so index 0 of 5 pages displays "1/5";
                // invariant culture keeps the digits unlocalized.
                m_pageText.text = (index + 1).ToString(CultureInfo.InvariantCulture) + "/" + nbPages.ToString(CultureInfo.InvariantCulture);
            };
        m_switchCardListNbLinesButton.onClick.AddListener(SwitchCardListNbLines);

        // The search text starts empty, and the name filter is only applied when editing ends, not
        // on each keystroke.
        m_researchField.Text = string.Empty;
        m_researchField.OnEndEdit += (string s) =>
        {
            SetNameFilter(s, true);
        };
        // Every filter widget ignores the value it reports and triggers a full refilter from the
        // sorted list with transitions.
        m_godDropDown.OnFilterChange             += f => UpdateFilters();
        m_extensionDropDown.OnFilterChange       += f => UpdateFilters();
        m_costRadioGroup.OnFilterChange          += f => UpdateFilters();
        m_creatureFilter.OnFilterChange            += f => UpdateFilters();
        m_spellFilter.OnFilterChange          += f => UpdateFilters();
        m_ownedCardFilter.onValueChanged.AddListener(f => UpdateFilters());
        m_rarityDropDown.OnFilterChange          += f => UpdateFilters();

        // Craft and recycle requests from the zoom popup are forwarded to outside listeners as buy
        // and sell events with the card.
        m_cardZoomPopup.OnCraftClick += c => OnCardBuy.SafeInvoke(c);
        m_cardZoomPopup.OnRecycleClick += c => OnCardSell.SafeInvoke(c);
        m_cardZoomPopup.OnCardClick += OnCardClick;
        m_cardZoomPopup.OnEvolutiveCardClick += OnEvolutiveCardClick;
        m_cardZoomPopup.OnEvolutiveCardBuyXpClick += (c) => OnEvolutiveCardBuyXp.SafeInvoke(c);
        // All three popups share one close handler so the dimmed background is faded the same way
        // whichever popup closes.
        m_cardZoomPopup.onCloseUI += onCardZoomClose;
        m_evolutiveCardPopup.onCloseUI += onCardZoomClose;
        m_evolutiveCardPopupSimple.onCloseUI += onCardZoomClose;
        m_evolutiveCardPopup.onCardClick += OnCardClick;
        m_evolutiveCardPopup.onOfferingId += OnOfferingClick;
        m_evolutiveCardPopupSimple.onCardClick += OnCardClick;
        m_evolutiveCardPopupSimple.onOfferingId += OnOfferingClick;

        m_craftUI.OnAutoRecycle   += () => OnAutoRecycle.SafeInvoke();
        m_craftUI.OnAutoRecycleOpen += () => OnRecycleWindowOpen.SafeInvoke();
        m_craftUI.OnAutoRecycleClose += () => OnRecycleWindowClose.SafeInvoke();

        m_deckWindow.OnCardClick                 += onDeckCardClick;
        m_deckWindow.OnCardBeginDrag             += onDeckCardBeginDrag;
        m_deckWindow.OnCardDrag += onDeckCardDrag;
        m_deckWindow.OnCardEndDrag += onDeckCardEndDrag;
    }

    /// <summary>
    /// Toggles between the two line counts: from 2 lines it goes to 3 and saves true, from 3 it
    /// goes to 2 and saves false. The choice is saved only for the current mode.
    /// </summary>
    private void SwitchCardListNbLines()
    {
        bool toFullMode = m_cardList.NbLines != SMALL_CARD_NB_LINES;
        m_cardList.SwitchNbLines(toFullMode ? SMALL_CARD_NB_LINES : BIG_CARD_NB_LINES);
        if (m_displayMode == CollectionDisplayMode.COLLECTION)
        {
            PlayerPreferences.CollectionCardListFullMode = toFullMode;
        }
        else if (m_displayMode == CollectionDisplayMode.DECKBUILDING)
        {
            PlayerPreferences.DeckBuildingCardListFullMode = toFullMode;
        }
    }

    /// <summary>
    /// Fades the zoom background to transparent over 0.2 s; when andOpen is true the background is
    /// left as it is.
    /// </summary>
    void onCardZoomClose(bool andOpen)
    {
        if (andOpen == false)
        {
            LeanTween.color(m_cardZoomBG.GetComponent<RectTransform>(), new Color(0, 0, 0, 0), 0.2f);
        }
    }

    public void OnXpModifications()
    {
        m_cardZoomPopup.OnXpModifications();
    }

    public bool LockCardLevelUpCard
    {
        set
        {
            m_cardZoomPopup.LockLevelUpCard = value;
        }
    }

    private void OnOfferingClick(OfferingId obj)
    {
    }

    /// <summary>
    /// Picks the detailed popup when any level of the evolutive card has more than one offering,
    /// and the simple popup otherwise.
    /// </summary>
    void OnEvolutiveCardClick(EvolutiveCardId evolutiveCardId)
    {
        EvolutiveCardAsset evolutiveCard = GameSingleton.Instance.GetEvolutiveCard(evolutiveCardId);

        if(evolutiveCard.Data.Levels.Any((EvolutiveCardLevelData data) => data.Offerings.Count > 1))
        {
            m_evolutiveCardPopup.gameObject.SetActive(true);
            m_evolutiveCardPopup.SetInfo(evolutiveCard);
            m_evolutiveCardPopup.Open();
        }
        else
        {
            m_evolutiveCardPopupSimple.gameObject.SetActive(true);
            m_evolutiveCardPopupSimple.SetInfo(evolutiveCard);
            m_evolutiveCardPopupSimple.Open();
        }
    }

    /// <summary>
    /// Reached from links inside the popups; looks the card up by id and opens the zoom with its
    /// owned count, 0 when unknown.
    /// </summary>
    void OnCardClick(TradingCardId tradingCardId)
    {
        var tradingCardAsset = GameSingleton.Instance.GetTradingCard(tradingCardId);
        m_cardZoomPopup.gameObject.SetActive(true);
        m_cardZoomPopup.setInfo(tradingCardAsset, m_cardsCount.GetIfExists(tradingCardId, 0));
        OpenCardZoom();
    }

    private void OpenCardZoom()
    {
        StartCoroutine(OpenCardZoomCoroutine());
    }

    /// <summary>
    /// Waits one frame after the caller activated and filled the popup before opening it, then dims
    /// the background to 60% black over 0.2 s.
    /// </summary>
    private IEnumerator OpenCardZoomCoroutine()
    {
        yield return null;
        m_cardZoomPopup.Open();
        LeanTween.color(m_cardZoomBG.GetComponent<RectTransform>(), new Color(0, 0, 0, 0.6f), 0.2f);
    }
    
    /// <summary>
    /// Entry point for card data: clears the card-list wait, orders the cards, then filters them
    /// for display. The craft panel gets the full unfiltered list and counts.
    /// </summary>
    public void SetCards(List<TradingCardAsset> cards, IDictionary<TradingCardId, int> cardsCount)
    {
        m_waitingForCardList = false;
        updateWaitInfoVisibility();

        m_allCardsSorted = CardCollectionFiltering.Ordering(cards).ToList();
        m_cardsCount = cardsCount;
        m_filteredCards = GetFilteredCards(m_allCardsSorted).ToList();
        // In deck building the list shows copies still available outside the deck: owning 3 copies
        // with 2 in the deck shows 1.
        m_cardList.setCardCount(m_displayMode == CollectionDisplayMode.COLLECTION ? 
            m_cardsCount : 
            m_cardsCount.ToDictionary(c => c.Key, c => c.Value - m_deckWindow.Deck.GetCardOccurenceNumber(c.Key)));
        // Unlike UpdateFilters, this initial fill passes false for both flags.
        m_cardList.setCards(m_filteredCards, false, false);
        m_craftUI.setCards(cards, cardsCount);
        m_cardZoomPopup.UpdateCardCount(cardsCount);
    }

    public void FilterDefaultGod()
    {
        m_godDropDown.SelectDefault();
    }

    public void FilterGod(God god)
    {
        m_godDropDown.SelectGod(god);
    }
    public void FilterCreature(bool enable)
    {
        m_creatureFilter.IsOn = enable;
    }
    public void FilterSpell(bool enable)
    {
        m_spellFilter.IsOn = enable;
    }

    /// <summary>
    /// Each highlight method loads its particle prefab synchronously from the card collection UI
    /// bundle and parents a new instance under the target, keeping local placement. Every call adds
    /// another instance; nothing in this class removes them.
    /// </summary>
    public void HighlightGod()
    {
        ParticleSystem obj = UnityEngine.Object.Instantiate(m_comboboxHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        obj.transform.SetParent(m_godDropDown.transform, false);
    }

    public void HighlightSpells()
    {
        ParticleSystem obj = UnityEngine.Object.Instantiate(m_buttonHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        obj.transform.SetParent(m_spellFilter.transform, false);
    }

    public void HighlightCreatures()
    {
        ParticleSystem obj = UnityEngine.Object.Instantiate(m_buttonHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        obj.transform.SetParent(m_creatureFilter.transform, false);
    }

    public void HighlightManaCurveButton()
    {
        ParticleSystem obj = UnityEngine.Object.Instantiate(m_buttonHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        obj.transform.SetParent(m_deckWindow.ManaCurveButton.transform, false);
    }

    public void HighlightCard(TradingCardAsset card)
    {
        m_cardList.HighlightCard(card);
    }

    public void UnhighlightCard(TradingCardAsset card)
    {
        m_cardList.UnhighlightCard(card);
    }

    public RectTransform GetCardTransform(TradingCardAsset card)
    {
        return m_cardList.GetCardTransform(card);
    }

    public void GotoCard(TradingCardAsset card)
    {
        m_cardList.GotoCard(card);
    }

    /// <summary>
    /// Ignored during a drag so releasing a dragged card is not also read as a click. In deck
    /// building, right click zooms and left click adds a copy, and other buttons do nothing; in
    /// collection mode any button zooms.
    /// </summary>
    void onCardClick(CardListSlot slot, PointerEventData evt)
    {
        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }
        var cardView = slot.CardView;

        if (m_displayMode == CollectionDisplayMode.DECKBUILDING)
        {
            if (evt.button == PointerEventData.InputButton.Right)
            {
                m_cardZoomPopup.gameObject.SetActive(true);
                m_cardZoomPopup.setInfo(cardView.TradingCard, m_cardsCount.GetIfExists(cardView.TradingCard.Id, 0));
                OpenCardZoom();
            }
            else if (evt.button == PointerEventData.InputButton.Left)
            {
                addCardToDeck(cardView.TradingCard);
            }
        }
        else
        {
            m_cardZoomPopup.gameObject.SetActive(true);
            m_cardZoomPopup.setInfo(cardView.TradingCard, m_cardsCount.GetIfExists(cardView.TradingCard.Id, 0));
            OpenCardZoom();
        }
    }

    /// <summary>
    /// Dragging from the list works only in deck building and only when canAddCardToDeck passes,
    /// which shows an error popup otherwise.
    /// </summary>
    void onCardBeginDrag(CardListSlot slot, PointerEventData evt)
    {
        if (m_displayMode != CollectionDisplayMode.DECKBUILDING)
        {
            return;
        }
        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }
        var cardView = slot.CardView;

        if (!canAddCardToDeck(cardView.TradingCard))
        {
            return;
        }

        // The dragged copy starts at the card's position and the slot's scale, and can only land
        // on the deck-side drop zone.
        m_cardDragAndDrop.cardBeginDrag(evt, cardView.TradingCard, cardView.transform.position, slot.transform.localScale).setDroppableZone(m_carDroppableZone);
        m_deckWindow.AllowCardPreview = false;
        // One copy is taken from the slot at drag start, so its look is refreshed for the reduced
        // count before the drop is known.
        slot.Count = slot.Count - 1;
        onCardStateUpdate(cardView, slot.Count);
    }

    private void onCardDrag(CardListSlot slot, PointerEventData evt)
    {
        if (m_displayMode != CollectionDisplayMode.DECKBUILDING)
        {
            return;
        }

        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop.cardDrag(evt);
    }

    /// <summary>
    /// Ends a drag started from the list; a drop outside the zone gives the copy back to the slot,
    /// while a drop inside adds it to the deck.
    /// </summary>
    private void onCardEndDrag(CardListSlot slot, PointerEventData evt)
    {
        if (m_displayMode != CollectionDisplayMode.DECKBUILDING)
        {
            return;
        }

        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop.cardEndDrag(evt);
        m_deckWindow.AllowCardPreview = true;
        var cardView = slot.CardView;

        // The slot is restored only on a missed drop; on a drop, addCardToDeck updates the list
        // and deck itself.
        if (!m_cardDragAndDrop.IsDropped)
        {
            slot.Count = slot.Count + 1;
            onCardStateUpdate(cardView, slot.Count);
        }
        else
        {
            addCardToDeck(cardView.TradingCard);
        }
    }

    /// <summary>
    /// Right click zooms the deck card with its owned count; left click sends one copy back to the
    /// list.
    /// </summary>
    private void onDeckCardClick(DeckCard deckCard, PointerEventData evt)
    {
        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        if (evt.button == PointerEventData.InputButton.Right)
        {
            m_cardZoomPopup.gameObject.SetActive(true);
            m_cardZoomPopup.setInfo(deckCard.TradingCardAsset, m_cardsCount.GetIfExists(deckCard.TradingCardAsset.Id, 0));
            OpenCardZoom();
        }
        else if (evt.button == PointerEventData.InputButton.Left)
        {
            removeCardFromDeck(deckCard.TradingCardAsset);
        }
    }

    private void onDeckCardBeginDrag(DeckCard deckCard, PointerEventData evt)
    {
        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        // Cards dragged out of the deck start at a scale of 0.01 and can only land on the deck
        // drop zone.
        m_cardDragAndDrop.cardBeginDrag(evt, deckCard.TradingCardAsset, deckCard.transform.position, 0.01f * Vector3.one).setDroppableZone(m_carDeckDroppableZone);
        m_deckWindow.AllowCardPreview = false;
        // The deck entry loses one copy while dragging; onDeckCardEndDrag restores it when the
        // drop misses.
        deckCard.Count = deckCard.Count - 1;
    }

    private void onDeckCardDrag(DeckCard deckCard, PointerEventData evt)
    {
        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop.cardDrag(evt);
    }

    /// <summary>
    /// A missed drop gives the copy back to the deck entry; a drop inside the zone removes it from
    /// the deck and returns it to the list.
    /// </summary>
    private void onDeckCardEndDrag(DeckCard deckCard, PointerEventData evt)
    {
        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }
        m_cardDragAndDrop.cardEndDrag(evt);
        m_deckWindow.AllowCardPreview = true;
        
        if (!m_cardDragAndDrop.IsDropped)
        {
            deckCard.Count = deckCard.Count + 1;
        }
        else
        {
            removeCardFromDeck(deckCard.TradingCardAsset);
        }
    }

    /// <summary>
    /// Chooses how a list card looks for a given available count. Collection mode always uses craft
    /// materials. In deck building, unowned cards also use them; owned cards are white only with at
    /// least one free copy and a Valid or DeckFull verdict, so owning 2 with both in the deck gives
    /// count 0 and the unselectable tint.
    /// </summary>
    void onCardStateUpdate(CardView card, int count)
    {
        if (m_displayMode == CollectionDisplayMode.COLLECTION)
        {
            ApplyCraftMaterial(card, count);
        }
        else
        {
            if (m_cardsCount.GetIfExists(card.TradingCard.Id, 0) <= 0)
            {
                ApplyCraftMaterial(card, count);
            }
            else
            {
                var validity = DeckValidator.CanAddCard(card.TradingCard.Data.Id, m_deckWindow.Deck);
                var color = ((validity == DeckValidator.CardValidity.Valid || validity == DeckValidator.CardValidity.DeckFull) && count > 0) ? Color.white : m_unselectableCardColor;
                // Clears any craft material left from an earlier state before the tint is set.
                card.ApplyEffectMaterial(null, null);
                card.SetColor(color);
            }
        }
    }

    /// <summary>
    /// Only a count of exactly 0 gets a material: crafting possible gives the craftable pair, the
    /// listed refusal reasons give the uncraftable material with no text material, and any other
    /// result gives none. Non-zero counts clear both materials, and the color is always reset to
    /// white.
    /// </summary>
    private void ApplyCraftMaterial(CardView card, int count)
    {
        Material mat       = null;
        Material textMat   = null;

        if (count == 0)
        {
            switch (card.CardInstance.TradingCard.CanBeCrafted())
            {
                case CraftAvailability.Ok:
                    mat = m_craftableMaterial;
                    textMat = m_craftableTextMaterial;
                    break;
                case CraftAvailability.CantCraftAdventureCards:
                case CraftAvailability.CantCraftCommunityCards:
                case CraftAvailability.CantCraftPromotionalCards:
                case CraftAvailability.CantCraftTournamentCards:
                case CraftAvailability.CantCraftTreasureCards:
                case CraftAvailability.NotEnoughResources:
                case CraftAvailability.OnlyAvailableThroughEvolutiveCards:
                case CraftAvailability.OnlyAvailableThroughOfferingPageCompletion:
                    mat = m_uncraftableMaterial;
                    break;
                default:
                    mat = null;
                    break;
            }
        }

        card.ApplyEffectMaterial(mat, textMat);
        card.SetColor(Color.white);
    }

    private void updateWaitInfoVisibility()
    {
        // The blocker stays up while either wait is pending and hides only when both are clear.
        m_waitInfo.SetActive(m_waitingForCardList || m_waitingForDeckSaved);
    }

    /// <summary>
    /// Rebuilds only when the text differs from the current filter; the first call always builds
    /// because m_textFilter starts null.
    /// </summary>
    private void SetNameFilter(String value, bool withTransitions)
    {
        if (m_textFilter != null && m_textFilter.SearchText == value)
        {
            return;
        }
        m_textFilter = new TextCardFilter(value);
        UpdateFilters(withTransitions);
    }

    

    protected void UpdateFilters(bool withTransitions = true)
    {
        // Also keeps filtering from running before m_allCardsSorted exists.
        if (m_waitingForCardList)
        {
            return;
        }
        m_filteredCards = GetFilteredCards(m_allCardsSorted).ToList();
        // Passes true as the first flag, unlike the initial fill in SetCards.
        m_cardList.setCards(m_filteredCards, true, withTransitions);
    }

    /// <summary>
    /// Builds a lazy query; callers call ToList at once, so the filter state at call time is what
    /// counts. A card must pass every widget predicate, then the text filter when it is set and not
    /// empty.
    /// </summary>
    protected IEnumerable<TradingCardAsset> GetFilteredCards(IEnumerable<TradingCardAsset> cards)
    {
        // Unowned cards are shown only when the toggle is both visible and on, so deck building
        // always hides them.
        bool showNotOwned = m_ownedCardFilter.gameObject.activeSelf && m_ownedCardFilter.isOn;

        var ownedCardPredicate = new CardFilterPredicate(
                card => showNotOwned || m_cardsCount.GetIfExists(card.Id, 0) != 0);

        cards = cards.Where(c => m_godDropDown.Predicate(c) 
            && m_extensionDropDown.Predicate(c) 
            && m_costRadioGroup.Predicate(c) 
            && m_creatureFilter.Predicate(c)
            && m_spellFilter.Predicate(c) 
            && ownedCardPredicate(c) 
            && m_rarityDropDown.Predicate(c));
        
        if (m_textFilter != null && !m_textFilter.IsEmpty)
        {
            cards = cards.Where(c => m_textFilter.Predicate(c));
        }
        return cards;
    }


    

    public CollectionCardZoomPopupUI CardZoomPopup
    {
        get
        {
            return m_cardZoomPopup;
        }
        set
        {
            m_cardZoomPopup = value;
        }
    }

    public CraftUI CraftUI
    {
        get
        {
            return m_craftUI;
        }
        set
        {
            m_craftUI = value;
        }
    }

    public void UpdateFragments()
    {
        m_cardZoomPopup.UpdateFragments();
    }

    public void UpdateKamas()
    {
        m_cardZoomPopup.UpdateKamas();
    }

    /// <summary>
    /// Adds one copy only when the deck rules allow it and the list still has a positive count for
    /// the card; the list loses the copy the deck gains, then listeners are told. Returns false
    /// with a log line on any failed check.
    /// </summary>
    private bool addCardToDeck(TradingCardAsset tradingCardAsset)
    {
        if (!canAddCardToDeck(tradingCardAsset))
        {
            return false;
        }

        if (!m_cardList.CardCount.ContainsKey(tradingCardAsset.Id))
        {
            Debug.LogError("[CardList] cannot remove card from cardList: card is not in list " + tradingCardAsset.Id);
            return false;
        }
        if (m_cardList.CardCount[tradingCardAsset.Id] <= 0)
        {
            Debug.LogError("[CardList] cannot remove card from cardList: card count is 0 " + tradingCardAsset.Id);
            return false;
        }

        m_deckWindow.addCard(tradingCardAsset.Id);
        m_cardList.removeCard(tradingCardAsset.Id);

        OnCardAddedToDeck.SafeInvoke(tradingCardAsset);
        return true;
    }

    /// <summary>
    /// Moves one copy from the deck back to the list; the card must be known to the list and have a
    /// positive count in the deck, otherwise it logs and returns false. No deck rule check is
    /// needed when removing.
    /// </summary>
    private bool removeCardFromDeck(TradingCardAsset tradingCardAsset)
    {
        if (!m_cardList.CardCount.ContainsKey(tradingCardAsset.Id))
        {
            Debug.LogError("[CardList] cannot add card to cardList : card is not in list " + tradingCardAsset.Id);
            return false;
        }
        if (!m_deckWindow.Deck.CardCount.ContainsKey(tradingCardAsset.Id))
        {
            Debug.LogError("[Deck] cannot remove card from deck : card is not in list " + tradingCardAsset.Id);
            return false;
        }
        if (m_deckWindow.Deck.CardCount[tradingCardAsset.Id] <= 0)
        {
            Debug.LogError("[Deck] cannot remove card from deck : card count is zero " + tradingCardAsset.Id);
            return false;
        }

        m_deckWindow.removeCard(tradingCardAsset.Id);
        m_cardList.addCard(tradingCardAsset.Id);

        OnCardRemovedFromDeck.SafeInvoke(tradingCardAsset);
        return true;
    }

    /// <summary>
    /// Returns false with an error popup when the list has no free copy of the card. Otherwise the
    /// deck validator decides: Valid and DeckFull both allow the add, and other results show a
    /// localized message for the reason and return false.
    /// </summary>
    private bool canAddCardToDeck(TradingCardAsset tradingCardAsset)
    {
        if (!m_cardList.hasCard(tradingCardAsset.Id))
        {
            PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_NOT_ENOUGH_CARD_COPY), true, 1.0f);
            return false;
        }

        var validity = DeckValidator.CanAddCard(tradingCardAsset.Data.Id, m_deckWindow.Deck);
        if (validity == DeckValidator.CardValidity.Valid || validity == DeckValidator.CardValidity.DeckFull)
        {
            return true;
        }

        switch (validity)
        {
            case DeckValidator.CardValidity.CardUnknown:
                PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_UNKNOWNED_CARD), true, 1.0f);
                break;
            case DeckValidator.CardValidity.DeckFull:
                PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_DECK_FULL), true, 1.0f);
                break;
            case DeckValidator.CardValidity.InvalidGod:
                PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_INVALID_GOD), true, 1.0f);
                break;
            case DeckValidator.CardValidity.MaxEvolutiveCardCountReached:
                // Limit messages take the configured maximum as a text argument, so the popup
                // shows the number reached.
                int maxEvolutiveCardNumber = OmgMain.DeckConfiguration.MaxEvolutiveCardsPerDeck;
                PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_EVOLUTIVE_CARDS_REACHED, maxEvolutiveCardNumber), true, 1.0f);
                break;
            case DeckValidator.CardValidity.MaxSpecificEvolutiveCardCountReached:
                int maxSpecificCardNumber = OmgMain.DeckConfiguration.MaxEvolutiveCardVersionsPerDeck;
                PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_SPECIFIC_EVOLUTIVE_CARDS_REACHED, maxSpecificCardNumber), true, 1.0f);
                break;
            case DeckValidator.CardValidity.MaxTradingCardCountReached:
                // The limit depends on the card's rarity, and the message is chosen by rarity; a
                // rarity outside the five listed shows no popup but still returns false.
                int maxSpecificRarityCardNumber = OmgMain.DeckConfiguration.GetMaxPerDeck(tradingCardAsset.CardData.Rarity);
                switch (tradingCardAsset.CardData.Rarity)
                {
                    case CardRarity.Common:
                        PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_CARDS_COMMON_REACHED, maxSpecificRarityCardNumber), true, 1.0f);
                        break;
                    case CardRarity.Silver:
                        PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_CARDS_SILVER_REACHED, maxSpecificRarityCardNumber), true, 1.0f);
                        break;
                    case CardRarity.Gold:
                        PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_CARDS_GOLD_REACHED, maxSpecificRarityCardNumber), true, 1.0f);
                        break;
                    case CardRarity.Krosmic:
                        PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_CARDS_KROSMIC_REACHED, maxSpecificRarityCardNumber), true, 1.0f);
                        break;
                    case CardRarity.Infinite:
                        PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.DECK_ERROR_MAX_CARDS_INFINITE_REACHED, maxSpecificRarityCardNumber), true, 1.0f);
                        break;
                }
                break;
        }

        return false;
    }
}
