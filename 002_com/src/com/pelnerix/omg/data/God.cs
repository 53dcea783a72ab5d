/*
 * Explicit values with gaps: no member has 5 or 9, Sadida is 10, and None is zero, so an unset God
 * reads as None.
 */
namespace com.pelnerix.omg.data
{
	public enum God
	{
		[EditionName("None")]
		None = 0,

		[EditionName("Iop")]
		Iop = 1,

		[EditionName("Cra")]
		Cra = 2,

		[EditionName("Eniripsa")]
		Eniripsa = 3,

		[EditionName("Ecaflip")]
		Ecaflip = 4,

		[EditionName("Sram")]
		Sram = 6,

		[EditionName("Xelor")]
		Xelor = 7,

		[EditionName("Sacrieur")]
		Sacrieur = 8,

		[EditionName("Sadida")]
		Sadida = 10,
	}
}
