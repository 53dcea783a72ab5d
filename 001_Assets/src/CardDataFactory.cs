/*
 * Builds an empty CardData of the subclass that matches a card type and stamps the given id on it.
 * CardDataAsset.CreateNewData relies on it, and any type outside the five handled cases throws
 * NotSupportedException.
 */
using System;
using com.pelnerix.omg.data;

public static class CardDataFactory
{
    public static CardData Create(CardDataId id, CardType type)
    {
		CardData cardData;

		switch (type)
		{
			case CardType.Spell:
				cardData = new SpellCardData();
				break;
			case CardType.Summon:
				cardData = new SummonCardData();
				break;
            case CardType.Aoe:
                cardData = new AoeCardData();
                break;
            case CardType.Dofus:
                cardData = new DofusCardData();
                break;
            case CardType.GameRules:
                cardData = new GameRulesCardData();
                break;
            default:
				throw new NotSupportedException("Unsupported type=" + type);
		}

		cardData.Id = id;

		return cardData;
	}

}
