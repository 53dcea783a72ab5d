/*
 * Concrete, field-less subclass of AbstractUnlockedByDefault, tagged UnlockedByDefault.
 */
using com.pelnerix.omg;

namespace com.pelnerix.omg.data
{
	[EditionName("UnlockedByDefault")]
	public class UnlockedByDefault : AbstractUnlockedByDefault
	{
		public UnlockedByDefault()
			: base()
		{
		}
	}
}
