/*
 * Holds a list of evolutive card XP changes together with the set of trading cards played. When it
 * is built, it finds the rewards unlocked by level changes and sorts them into offerings and
 * trading card ids. Enumerating it yields the modifications themselves. Concat merges two
 * instances per card, and the merged instance computes its rewards again from the combined XP
 * range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;

public class EvolutiveCardsModifications
    : IEnumerable<EvolutiveCardModification>
{


    /// <summary>
    /// Kept by reference from the constructor; rewards are computed once, so later changes to this
    /// list are not reflected in them.
    /// </summary>
    private readonly IList<EvolutiveCardModification> m_modifications;
    public HashSet<TradingCardId> m_playedTradingCards;

    /// <summary>
    /// Given by the creator; any result of Concat has it set to false.
    /// </summary>
    public readonly bool Initial;


    public EvolutiveCardsModifications(bool initial, IList<EvolutiveCardModification> modifications, HashSet<TradingCardId> tradingCards)
    {
        Initial = initial;
        m_modifications = modifications;
        m_playedTradingCards = tradingCards;

        ComputeUnlockedOfferings ();
    }

    IEnumerator IEnumerable.GetEnumerator ()
    {
        return GetEnumerator();
    }

    public List<EvolutiveCardReward<Offering>> UnlockedOfferings { get; private set; }
    public List<EvolutiveCardReward<TradingCardId>> UnlockedTradingCardIds { get; private set; }

    public bool HasPlayedCard(TradingCardId card)
    {
        return m_playedTradingCards.Contains(card);
    }

    public bool HasLevelUps
    {
        get { return UnlockedOfferings.Count > 0 || UnlockedTradingCardIds.Count > 0; }
    }

    public IEnumerator<EvolutiveCardModification> GetEnumerator ()
    {
        return m_modifications.GetEnumerator();
    }

    public int Count
    {
        get { return m_modifications.Count; }
    }

    private void ComputeUnlockedOfferings()
    {
        UnlockedOfferings = new List<EvolutiveCardReward<Offering>>();
        UnlockedTradingCardIds = new List<EvolutiveCardReward<TradingCardId>>();

        foreach (var modif in m_modifications)
        {
            // The old level is derived from the XP before the change; the new level is the card's
            // stored level.
            int oldLevel = EvolutiveCardsHelper.GetLevelAtXp(modif.PreviousXp);
            int newLevel = modif.Card.m_level;
            // Only the new level's table is read, so a jump from level 1 to 3 collects level 3's
            // offerings and not level 2's.
            if(oldLevel == newLevel)
                continue;

            EvolutiveCardAsset asset = modif.Card.Data;
            // Levels is indexed directly by level number, so it needs an entry for both the old
            // and the new level.
            var cardLevel = asset.Data.Levels[newLevel];
            var offeringIds = cardLevel.Offerings;
            if (offeringIds != null && offeringIds.Count > 0)
            {
                foreach (OfferingId offeringId in offeringIds)
                {
                    var offering = OmgMain.OfferingsManager.Get(offeringId);
                    // Card-type offerings become trading card id rewards through their details
                    // data; every other type is kept as an offering reward.
                    switch (offering.Type)
                    {
                        case OfferingType.Card:
                            var cardData = ((CardGainOfferingDetailsData) offering.Asset.Data.Details);
                            UnlockedTradingCardIds.Add(new EvolutiveCardReward<TradingCardId>(asset, newLevel, cardData.TradingCardId));
                            break;
                        default:
                            UnlockedOfferings.Add (new EvolutiveCardReward<Offering> (asset, newLevel, offering));
                            break;
                    }
                }
            }

            var oldCardLevel = asset.Data.Levels[oldLevel];
            var newCardTradingCardId = cardLevel.RelatedTradingCardId;
            var oldCardTradingCardId = oldCardLevel.RelatedTradingCardId;

            // A change of related trading card between the old and new level adds the new card as
            // a reward as well.
            if (oldCardTradingCardId != newCardTradingCardId)
            {
                UnlockedTradingCardIds.Add(new EvolutiveCardReward<TradingCardId>(asset, newLevel, newCardTradingCardId));
            }
        }
    }

    public EvolutiveCardsModifications Concat(EvolutiveCardsModifications other)
    {
        // A null argument returns this same instance, not a copy.
        if (other == null)
            return this;

        // Merges per card id with the lowest previous XP and the highest new XP; e.g. changes
        // 10→40 and 40→70 become one change 10→70.
        var concattedModifications = m_modifications.Concat(other.m_modifications)
            .GroupBy(modif => modif.Card.m_id)
            .Select(g =>
            {
                EvolutiveCardId id = g.Key;
                int oldXp = g.Min(c => c.PreviousXp);
                int newXp = g.Max(c => c.Card.m_xp);
                return new EvolutiveCardModification (id, newXp, oldXp);
            })
            .ToList();

        // Union of both played sets; a card played in both appears once.
        var cards = new HashSet<TradingCardId>(m_playedTradingCards);
        cards.UnionWith(other.m_playedTradingCards);

        return new EvolutiveCardsModifications (false, concattedModifications, cards);
    }

    public IEnumerable<OfferingId> GetUnlockedOfferingIds()
    {
        // Flattens the offering ids reported as unlocked by each modified card, in modification
        // order.
        return m_modifications.SelectMany(c => c.Card.GetUnlockedOfferingIds());
    }
}
