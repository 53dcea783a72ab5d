/*
 * Works out how much currency the player would get by selling surplus cards. For each rarity,
 * every card's owned count above that rarity's per-deck maximum is multiplied by the rarity's
 * selling price, and the results are summed.
 */
using System;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.UI.Collection
{
    public static class RecycleHelper
    {
        public static int TotalRecycleValue()
        {
            int totalPrice = 0;
            var cards = GameSingleton.Instance.AllDisplayableTradingCards;
            var cardsCount = OmgMain.PlayerProfile.Cards;

            foreach (CardRarity rarity in Enum.GetValues(typeof(CardRarity)))
            {
                int maxPerDeck = OmgMain.DeckConfiguration.GetMaxPerDeck(rarity);

                int extraNumber = 0;
                foreach (int extraCount in cards
                    .Where(cardAsset => cardAsset.CardData.Rarity == rarity)
                    .Select(cardAsset => cardsCount.GetIfExists(cardAsset.Id) - maxPerDeck)
                    .Where(count => count > 0))
                {
                    extraNumber += OmgMain.DeckConfiguration.GetSellingPrice(rarity) * extraCount;
                }

                totalPrice += extraNumber;
            }

            return totalPrice;
        }
    }
}
