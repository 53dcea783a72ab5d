				
/*
 * Abstract base for dynamic values; the subclasses shown hold constants, dice, AP counts or
 * infinity.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("Dynamic")]
	public abstract class DynamicValue
	{		

		public DynamicValue()
		{		
		}
	}
}
