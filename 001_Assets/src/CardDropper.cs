/*
 * Super-user window that searches the spell, summon and AoE cards by name or by description and
 * asks the server for a chosen card. While enabled, each OnGUI pass closes the window on Escape or
 * on a click right of x 370. Otherwise it draws the search field, drops the cached result arrays
 * when the lowercased search changes, and redraws both result lists. A click in a list sends that
 * card's id: in a fight the card is drawn into a hand, otherwise it is added to the collection.
 */
#pragma warning disable 168

using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using UnityEngine;
using EventType = UnityEngine.EventType;

/// <summary>
/// Enables to search for a card by name, and drop it in the player's hand.
/// </summary>
public class CardDropper : SuperUserWindow
{
    /// <summary>
    /// Caps both the length of the search text and the number of names shown in each list.
    /// </summary>
    private const int LIMIT = 25;

    [SerializeField] private bool m_enabled;
    [SerializeField] private string m_search = string.Empty;

    private string m_lastSearch = string.Empty;
    private List<TradingCardAsset> m_allCards;
    private TradingCardAsset[] m_allCardsByName;
    private TradingCardAsset[] m_allCardsByDescription;

    public override bool Activated
    {
        get { return m_enabled; }
        set
        {
            m_enabled = value;
            gameObject.SetActive(m_enabled);
        }
    }

    /// <summary>
    /// Restores the last search kept in PlayerPrefs and hides the window until a shortcut activates
    /// it.
    /// </summary>
    private void Awake()
    {
        m_search = PlayerPrefs.GetString("CardDropperSearch");
        Activated = false;
    }

    private void OnGUI()
    {
        Event ev = Event.current;
        // The field and lists end at x 360, so any click further right closes the window, as
        // Escape does.
        if (ev.type == EventType.MouseDown && ev.mousePosition.x > 370
            || ev.type == EventType.KeyDown && ev.keyCode == KeyCode.Escape)
        {
            Activated = false;
            return;
        }

        int lineHeight = 20;

        GUI.Label(new Rect(10, 10, 50, 20), "Carte :");
        GUI.SetNextControlName("SearchField");
        m_search = GUI.TextField(new Rect(60, 10, 300, lineHeight), m_search, LIMIT);

        // Puts keyboard focus back in the search field whenever no control has it, so typing goes
        // straight into the search.
        if (GUI.GetNameOfFocusedControl() == string.Empty)
        {
            GUI.FocusControl("SearchField");
        }

        if (GUI.Button(new Rect(370, 10, 20, lineHeight), "x"))
        {
            Activated = false;
            return;
        }

        string newSearch = m_search.ToLowerInvariant();
        // Comparing the lowercased text means a change of case alone keeps the cached results; a
        // real change clears both caches so the getters below rebuild them, and saves the raw
        // text.
        if (newSearch != m_lastSearch)
        {
            m_lastSearch = newSearch;
            m_allCardsByName = null;
            m_allCardsByDescription = null;
            PlayerPrefs.SetString("CardDropperSearch", m_search);
        }

        // The second list is placed from the value the first call returns: with 3 name matches and
        // lineHeight 20, SearchCardIn returns 40 + 60 = 100, so the description header sits at y
        // 150.
        int height = SearchCardIn(AllCardsByName, 60, 40, "by name", lineHeight);
        SearchCardIn(AllCardsByDescription, 60, 50 + height, "by description", lineHeight);
    }

    private List<TradingCardAsset> AllCards
    {
        get
        {
            // Built once per window from the game's card list, keeping only cards whose data is
            // spell, summon or AoE.
            return m_allCards ?? (m_allCards = GameSingleton.Instance.AllTradingCards.Where(c => c.CardDataAsset.IsSpellOrSummonOrAoe).ToList());
        }
    }

    private TradingCardAsset[] AllCardsByName
    {
        get
        {
            return m_allCardsByName ?? (m_allCardsByName = AllCards.Where(c => StringUtility.ContainsIgnoreCase(i18n.DisplayedName(c), m_lastSearch) || StringUtility.ContainsIgnoreCase(c.name, m_lastSearch)).ToArray());
        }
    }

    private TradingCardAsset[] AllCardsByDescription
    {
        get
        {
            // Contains is true for an empty search, so with no search text every card is listed
            // here.
            return m_allCardsByDescription ?? (m_allCardsByDescription = AllCards.Where(c => i18n.DisplayedDescription(c).ToLowerInvariant().Contains(m_lastSearch)).ToArray());
        }
    }

    /// <summary>
    /// Draws a header with the match count, then at most LIMIT names in a one-column grid, and
    /// returns y plus the grid height, one line more when the ... row is drawn. The grid is drawn
    /// with no selection, so any click yields the clicked index; holding Shift sends the card to
    /// the opponent.
    /// </summary>
    private int SearchCardIn(TradingCardAsset[] cards, int x, int y, string filter, int lineHeight)
    {
        List<string> names = cards.Select(c => c.name).ToList();
        GUI.Label(new Rect(x, y, 300, lineHeight), names.Count + " card(s) found " + filter, "box");

        string[] cn = names.Take(LIMIT).ToArray();
        int height = cn.Length*lineHeight;
        Rect cardsRect = new Rect(x, y + lineHeight, 300, height);
        GUI.Box(cardsRect, string.Empty, "box");
        int selectedCard = GUI.SelectionGrid(cardsRect, -1, cn, 1);
        if (selectedCard >= 0)
        {
            bool opponent = Event.current.shift;
            SendMessageDrawCard(cards[selectedCard].Id, opponent);
        }
        y += height;

        if (names.Count > LIMIT)
        {
            y += lineHeight;
            GUI.Label(new Rect(60, y, 300, lineHeight), "...", "box");
        }

        return y;
    }

    /// <summary>
    /// Does nothing without a connection. Outside a fight the opponent flag is not used and the
    /// command goes to the player service rather than the game service.
    /// </summary>
    private void SendMessageDrawCard(TradingCardId tradingCardId, bool opponent)
    {
        IOmgConnection connection = OmgMain.Connection;
        if (connection == null)
            return;

        if (OmgMain.FightInfo != null)
        {
            CheatingDrawCardCmd cmd = CheatingDrawCardCmd.CreateBuilder()
                .SetTradingCardId(tradingCardId.Value)
                .SetOpponent(opponent).Build();
            connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID);
        }
        else
        {
            CheatingAddCardToCollectionCmd cmd = CheatingAddCardToCollectionCmd.CreateBuilder()
                .SetTradingCardId(tradingCardId.Value).Build();
            OmgMain.Connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID);
        }
    }
}
