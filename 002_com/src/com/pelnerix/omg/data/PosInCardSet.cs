/*
 * Where in a card set: Top 0, Bottom 1, Random 2.
 */
namespace com.pelnerix.omg.data
{
	public enum PosInCardSet
	{
		[EditionName("Top")]
		Top = 0,

		[EditionName("Bottom")]
		Bottom = 1,

		[EditionName("Random")]
		Random = 2,
	}
}
