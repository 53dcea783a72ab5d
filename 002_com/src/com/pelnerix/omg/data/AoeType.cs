/*
 * Eight area-effect kinds, Trap as zero through Summon as seven, each EditionName matching its
 * member name.
 */
namespace com.pelnerix.omg.data
{
	public enum AoeType
	{
		[EditionName("Trap")]
		Trap = 0,

		[EditionName("Glyph")]
		Glyph,

		[EditionName("Seed")]
		Seed,

		[EditionName("Bush")]
		Bush,

		[EditionName("Prism")]
		Prism,

		[EditionName("Graveyard")]
		Graveyard,

		[EditionName("Tile")]
		Tile,

		[EditionName("Summon")]
		Summon,
	}
}
