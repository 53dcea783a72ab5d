				
/*
 * Abstract base for reward items; subclasses add the reward's own fields.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("AbstractRewardItem")]
	public abstract class AbstractRewardItemData
	{		

		public AbstractRewardItemData()
		{		
		}
	}
}
