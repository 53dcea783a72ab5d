				
/*
 * Dynamic value subtype with no fields; its type alone carries the meaning.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("Infinity")]
	public class InfinityValue : DynamicValue
	{		

		public InfinityValue()
		{		
		}
	}
}
