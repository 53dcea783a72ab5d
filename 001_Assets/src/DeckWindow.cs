using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Assets.Code.Game.Main;

using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;

using com.pelnerix.omg.data;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

using ActionExtensions = Pelnerix.Framework.Helpers.Extensions.ActionExtensions;

/// <summary>
/// Popup management of a deck: preview, edition and saving
/// </summary>
public class DeckWindow : MonoBehaviour, IAssetBundleLoaderUI
{
    /// <summary>
    /// Called when the deck has been saved.
    /// </summary>
    public event Action<Deck> OnSave;

    /// <summary>
    /// Button to save the deck.
    /// </summary>
    [SerializeField] UnityEngine.UI.Button m_saveButton;

    /// <summary>
    /// Text displaying the number of cards in the deck.
    /// </summary>
    [SerializeField] Text m_cardCountText;

    /// <summary>
    /// Input field to edit the deck name.
    /// </summary>
    [SerializeField] InputField m_nameInputField;

    /// <summary>
    /// Card container.
    /// </summary>
    [SerializeField] RectTransform m_cardsContent;

    /// <summary>
    /// Button for show mana curve.
    /// </summary>
    [Header("ManaCurve")]
    [SerializeField] UnityEngine.UI.Button m_manaCurveButton;

    /// <summary>
    /// The window mana curve.
    /// </summary>
    [SerializeField] DeckManaCurve m_manaCurve;

    /// <summary>
    /// The illustrations of god.
    /// </summary>
    [Header("God")]
    [SerializeField] Image m_godIlluImage;

    /// <summary>
    /// The god related color images.
    /// </summary>
    [SerializeField] Image[] m_godToColorImage;

    /// <summary>
    /// Card prefab.
    /// </summary>
    [Header("Prefab")]
    [SerializeField] protected DeckCard m_deckCardPrefab;

    /// <summary>
    /// The card preview.
    /// </summary>
    [Header("Preview")]
    [SerializeField] protected DeckCardPreview m_deckCardPreview;

    /// <summary>
    /// The currently edited deck.
    /// </summary>
    Deck m_deck;

    /// <summary>
    /// The pool of <see cref="DeckCard"/>.
    /// </summary>
    MonobehaviourPool<DeckCard> m_pool;

    /// <summary>
    /// The starting coroutine that load all informations about god
    /// </summary>
    Coroutine m_setInfoCoroutine;

    /// <summary>
    /// An event triggered when a card added to deck
    /// </summary>
    [HideInInspector]
    public UnityEvent AddCardSound;

    /// <summary>
    /// An event triggered when a card is removed from deck
    /// </summary>
    [HideInInspector]
    public UnityEvent RemoveCardSound;

    /// <summary>
    /// The mana curve showed in the DeckEditor.
    /// </summary>
    public DeckManaCurve ManaCurve
    {
        get { return m_manaCurve; }
    }

    /// <summary>
    /// The currently edited deck.
    /// </summary>
    public Deck Deck
    {
        get { return m_deck; }
    }

    /// <summary>
    /// The mana curve button.
    /// </summary>
    public UnityEngine.UI.Button ManaCurveButton
    {
        get { return m_manaCurveButton; }
    }

    /// <summary>
    /// The save button.
    /// </summary>
    public UnityEngine.UI.Button SaveButton
    {
        get { return m_saveButton; }
    }

    /// <summary>
    /// Called when a card has been clicked.
    /// </summary>
    public event Action<DeckCard, PointerEventData> OnCardClick;

    /// <summary>
    /// Called when a card becomes pointed.
    /// </summary>
    public event Action<DeckCard, PointerEventData> OnCardEnter;

    /// <summary>
    /// Called when a card stops being pointed.
    /// </summary>
    public event Action<DeckCard, PointerEventData> OnCardExit;

    /// <summary>
    /// Called when a card begin being dragged.
    /// </summary>
    public event Action<DeckCard, PointerEventData> OnCardBeginDrag;

    /// <summary>
    /// Called when a card is being dragged.
    /// </summary>
    public event Action<DeckCard, PointerEventData> OnCardDrag;

    /// <summary>
    /// Called when a card stops being dragged.
    /// </summary>
    public event Action<DeckCard, PointerEventData> OnCardEndDrag;

