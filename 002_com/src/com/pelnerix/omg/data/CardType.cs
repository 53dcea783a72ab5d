/*
 * Seven card kinds numbered from zero; Summon is zero, so an unset CardType reads as Summon.
 */
namespace com.pelnerix.omg.data
{
	public enum CardType
	{
		[EditionName("Summon")]
		Summon = 0,
		
		[EditionName("Spell")]
		Spell,
		
		[EditionName("Aoe")]
		Aoe,
		
		[EditionName("Dofus")]
		Dofus,
		
		[EditionName("GameRules")]
		GameRules,

		[EditionName("Equipment")]
		Equipment,

		[EditionName("FighterCard")]
		FighterCard
	}
}
