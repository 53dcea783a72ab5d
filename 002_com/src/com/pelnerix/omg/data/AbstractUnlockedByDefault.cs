/*
 * Empty abstract layer over AbstractUnlockData; ChatUnlockedByDefault and UnlockedByDefault extend
 * it.
 */
using com.pelnerix.omg;

namespace com.pelnerix.omg.data
{
	[EditionName("AbstractUnlockedByDefault")]
	public abstract class AbstractUnlockedByDefault : AbstractUnlockData
	{
		public AbstractUnlockedByDefault()
			: base()
		{
		}
	}
}