    /// <summary>
    /// If cards can be previewed by the user (mouse over).
    /// </summary>
    bool m_allowCardPreview = true;

    /// <summary>
    /// If cards can be previewed by the user (mouse over).
    /// </summary>
    public bool AllowCardPreview
    {
        set
        {
            if (!value)
            {
                this.m_deckCardPreview.HidePreview(0f, 0.1f);
            }

            this.m_allowCardPreview = value;
        }
    }

    /// <summary>
    /// Check if this asset bundle UI must be locked.
    /// </summary>
    /// <returns>True if asset bundle have loading that need to be locked.</returns>
    public bool IsLoadingAssets()
    {
        // The coroutine field is cleared at the end of setInfoCoroutine, so assets count as
        // loading from setDeck until the god illustration and colors are applied.
        return !ReferenceEquals(m_setInfoCoroutine, null);
    }

    void Start()
    {
        // The deck name is capped at 40 characters in the input field; a name set through code is
        // not cut.
        m_nameInputField.characterLimit = 40;
        m_saveButton.onClick.AddListener(save);
        m_manaCurveButton.onClick.AddListener(ToggleManaCurve);
    }

    public void DisplayManaCurve(bool enable)
    {
        // The Animator's "ManaCurve" bool is the only record of whether the curve is shown, so
        // showing it twice never resets the curve data.
        var value = GetComponent<Animator>().GetBool("ManaCurve");
        if (value == enable) return;

        if (enable)
        {
            // The curve gets the current deck before it opens; while it is open, addCard and
            // removeCard refresh it.
            m_manaCurve.setDeck(m_deck);
        }
        GetComponent<Animator>().SetBool("ManaCurve", enable);
    }

    public void ToggleManaCurve()
    {
        bool value = !this.GetComponent<Animator>().GetBool("ManaCurve");
        DisplayManaCurve(value);
    }

    void OnDestroy()
    {
        if (m_pool != null)
        {
            m_pool.destroy();
            m_pool = null;
        }

        // The coroutine runs on GameSingleton rather than on this window, so it must be stopped
        // here or it would keep writing to images of a destroyed window.
        if (!ReferenceEquals(m_setInfoCoroutine, null))
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
    }

    /// <summary>
    /// Sets the deck to be displayed and edited.
    /// </summary>
    /// <param name="deck">The deck.</param>
    public void setDeck(Deck deck)
    {
        m_deck = deck;

        // The pool is created once, on the first deck, and then reused for every later deck.
        if (m_pool == null)
            m_pool = MonobehaviourPool<DeckCard>.init("DeckCardPool", m_deckCardPrefab);
        m_pool.releaseAllItem();

        // The listener is removed while the text is set so that loading a deck never writes its
        // name back through OnNameFieldEndEdit.
        m_nameInputField.onEndEdit.RemoveListener(OnNameFieldEndEdit);
        m_nameInputField.text = deck.Name;
        m_nameInputField.onEndEdit.AddListener(OnNameFieldEndEdit);

        m_cardsContent.DestroyAllChildren();

        foreach (var pair in m_deck.CardCount)
        {
            // Entries with a count of zero or less get no card row.
            if (pair.Value > 0)
                setupCard(GameSingleton.Instance.GetTradingCard(pair.Key), pair.Value, m_cardsContent);
        }
        // Rows are created in dictionary order, so they must be sorted before display.
        sortCards();

        updateCardCount();

        // A load still running for an earlier deck is stopped so its god art cannot overwrite the
        // new deck's.
        if (!ReferenceEquals(m_setInfoCoroutine, null))
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);

