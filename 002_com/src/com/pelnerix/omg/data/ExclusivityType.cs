/*
 * Six exclusivity kinds numbered from zero, where None is zero, so an unset value means None.
 */
namespace com.pelnerix.omg.data
{
	public enum ExclusivityType
	{
		[EditionName("None")]
		None = 0,

		[EditionName("Community")]
		Community,

		[EditionName("Promotional")]
		Promotional,

		[EditionName("Tournament")]
		Tournament,

		[EditionName("Adventure")]
		Adventure,

		[EditionName("Treasure")]
		Treasure,
	}
}
