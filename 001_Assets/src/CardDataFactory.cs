using System;
using com.pelnerix.omg.data;

/// <summary>
/// Maps a card type to its concrete data class, so each type gets its own fields.
/// </summary>
public static class CardDataFactory
{
    public static CardData Create(CardDataId id, CardType type)
    {
		CardData cardData;

		switch (type)
		{
			case CardType.SPELL:
				cardData = new SpellCardData();
				break;
			case CardType.SUMMON:
				cardData = new SummonCardData();
				break;
            case CardType.AOE:
                cardData = new AoeCardData();
                break;
            case CardType.DOFUS:
                cardData = new DofusCardData();
                break;
            case CardType.GAMERULES:
                cardData = new GameRulesCardData();
                break;
            // Any type without a case here throws, so adding a CardType value needs a new case.
            default:
				throw new NotSupportedException("Unsupported type=" + type);
		}

		cardData.Id = id;

		return cardData;
	}

}