        m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setInfoCoroutine(deck.God));
    }

    void OnNameFieldEndEdit(string value)
    {
        if (m_deck == null) return;

        m_deck.Name = m_nameInputField.text;
    }

    /// <summary>
    /// Adds a card to the deck.
    /// </summary>
    /// <param name="tradingCardId">The identifier of the card.</param>
    public void addCard(TradingCardId tradingCardId)
    {
        m_deck.addCard(tradingCardId);

        // An existing row only has its count updated; a new row is created and the list sorted
        // again only when the card was not already listed.
        DeckCard card = m_pool.BusyList.Find((c) => c.TradingCardAsset.Id == tradingCardId);
        int cardCount = m_deck.GetCardOccurenceNumber(tradingCardId);
        if (card != null)
        {
            card.Count = cardCount;
        }
        else
        {
            setupCard(GameSingleton.Instance.GetTradingCard(tradingCardId), cardCount, m_cardsContent);
            sortCards();
        }

        updateCardCount();

        // The curve is refreshed only while it is visible; DisplayManaCurve sets the deck again
        // when it opens.
        if (this.m_manaCurve.gameObject.activeInHierarchy)
        {
            this.m_manaCurve.updateCurves(this.m_deck, true);
        }

        ActionExtensions.SafeInvoke(this.AddCardSound);
    }

    /// <summary>
    /// Removes a card from the deck.
    /// </summary>
    /// <param name="tradingCardId">The identifier of the card.</param>
    public void removeCard(TradingCardId tradingCardId)
    {
        m_deck.removeCard(tradingCardId);

        var card = m_pool.BusyList.Find(c => c.TradingCardAsset.Id == tradingCardId);
        // This assumes the card already has a row; removing a card that is not listed would leave
        // card null here.
        card.Count = m_deck.GetCardOccurenceNumber(tradingCardId);
        // A row whose count reaches zero goes back to the pool instead of being destroyed.
        if (card.Count <= 0)
            m_pool.releaseItem(card);

        updateCardCount();

        if (this.m_manaCurve.gameObject.activeInHierarchy)
        {
            this.m_manaCurve.updateCurves(this.m_deck, true);
        }

        ActionExtensions.SafeInvoke(this.RemoveCardSound);
    }

    void sortCards()
    {
        var sortedCard = m_pool.BusyList.OrderBy(c => c, new DeckCardOrderer()).ToList();
        for (int i = 0; i < sortedCard.Count; ++i)
        {
            // Moving each card to the last sibling in sorted order rebuilds the layout order, e.g.
            // sorted A, B, C end up as the last three children in that order.
            sortedCard[i].transform.SetAsLastSibling();
        }
    }

    DeckCard setupCard(TradingCardAsset tradingCardAsset, int count, Transform parent)
    {
        bool reused;
        DeckCard card = m_pool.getFreeItem(out reused);
        card.transform.SetParent(parent, false);
        card.transform.localPosition = Vector3.zero;
        card.gameObject.SetActive(true);

        card.setInfo(tradingCardAsset, count);
        // The mouse and drag handlers are added only to a row the pool creates, so a reused row
        // keeps the one set it was given.
        if (!reused)
        {
            card.OnMouseClick += (evt) =>
            {
                // A click hides the preview immediately so it does not stay over the card being
                // moved.
                this.hideCardPreview(card, true);
                OnCardClick.SafeInvoke(card, evt);
            };
            card.OnMouseEnter += (evt) =>
            {
                this.showDeckCardPreview(card);
                OnCardEnter.SafeInvoke(card, evt);
            };
            card.OnMouseExit += (evt) =>
            {
                this.hideCardPreview(card, false);
                OnCardExit.SafeInvoke(card, evt);
            };
            card.OnBeginDragging += (evt) => OnCardBeginDrag.SafeInvoke(card, evt);
            card.OnDragging += (evt) => OnCardDrag.SafeInvoke(card, evt);
            card.OnEndDragging += (evt) => OnCardEndDrag.SafeInvoke(card, evt);
        }

        return card;
    }

    void showDeckCardPreview(DeckCard card)
    {
        if (!this.m_allowCardPreview)
            return;

        // The preview keeps its own x and takes the hovered card's y, so it lines up with the row.
        Vector3 cardPosition = card.transform.position.WithX(this.m_deckCardPreview.transform.position.x);

        this.m_deckCardPreview.ShowPreview(card.TradingCardAsset, cardPosition, 1f, 0.2f);
    }

    void hideCardPreview(DeckCard card, bool immediate)
    {
        if (!this.m_allowCardPreview)
            return;

        this.m_deckCardPreview.HidePreview(0f, immediate ? 0f : 0.2f);
    }

    void updateCardCount()
    {
        // The count shows the total of all copies (CardGuids), not the number of distinct rows,
        // e.g. "28 / 30" with the limit from the deck configuration.
        m_cardCountText.text = m_deck.CardGuids.Count.ToString(CultureInfo.InvariantCulture) + " / " +
                               OmgMain.DeckConfiguration.MaxCardPerDeck.ToString(CultureInfo.InvariantCulture);
    }

    void save()
    {
        // The name is read from the field here as well, because onEndEdit may not have fired
        // before Save was pressed.
        m_deck.Name = m_nameInputField.text;
        // The deck is stored as the last selected deck before validation, whatever answer is given
        // in the popup.
        PlayerPreferences.SetLastSelectedDeck(m_deck);
        DeckValidator.DeckValidity deckValidity = DeckValidator.IsDeckValid(m_deck);
        switch (deckValidity)
        {
            // A deck with too few cards can still be saved once the player confirms.
            case DeckValidator.DeckValidity.NotEnoughcards:
                {
                    PopupInfoUI popup = PopupInfoUI.DisplayWarning(
                        GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_DECK_UNVALID),
                        GameSingleton.GetText(i18nTextKey.DECK_WARNING_NOT_ENOUGH_CARD_VALIDATION),
                        string.Empty,
                        GameSingleton.GetText(i18nTextKey.UI_YES),
                        GameSingleton.GetText(i18nTextKey.UI_NO),
                        true);
                    popup.setOnYesAction(() => { popup.Close(); OnSave.SafeInvoke(m_deck); });
                    popup.setOnNoAction(() => { popup.Close(); });
                    break;
                }
            // A deck with too many cards only shows an alert; OnSave is never raised.
            case DeckValidator.DeckValidity.ToMuchCards:
                {
                    PopupInfoUI popup = PopupInfoUI.DisplayAlert(
                        GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_DECK_UNVALID),
                        GameSingleton.GetText(i18nTextKey.DECK_WARNING_TO_MUCH_CARD),
                        GameSingleton.GetText(i18nTextKey.OK),
                        true);
                    popup.setOnOkAction(() => popup.Close());
                    break;
                }
            case DeckValidator.DeckValidity.Valid:
                {
                    PopupInfoUI popup = PopupInfoUI.DisplayWarning(
                        GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_SAVE),
                        GameSingleton.GetText(i18nTextKey.DECK_WARNING_SAVING_VALIDATION),
                        string.Empty,
                        GameSingleton.GetText(i18nTextKey.UI_YES),
                        GameSingleton.GetText(i18nTextKey.UI_NO),
                        true);
                    popup.setOnYesAction(() => { popup.Close(); OnSave.SafeInvoke(m_deck); });
                    popup.setOnNoAction(() => { popup.Close(); });
                    break;
                }
        }
    }

    IEnumerator setInfoCoroutine(God god)
    {
        yield return GameSingleton.Instance.GodUIAssetDictionnary.Load(god, GodCommonUIAssetType.GodSelection, (result) =>
        {
            m_godIlluImage.sprite = result;
        });

        GodDataUI godData = GameSingleton.Instance.GodUIAssetDictionnary[god];

        foreach (var colorImage in m_godToColorImage)
        {
            colorImage.WithRGB(godData.DeckColor);
        }
        // Clearing the field marks loading as finished for IsLoadingAssets.
        m_setInfoCoroutine = null;
    }

    class DeckCardOrderer : IComparer<DeckCard>
    {
        public int Compare(DeckCard x, DeckCard y)
        {
            // Cards of different gods put the neutral god (GodNone) last; any two non-neutral gods
            // always compare as -1, so their relative order is not stable.
            int compare = x.TradingCardAsset.CardData.GodType.CompareTo(y.TradingCardAsset.CardData.GodType);
            if (compare != 0)
            {
                return x.TradingCardAsset.CardData.GodType == God.None ? 1 : -1;
            }

            // Within the same god, cheaper cards come first, then names are compared
            // case-insensitively with the invariant culture.
            compare = x.TradingCardAsset.CardData.CostAP.CompareTo(y.TradingCardAsset.CardData.CostAP);
            if (compare != 0)
            {
                return compare;
            }

            return String.Compare(i18n.DisplayedName(x.TradingCardAsset), i18n.DisplayedName(y.TradingCardAsset), StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
