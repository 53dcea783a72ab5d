/*
 * Holds one player deck: its identifier, god, editable name and an ordered list of card ids, plus
 * two count tables built from that list, one per card id and one per evolutive card. The
 * constructor builds both tables from the list. After that, addCard and removeCard keep the list
 * and the tables in step, so the list should change only through them. Preset and Custom differ
 * only in the custom flag they put in the identifier. ManaCurve reads the list to tally cards by
 * action-point cost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

public class Deck
{
    private readonly DeckIdentifier m_identifier;
    private readonly God m_god;
    /// <summary>
    /// Ordered card list, duplicates allowed; the order matters to Illustration, which uses the
    /// last card, and to ContentEquals.
    /// </summary>
    private readonly List<TradingCardId> m_cardGuids;
    /// <summary>
    /// Occurrences per card id; a card that is in the list three times maps to 3.
    /// </summary>
    private readonly Dictionary<TradingCardId, int> m_cardCount;
    /// <summary>
    /// Occurrences per evolutive card; cards that have no evolutive card are not counted here.
    /// </summary>
    private readonly Dictionary<EvolutiveCardId, int> m_evoCardCount;

    private Deck(DeckIdentifier id, God god, string name, IEnumerable<TradingCardId> cards)
    {
        m_identifier = id;
        m_god = god;
        Name = name;
        m_cardGuids = cards.ToList();
        m_cardCount = getAllCardCount(m_cardGuids);
        m_evoCardCount = getAllEvoCardCount(m_cardGuids);
    }

    public DeckPresetId Id
    {
        get { return m_identifier.DeckId; }
    }

    public bool IsCustom
    {
        get { return m_identifier.IsCustom; }
    }

    public God God
    {
        get { return m_god; }
    }

    public string Name { get; set; }

    /// <summary>
    /// Uses the illustration of the most recently added card. An empty deck falls back to the first
    /// owned card of the deck's god, and the result is null if there is none.
    /// </summary>
    public Sprite Illustration
    {
        get
        {
            TradingCardAsset t;
            if (m_cardGuids != null && m_cardGuids.Count > 0)
            {
                t = GameSingleton.Instance.GetTradingCard((TradingCardId)m_cardGuids.Last().Value);
            }
            else
            {
                t = OmgMain.PlayerProfile.OwnedTradingCards.FirstOrDefault(c => c.CardData.GodType == God);
            }

            if (t == null)
            {
                return null;
            }

            return t.LoadIllustrationImmediate();
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, so adding to it directly leaves CardCount and the
    /// evolutive counts stale.
    /// </summary>
    public List<TradingCardId> CardGuids
    {
        get { return m_cardGuids; }
    }

    public Dictionary<TradingCardId, int> CardCount
    {
        get { return m_cardCount; }
    }

    /// <summary>
    /// Tallies cards into 8 cost buckets, with costs above 7 clamped into the last one; a cost of 9
    /// goes to index Math.Min(9, 7) = 7.
    /// </summary>
    public struct ManaCurve
    {
        public readonly int nbTot;
        public readonly int nbSummon;
        public readonly int nbSpell;
        public readonly int[] nbSummonByCost;
        public readonly int[] nbSpellByCost;
        public readonly int[] nbCardByCost;

        public int nbMaxPerCost
        {
            get { return nbCardByCost.Max(); }
        }

        public float NbSummonPercent
        {
            get { return (float)nbSummon / nbTot; }
        }

        public float NbSpellPercent
        {
            get { return (float)nbSpell / nbTot; }
        }

        public ManaCurve(Deck deck)
        {
            nbTot = deck.CardGuids.Count;
            nbSummon = 0;
            nbSpell = 0;
            nbSpellByCost = new int[8];
            nbSummonByCost = new int[8];
            nbCardByCost = new int[8];
            nbCardByCost = new int[8];
            for (var i = 0; i < deck.CardGuids.Count; i++)
            {
                var card = GameSingleton.Instance.GetTradingCard(deck.CardGuids[i]);
                // Spell and Aoe cards count as spells and Summon cards as summons. Cards of
                // any other type still count in nbCardByCost.
                if (card.CardType == CardType.Spell || card.CardType == CardType.Aoe)
                {
                    nbSpell++;
                    nbSpellByCost[Math.Min(card.CardData.CostAP, nbSpellByCost.Length - 1)]++;
                }
                else if (card.CardType == CardType.Summon)
                {
                    nbSummon++;
                    nbSummonByCost[Math.Min(card.CardData.CostAP, nbSummonByCost.Length - 1)]++;
                }
                nbCardByCost[Math.Min(card.CardData.CostAP, nbSummonByCost.Length - 1)]++;
            }
            // Raised to at least 1 so that the percent properties give 0 (0 / 1) instead of NaN
            // for an empty deck.
            nbTot = Math.Max(1, deck.CardGuids.Count);
        }
    }

    public static Deck Preset(DeckPresetId id, God god, string name, IEnumerable<TradingCardId> cards)
    {
        return new Deck(new DeckIdentifier(id, false), god, name, cards);
    }

    public static Deck Custom(DeckPresetId id, God god, string name, IEnumerable<TradingCardId> cards)
    {
        return new Deck(new DeckIdentifier(id, true), god, name, cards);
    }

    /// <summary>
    /// Creates a custom deck with a fresh random Guid as its id and no cards.
    /// </summary>
    public static Deck Custom(God god, string name)
    {
        return Custom((DeckPresetId)System.Guid.NewGuid(), god, name, Enumerable.Empty<TradingCardId>());
    }

    /// <summary>
    /// Keeps the identifier but gets its own list, so later changes to the copy do not touch this
    /// deck's cards; the constructor rebuilds the counts.
    /// </summary>
    public Deck Copy()
    {
        return new Deck(m_identifier, m_god, Name, new List<TradingCardId>(m_cardGuids));
    }

    /// <summary>
    /// Appends the card and raises its count, and if the card maps to an evolutive card, that
    /// card's count too.
    /// </summary>
    public void addCard(TradingCardId cardId)
    {
        m_cardGuids.Add(cardId);
        m_cardCount.AdjustOrPut(cardId, 1, 1);
        var evo = GameSingleton.Instance.GetEvolutiveCardByTradingCard(cardId);
        if (null != evo)
        {
            m_evoCardCount.AdjustOrPut(evo.Id, 1, 1);
        }
    }

    /// <summary>
    /// List.Remove drops only the first occurrence of the card; the matching counts are lowered.
    /// </summary>
    public void removeCard(TradingCardId cardId)
    {
        m_cardGuids.Remove(cardId);
        m_cardCount.AdjustOrPut(cardId, -1, 0);
        var evo = GameSingleton.Instance.GetEvolutiveCardByTradingCard(cardId);
        if (null != evo)
        {
            m_evoCardCount.AdjustOrPut(evo.Id, -1, 0);
        }
    }

    public int GetCardOccurenceNumber(TradingCardId cardId)
    {
        return m_cardCount.GetIfExists(cardId, 0);
    }

    public IEnumerable<EvolutiveCardId> GetEvolutiveCards()
    {
        return m_evoCardCount.Keys;
    }

    public int getEvolutiveCardsCount()
    {
        // Aggregate without a seed throws on an empty sequence, so a deck without evolutive cards
        // must return 0 here first.
        if (m_evoCardCount.Count == 0)
        {
            return 0;
        }
        return m_evoCardCount.Values.Aggregate((a, b) => a + b);
    }

    public decimal GetEvolutiveCardsCount(EvolutiveCardId id)
    {
        return m_evoCardCount.GetIfExists(id, 0);
    }

    private static Dictionary<TradingCardId, int> getAllCardCount(IEnumerable<TradingCardId> cardGuids)
    {
        return cardGuids
            .GroupBy(c => c)
            .ToDictionary(g => g.Key, g => g.Count());
    }

    /// <summary>
    /// Maps each card to its evolutive card, drops those that have none and counts per evolutive
    /// id; two cards sharing one evolutive card give that id a count of 2.
    /// </summary>
    private static Dictionary<EvolutiveCardId, int> getAllEvoCardCount(IEnumerable<TradingCardId> cardGuids)
    {
        return cardGuids
            .Select(c => GameSingleton.Instance.GetEvolutiveCardByTradingCard(c))
            .Where(e => e != null)
            .GroupBy(c => c.Id)
            .ToDictionary(g => g.Key, g => g.Count());
    }

    /// <summary>
    /// Compares god, name and card order but not the identifier, so decks with different ids and
    /// the same content are equal, while [A, B] and [B, A] are not.
    /// </summary>
    public static bool ContentEquals(Deck a, Deck b)
    {
        return a.m_god == b.m_god &&
               System.String.Equals(a.Name, b.Name) &&
               a.m_cardGuids.SequenceEqual(b.m_cardGuids);
    }
}
