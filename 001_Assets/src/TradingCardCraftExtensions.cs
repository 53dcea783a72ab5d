using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;

/// <summary>
/// Whether the player may craft a card with fragments right now, and why not.
/// </summary>
public enum CraftAvailability
{
	Ok,
	NotEnoughResources,
	AlreadyMaxedOut,
	OnlyAvailableThroughEvolutiveCards,
	OnlyAvailableThroughOfferingPageCompletion,
	CantCraftCommunityCards,
	CantCraftPromotionalCards,
	CantCraftTournamentCards,
	CantCraftAdventureCards,
	CantCraftTreasureCards,
}

/// <summary>
/// Whether the player may recycle one copy of a card into fragments.
/// </summary>
public enum RecycleAvailability
{
	Ok,
	NotEnoughCardsAvailable,
}

/// <summary>
/// How the collection's zoom shows a card: a regular card, an evolutive card's first level, one
/// of its higher levels, a card given by an offering, or a card given by completing an offering
/// sheet.
/// </summary>
public enum CardDisplayType
{
	Regular,
	InfiniteLvl1,
	InfiniteLvl23,
	OfferingReward,
	OfferingEliacubeReward,
}

public static class TradingCardCraftExtensions
{
	public static CardDisplayType DisplayType(this TradingCardAsset card)
	{
		GameSingleton game = GameSingleton.Instance;
		if (OmgMain.OfferingsManager.UnlockedCardsPerSheet.ContainsKey(card.Id))
		{
			return CardDisplayType.OfferingEliacubeReward;
		}
		if (game.EvolutiveCardLevelUpOnlyTradingCards.ContainsKey(card.Id))
		{
			return CardDisplayType.InfiniteLvl23;
		}
		if (game.EvolutiveCardBaseTradingCards.Contains(card.Id))
		{
			return CardDisplayType.InfiniteLvl1;
		}
		if (IsOfferingCard(card.Id))
		{
			return CardDisplayType.OfferingReward;
		}
		return CardDisplayType.Regular;
	}

	/// <summary>
	/// A card the player already owns as many times as a deck may hold is maxed out; a card that
	/// only comes from an evolutive card, an offering or an exclusive source is never crafted; the
	/// others need the fragments of their buying price.
	/// </summary>
	public static CraftAvailability CanBeCrafted(this TradingCardAsset card)
	{
		CardData data = card.CardData;
		int owned = OmgMain.PlayerProfile.Cards.GetIfExists(card.Id);
		if (owned >= OmgMain.DeckConfiguration.GetMaxPerDeck(data.Rarity))
		{
			return CraftAvailability.AlreadyMaxedOut;
		}

		switch (card.DisplayType())
		{
			case CardDisplayType.InfiniteLvl23:
			case CardDisplayType.OfferingReward:
				return CraftAvailability.OnlyAvailableThroughEvolutiveCards;
			case CardDisplayType.OfferingEliacubeReward:
				return CraftAvailability.OnlyAvailableThroughOfferingPageCompletion;
		}

		switch (data.Exclusivity)
		{
			case ExclusivityType.Community:
				return CraftAvailability.CantCraftCommunityCards;
			case ExclusivityType.Promotional:
				return CraftAvailability.CantCraftPromotionalCards;
			case ExclusivityType.Tournament:
				return CraftAvailability.CantCraftTournamentCards;
			case ExclusivityType.Adventure:
				return CraftAvailability.CantCraftAdventureCards;
			case ExclusivityType.Treasure:
				return CraftAvailability.CantCraftTreasureCards;
		}

		if (OmgMain.PlayerProfile.Fragments < OmgMain.DeckConfiguration.GetBuyingPrice(data.Rarity, card.Data.IsFoil))
		{
			return CraftAvailability.NotEnoughResources;
		}
		return CraftAvailability.Ok;
	}

	/// <summary>
	/// A copy can be recycled only when the player owns one.
	/// </summary>
	public static RecycleAvailability CanBeRecycled(this TradingCardAsset card)
	{
		int owned = OmgMain.PlayerProfile.Cards.GetIfExists(card.Id);
		return owned > 0 ? RecycleAvailability.Ok : RecycleAvailability.NotEnoughCardsAvailable;
	}

	private static bool IsOfferingCard(TradingCardId id)
	{
		foreach (EvolutiveCardAsset evolutiveCard in GameSingleton.Instance.AllEvolutiveCards)
		{
			foreach (EvolutiveCardLevelData level in evolutiveCard.Data.Levels)
			{
				foreach (OfferingId offeringId in level.Offerings)
				{
					Assets.Code.Game.Offerings.Offering offering = OmgMain.OfferingsManager.Get(offeringId);
					var details = offering == null ? null : offering.Asset.Data.Details as CardGainOfferingDetailsData;
					if (details != null && details.TradingCardId.Equals(id))
					{
						return true;
					}
				}
			}
		}
		return false;
	}
}
