/*
 * Unlock data kind with no fields, tagged with EditionName UnlockWithQuest.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("UnlockWithQuest")]
	public class UnlockWithQuestData : AbstractUnlockData
	{
		public UnlockWithQuestData()
		{
		}
	}
}
