/*
 * Single tag member, TUTO, at zero, which is also the default.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum QuestTag
	{
		[EditionName("TUTO"),Description("quete de tutoriel tutoriel")]
		TUTO=0
	}
}
