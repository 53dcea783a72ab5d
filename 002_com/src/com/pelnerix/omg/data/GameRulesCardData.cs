				
/*
 * Card subtype with no fields of its own, always reporting CardType.GameRules.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("GameRulesCard")]
	public class GameRulesCardData : CardData
	{		

		public GameRulesCardData()
		{		
		}

		public override CardType CardType { get { return CardType.GameRules; } }
	}
}
