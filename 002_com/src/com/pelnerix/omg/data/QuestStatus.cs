/*
 * Quest stages Started 0, Succeed 1, Rewarded 2; an unset value reads as Started.
 */
namespace com.pelnerix.omg.data
{
	public enum QuestStatus
	{
		[EditionName("Started")]
		Started = 0,

		[EditionName("Succeed")]
		Succeed = 1,

		[EditionName("Rewarded")]
		Rewarded = 2,
	}
}
