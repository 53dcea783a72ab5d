/*
 * Records where an offering comes from: an evolutive card at some level, or a quest.
 */
namespace Assets.Code.Game.Offerings
{
	public abstract class OfferingOrigin
	{
	}
	
	public class OfferingOriginEvolutiveCard : OfferingOrigin
	{
		public readonly EvolutiveCardAsset EvolutiveCard;
		public readonly int Level;

		public OfferingOriginEvolutiveCard(EvolutiveCardAsset card, int level)
		{
			EvolutiveCard = card;
			// Stores the Level field of the entry at that position in the card's level list, not
			// the position itself.
			var lvl = card.Data.Levels[level];
			Level = lvl.Level;
		}
	}
	
	public class OfferingOriginQuest : OfferingOrigin
	{
		public readonly Quest Quest;

		public OfferingOriginQuest(Quest quest)
		{
			Quest = quest;
		}
	}
}
