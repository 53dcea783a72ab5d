/*
 * Set-matching modes: AllOf is 0, NoneOf 1, OneOf 2.
 */
namespace com.pelnerix.omg.data
{
	public enum PropertyFilterTypeEnum
	{
		[EditionName("AllOf")]
		AllOf = 0,

		[EditionName("NoneOf")]
		NoneOf = 1,

		[EditionName("OneOf")]
		OneOf = 2,
	}
}
