/*
 * Checks deck rules taken from OmgMain.DeckConfiguration: whether a deck holds exactly the
 * configured card count, and whether a given card may be added.
 */
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;

public class DeckValidator
{
    public enum DeckValidity
    {
        Valid,
        NotEnoughcards,
        ToMuchCards
    }

    public enum CardValidity
    {
        Valid,
        MaxTradingCardCountReached,
        MaxEvolutiveCardCountReached,
        MaxSpecificEvolutiveCardCountReached,
        DeckFull,
        CardUnknown,
        InvalidGod
    }

    /// <summary>
    /// Only an exact count is valid. For example, with MaxCardPerDeck 30, 29 cards give
    /// NotEnoughcards and 31 cards give ToMuchCards.
    /// </summary>
    public static DeckValidity IsDeckValid(Deck deck)
    {
        if (deck.CardGuids.Count() < OmgMain.DeckConfiguration.MaxCardPerDeck)
        {
            return DeckValidity.NotEnoughcards;
        }

        if (deck.CardGuids.Count() > OmgMain.DeckConfiguration.MaxCardPerDeck)
        {
            return DeckValidity.ToMuchCards;
        }

        return DeckValidity.Valid;
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure is returned: unknown card, wrong god,
    /// total evolutive limit, limit for that evolved version, per-rarity copy limit, then full
    /// deck. So a full deck reports an earlier limit if the card also hits one.
    /// </summary>
    public static CardValidity CanAddCard(TradingCardId cardId, Deck deck)
    {
        TradingCardAsset card = GameSingleton.Instance.GetTradingCard(cardId);

        if (null == card)
        {
            return CardValidity.CardUnknown;
        }

        // Cards of God.None fit any deck.
        if (card.CardData.GodType != God.None && card.CardData.GodType != deck.God)
        {
            return CardValidity.InvalidGod;
        }

        EvolutiveCardAsset evolvedVersion =
            GameSingleton.Instance.GetEvolutiveCardByTradingCard(cardId);

        // These two limits apply only to trading cards that have an evolved version.
        if (null != evolvedVersion)
        {
            if (deck.getEvolutiveCardsCount() >= OmgMain.DeckConfiguration.MaxEvolutiveCardsPerDeck)
            {
                return CardValidity.MaxEvolutiveCardCountReached;
            }

            decimal nbEvolvedCard = deck.GetEvolutiveCardsCount(evolvedVersion.Id);

            if (nbEvolvedCard >= OmgMain.DeckConfiguration.MaxEvolutiveCardVersionsPerDeck)
            {
                return CardValidity.MaxSpecificEvolutiveCardCountReached;
            }
        }
        
        int nbCardOccurence = deck.GetCardOccurenceNumber(cardId);
        // Copies are counted per card id, and the limit depends on the card's rarity.
        if (nbCardOccurence >= OmgMain.DeckConfiguration.GetMaxPerDeck(card.CardData.Rarity))
        {
            return CardValidity.MaxTradingCardCountReached;
        }

        if (deck.CardGuids.Count() >= OmgMain.DeckConfiguration.MaxCardPerDeck)
        {
            return CardValidity.DeckFull;
        }

        return CardValidity.Valid;
    }
}
