/*
 * Controls the auto-recycle entry of the card collection. A button opens the auto-recycle window,
 * whose per-rarity rows show how many surplus copies can be recycled, and the window also shows
 * their total value in kamas. setCards recomputes these figures from the owned counts and then
 * refreshes the button. The button shows the recyclable total as a counter and can be pressed only
 * when that total is above zero. Window open, close and recycle clicks are forwarded through this
 * component's own events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;

public class CraftUI : MonoBehaviour
{
    #region events

    public event System.Action OnAutoRecycleOpen;
    public event System.Action OnAutoRecycleClose;
    public System.Action OnAutoRecycle;
    #endregion

    #region serializable fields

    [Header("Window")]
    [SerializeField] AutoRecycleWindow m_autoRecycleWindow;
    [SerializeField] Button m_autoRecycleButton;
    [SerializeField] Counter m_recycleButtonCounter;
    [SerializeField] Image m_recycleButtonWink;

    #endregion

    #region private fields

    /// <summary>
    /// Total surplus copies across all rarities, written by UpdateAutoRecycleInfos and read by
    /// UpdateRecycleButton, so the info update must run before the button refresh.
    /// </summary>
    int m_recyclableCards;
    CollectionDisplayMode m_displayMode;

    #endregion

    #region properties

    public Button RecycleButton { get { return m_autoRecycleButton; } }    
    #endregion
    /* init */

    private void Start()
    {
        // Wrapped in a lambda, so the handlers OnAutoRecycle holds at click time are the ones
        // invoked.
        m_autoRecycleWindow.OnAutoRecycleClick += () => { OnAutoRecycle.SafeInvoke(); };
        m_autoRecycleButton.onClick.AddListener(() => { m_autoRecycleWindow.Open(); });
        // Unlike the recycle click, these add the delegates that OnAutoRecycleOpen and
        // OnAutoRecycleClose hold when Start runs, so handlers subscribed to those events later
        // are not forwarded.
        m_autoRecycleWindow.OnOpen += OnAutoRecycleOpen;
        // Refreshing after the window finishes closing picks up any m_recyclableCards value
        // computed while it was open.
        m_autoRecycleWindow.OnCloseComplete += UpdateRecycleButton;
        m_autoRecycleWindow.OnClose += OnAutoRecycleClose;
        m_autoRecycleWindow.gameObject.SetActive(false);
    }

    public void SetDisplayMode(CollectionDisplayMode displayMode)
    {
        m_displayMode = displayMode;
        // The recycle button appears only in COLLECTION mode.
        m_autoRecycleButton.gameObject.SetActive(m_displayMode == CollectionDisplayMode.COLLECTION);
    }

    void UpdateRecycleButton()
    {
        m_recycleButtonCounter.SetValue(m_recyclableCards);
        m_recycleButtonWink.gameObject.SetActive(m_recyclableCards > 0);
        m_autoRecycleButton.interactable = m_recyclableCards > 0;
    }

    public void setCards(List<TradingCardAsset> cards, IDictionary<TradingCardId, int> cardsCount)
    {
        UpdateAutoRecycleInfos(cards, cardsCount);
        UpdateRecycleButton();
    }

    public void UpdateAutoRecycleInfos(List<TradingCardAsset> cards, IDictionary<TradingCardId, int> cardsCount)
    {
        int fullTotalKamas = 0;
        int fullTotalCount = 0;
        foreach (var uselessCardUI in m_autoRecycleWindow.UselessCardByRarity)
        {
            int totalKamas = 0;
            int totalCount = 0;
            CardRarity rarity = uselessCardUI.Rarity;
            int maxPerDeck = OmgMain.DeckConfiguration.GetMaxPerDeck(rarity);
            // A copy is surplus when the owned count is above the per-deck maximum for its rarity.
            // For example, 5 owned with a maximum of 3 gives 2, and a card owned 3 or fewer times
            // is dropped by the last Where.
            foreach (var count in cards
                .Where(cardAsset => cardAsset.CardData.Rarity == rarity)
                .Select(cardAsset => cardsCount.GetIfExists(cardAsset.Id) - maxPerDeck)
                .Where(count => count > 0))
            {
                // Every surplus copy sells at the same price for its rarity, so with price p the
                // example above adds 2 × p kamas.
                totalKamas += OmgMain.DeckConfiguration.GetSellingPrice(rarity, false) * count;
                totalCount += count;
            }
            uselessCardUI.CardCount.text = totalCount.ToString(CultureInfo.InvariantCulture);

            fullTotalKamas += totalKamas;
            fullTotalCount += totalCount;
        }
        m_autoRecycleWindow.SetTotalKamas(fullTotalKamas);
        m_recyclableCards = fullTotalCount;
    }

    /// <summary>
    /// Builds a new filtered list on each read, skipping null entries and cards not visible in the
    /// collection.
    /// </summary>
    public List<TradingCardAsset> AllCraftCards
    {
        get
        {
            return GameSingleton.Instance.AllTradingCards
                .Where(card => card != null && card.IsVisibleInCollection)
                .ToList();
        }
    }
}
