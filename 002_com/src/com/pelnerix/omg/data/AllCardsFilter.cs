				
/*
 * Trading card filter subtype with no settings of its own.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("AllCardsFilter")]
	public class AllCardsFilter : TradingCardsFilter
	{		

		public AllCardsFilter()
		{		
		}
	}
}
