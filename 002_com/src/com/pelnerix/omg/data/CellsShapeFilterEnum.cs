/*
 * Two cell shapes, Cross at zero and Square at one; their EditionNames are lowercase.
 */
namespace com.pelnerix.omg.data
{
	public enum CellsShapeFilterEnum
	{
		[EditionName("cross")]
		Cross = 0,

		[EditionName("square")]
		Square,
	}
}
