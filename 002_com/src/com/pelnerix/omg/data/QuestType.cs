/*
 * Three quest kinds with explicit values: Daily 0, Once 1, EveryDay 2.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum QuestType
	{
		[EditionName("Daily"),Description("Quotidienne")]
		Daily=0,

		[EditionName("Once"),Description("Unique")]
		Once=1,

		[EditionName("EveryDay"),Description("get it everyday")]
		EveryDay=2,
	}
}
