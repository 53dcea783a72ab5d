				
/*
 * Card configuration type with no fields, tagged only with an edition name.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardConfig")]
	public class CardConfigData
	{		

		public CardConfigData()
		{		
		}
	}
}
