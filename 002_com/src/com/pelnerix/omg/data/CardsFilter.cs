				
/*
 * Abstract base for card filters, carrying only its edition name attribute.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardsFilter")]
	public abstract class CardsFilter
	{		

		public CardsFilter()
		{		
		}
	}
}
