/*
 * Kinds of cast target. Every member carries an EditionName identical to its own name plus the
 * IsCell attribute, the IsGod attribute, or, for Cell alone, both; AnyGod, AlliedGod and
 * OpponentGod are the only members marked IsGod without IsCell. Numbering starts at one with Cell,
 * so the zero default of an unset CastTarget matches no member. Each later member takes the
 * previous value plus one, so inserting a member anywhere but the end renumbers all that follow,
 * while appending after OpponentSummonWithRangeGreaterThan1, at 110, keeps existing values.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum CastTarget
	{
		/// <summary>
		/// Cell = 1 sets the base, and EmptyCell is 2, AnySummon is 3 and so on, so a member's
		/// value equals its position in the list with Cell counted as first.
		/// </summary>
		[EditionName("Cell"), IsCell, IsGod]
		Cell = 1,

		[EditionName("EmptyCell"), IsCell]
		EmptyCell,

		[EditionName("AnySummon"), IsCell]
		AnySummon,

		[EditionName("AlliedSummon"), IsCell]
		AlliedSummon,

		[EditionName("OpponentSummon"), IsCell]
		OpponentSummon,

		[EditionName("AnyDofus"), IsCell]
		AnyDofus,

		[EditionName("AlliedDofus"), IsCell]
		AlliedDofus,
		
		[EditionName("OpponentDofus"), IsCell]
		OpponentDofus,
		
		/// <summary>
		/// The god targets take 9, 10 and 11; filtering members by IsGod yields these three plus
		/// Cell, which carries both attributes.
		/// </summary>
		[EditionName("AnyGod"), IsGod]
		AnyGod,
		
		[EditionName("AlliedGod"), IsGod]
		AlliedGod,
		
		[EditionName("OpponentGod"), IsGod]
		OpponentGod,
		
		[EditionName("EmptyAlliedSpawnCells"), IsCell]
		EmptyAlliedSpawnCells,

		[EditionName("EmptyOpponentSpawnCells"), IsCell]
		EmptyOpponentSpawnCells,

		[EditionName("AoeTrap"), IsCell]
		AoeTrap,

		[EditionName("AoeGlyph"), IsCell]
		AoeGlyph,

		[EditionName("AnySummonSameFamily"), IsCell]
		AnySummonSameFamily,

		/// <summary>
		/// The AT threshold in a name does not follow value order: this 4AT member is 17, 3AT is
		/// 19, 5AT is 22, and 1AT, 2AT and 6AT to 9AT come later at 30 to 35.
		/// </summary>
		[EditionName("OpponentSummonLessEqual4AT"), IsCell]
		OpponentSummonLessEqual4AT,

		[EditionName("SummonOrDofus"), IsCell]
		SummonOrDofus,

		[EditionName("OpponentSummonLessEqual3AT"), IsCell]
		OpponentSummonLessEqual3AT,

		[EditionName("EmptyAlliedCells"), IsCell]
		EmptyAlliedCells,

		[EditionName("EmptyOpponentCells"), IsCell]
		EmptyOpponentCells,
		
		[EditionName("OpponentSummonLessEqual5AT"), IsCell]
		OpponentSummonLessEqual5AT,

		[EditionName("AlliedAoeTrap"), IsCell]
		AlliedAoeTrap,

		[EditionName("AlliedAoeGlyph"), IsCell]
		AlliedAoeGlyph,

		[EditionName("OpponentAoeTrap"), IsCell]
		OpponentAoeTrap,

		[EditionName("OpponentAoeGlyph"), IsCell]
		OpponentAoeGlyph,

		[EditionName("AnyWoundedSummon"), IsCell]
		AnyWoundedSummon,

		[EditionName("EmtpyAdjacentCellOnAdjacentRow"), IsCell]
		EmtpyAdjacentCellOnAdjacentRow,
		
		[EditionName("AnySummonWithRange"), IsCell]
		AnySummonWithRange,

		[EditionName("OpponentSummonLessEqual1AT"), IsCell]
		OpponentSummonLessEqual1AT,

		[EditionName("OpponentSummonLessEqual2AT"), IsCell]
		OpponentSummonLessEqual2AT,

		[EditionName("OpponentSummonLessEqual6AT"), IsCell]
		OpponentSummonLessEqual6AT,

		[EditionName("OpponentSummonLessEqual7AT"), IsCell]
		OpponentSummonLessEqual7AT,

		[EditionName("OpponentSummonLessEqual8AT"), IsCell]
		OpponentSummonLessEqual8AT,

		[EditionName("OpponentSummonLessEqual9AT"), IsCell]
		OpponentSummonLessEqual9AT,

		/// <summary>
		/// The AnySummonLessEqual run is contiguous and ordered: threshold n has value 35 + n, so
		/// 1AT is 36 and 9AT is 44.
		/// </summary>
		[EditionName("AnySummonLessEqual1AT"), IsCell]
		AnySummonLessEqual1AT,

		[EditionName("AnySummonLessEqual2AT"), IsCell]
		AnySummonLessEqual2AT,

		[EditionName("AnySummonLessEqual3AT"), IsCell]
		AnySummonLessEqual3AT,

		[EditionName("AnySummonLessEqual4AT"), IsCell]
		AnySummonLessEqual4AT,

		[EditionName("AnySummonLessEqual5AT"), IsCell]
		AnySummonLessEqual5AT,

		[EditionName("AnySummonLessEqual6AT"), IsCell]
		AnySummonLessEqual6AT,

		[EditionName("AnySummonLessEqual7AT"), IsCell]
		AnySummonLessEqual7AT,

		[EditionName("AnySummonLessEqual8AT"), IsCell]
		AnySummonLessEqual8AT,

		[EditionName("AnySummonLessEqual9AT"), IsCell]
		AnySummonLessEqual9AT,

		[EditionName("AlliedTofu"), IsCell]
		AlliedTofu,

		[EditionName("AlliedSummonSameFamily"), IsCell]
		AlliedSummonSameFamily,

		/// <summary>
		/// Seed, Bush and Prism each get an any, allied and opponent triple in that order, 47 to
		/// 55; the Trap and Glyph equivalents are split between 14, 15 and 23 to 26.
		/// </summary>
		[EditionName("AoeSeed"), IsCell]
		AoeSeed,

		[EditionName("AlliedAoeSeed"), IsCell]
		AlliedAoeSeed,

		[EditionName("OpponentAoeSeed"), IsCell]
		OpponentAoeSeed,

		[EditionName("AoeBush"), IsCell]
		AoeBush,

		[EditionName("AlliedAoeBush"), IsCell]
		AlliedAoeBush,

		[EditionName("OpponentAoeBush"), IsCell]
		OpponentAoeBush,

		[EditionName("AoePrism"), IsCell]
		AoePrism,

		[EditionName("AlliedAoePrism"), IsCell]
		AlliedAoePrism,

		[EditionName("OpponentAoePrism"), IsCell]
		OpponentAoePrism,

		[EditionName("AlliedDofusDestroyed"), IsCell]
		AlliedDofusDestroyed,

		[EditionName("AlliedDofusWithEquipement"), IsCell]
		AlliedDofusWithEquipement,

		[EditionName("AlliedDofusWithoutEquipement"), IsCell]
		AlliedDofusWithoutEquipement,

		[EditionName("AnyInfiniteSummon"), IsCell]
		AnyInfiniteSummon,

		[EditionName("EmptyCellInFrontUpTo3Away"), IsCell]
		EmptyCellInFrontUpTo3Away,

		/// <summary>
		/// Here threshold n maps to 60 + n, from 1AT at 61 to 8AT at 68; this MoreEqual run stops
		/// at 8 while the LessEqual runs reach 9.
		/// </summary>
		[EditionName("AnySummonMoreEqual1AT"), IsCell]
		AnySummonMoreEqual1AT,

		[EditionName("AnySummonMoreEqual2AT"), IsCell]
		AnySummonMoreEqual2AT,

		[EditionName("AnySummonMoreEqual3AT"), IsCell]
		AnySummonMoreEqual3AT,

		[EditionName("AnySummonMoreEqual4AT"), IsCell]
		AnySummonMoreEqual4AT,

		[EditionName("AnySummonMoreEqual5AT"), IsCell]
		AnySummonMoreEqual5AT,

		[EditionName("AnySummonMoreEqual6AT"), IsCell]
		AnySummonMoreEqual6AT,

		[EditionName("AnySummonMoreEqual7AT"), IsCell]
		AnySummonMoreEqual7AT,

		[EditionName("AnySummonMoreEqual8AT"), IsCell]
		AnySummonMoreEqual8AT,

		[EditionName("AlliedSummonWithoutDamageReflection"), IsCell]
		AlliedSummonWithoutDamageReflection,

		[EditionName("AlliedSummonWithRange"), IsCell]
		AlliedSummonWithRange,

		[EditionName("OpponentWoundedSummon"), IsCell]
		OpponentWoundedSummon,

		[EditionName("AlliedWoundedSummon"), IsCell]
		AlliedWoundedSummon,

		[EditionName("AlliedWoundedSummonOrDofus"), IsCell]
		AlliedWoundedSummonOrDofus,

		[EditionName("AlliedXelor"), IsCell]
		AlliedXelor,

		[EditionName("AlliedDoll"), IsCell]
		AlliedDoll,

		/// <summary>
		/// Allied LessEqual thresholds map to 75 + n, 1AT at 76 through 8AT at 83, directly
		/// followed by the opponent MoreEqual run.
		/// </summary>
		[EditionName("AlliedSummonLessEqual1AT"), IsCell]
		AlliedSummonLessEqual1AT,

		[EditionName("AlliedSummonLessEqual2AT"), IsCell]
		AlliedSummonLessEqual2AT,

		[EditionName("AlliedSummonLessEqual3AT"), IsCell]
		AlliedSummonLessEqual3AT,

		[EditionName("AlliedSummonLessEqual4AT"), IsCell]
		AlliedSummonLessEqual4AT,

		[EditionName("AlliedSummonLessEqual5AT"), IsCell]
		AlliedSummonLessEqual5AT,

		[EditionName("AlliedSummonLessEqual6AT"), IsCell]
		AlliedSummonLessEqual6AT,

		[EditionName("AlliedSummonLessEqual7AT"), IsCell]
		AlliedSummonLessEqual7AT,

		[EditionName("AlliedSummonLessEqual8AT"), IsCell]
		AlliedSummonLessEqual8AT,

		/// <summary>
		/// Threshold n maps to 83 + n here, giving 84 for 1AT and 91 for 8AT.
		/// </summary>
		[EditionName("OpponentSummonMoreEqual1AT"), IsCell]
		OpponentSummonMoreEqual1AT,

		[EditionName("OpponentSummonMoreEqual2AT"), IsCell]
		OpponentSummonMoreEqual2AT,

		[EditionName("OpponentSummonMoreEqual3AT"), IsCell]
		OpponentSummonMoreEqual3AT,

		[EditionName("OpponentSummonMoreEqual4AT"), IsCell]
		OpponentSummonMoreEqual4AT,

		[EditionName("OpponentSummonMoreEqual5AT"), IsCell]
		OpponentSummonMoreEqual5AT,

		[EditionName("OpponentSummonMoreEqual6AT"), IsCell]
		OpponentSummonMoreEqual6AT,

		[EditionName("OpponentSummonMoreEqual7AT"), IsCell]
		OpponentSummonMoreEqual7AT,

		[EditionName("OpponentSummonMoreEqual8AT"), IsCell]
		OpponentSummonMoreEqual8AT,

		/// <summary>
		/// Wounded-summon targets are 27 for any, 71 for opponent and 72 for allied; the dofus
		/// forms here run 92 to 94 in any, allied, opponent order.
		/// </summary>
		[EditionName("AnyWoundedDofus"), IsCell]
		AnyWoundedDofus,

		[EditionName("AlliedWoundedDofus"), IsCell]
		AlliedWoundedDofus,

		[EditionName("OpponentWoundedDofus"), IsCell]
		OpponentWoundedDofus,

		/// <summary>
		/// Armor targets follow any, allied, opponent order at 95, 96 and 97.
		/// </summary>
		[EditionName("AnySummonWithArmor"), IsCell]
		AnySummonWithArmor,

		[EditionName("AlliedSummonWithArmor"), IsCell]
		AlliedSummonWithArmor,

		[EditionName("OpponentSummonWithArmor"), IsCell]
		OpponentSummonWithArmor,

		/// <summary>
		/// The only member here carrying a Description besides its EditionName and IsCell; its
		/// value is 98.
		/// </summary>
		[EditionName("AnyRow"), IsCell, Description("Select a whoel Row. WARNING!!!! Behind, this selects a dofus on that row (the dofus of the first player)")]
		AnyRow,

		[EditionName("AnySummonButStatue"), IsCell]
		AnySummonButStatue,

		[EditionName("EmptyAlliedCellsWithNoAOE"), IsCell]
		EmptyAlliedCellsWithNoAOE,

		[EditionName("AlliedSummonInSummonAlliedBoardSide"), IsCell]
		AlliedSummonInSummonAlliedBoardSide,

		[EditionName("AlliedSummonInSummonOpponentBoardSide"), IsCell]
		AlliedSummonInSummonOpponentBoardSide,

		[EditionName("OpponentSummonInSummonAlliedBoardSide"), IsCell]
		OpponentSummonInSummonAlliedBoardSide,

		[EditionName("OpponentSummonInSummonOpponentBoardSide"), IsCell]
		OpponentSummonInSummonOpponentBoardSide,

		[EditionName("AlliedSummonButStatue"), IsCell]
		AlliedSummonButStatue,

		[EditionName("OpponentSummonButStatue"), IsCell]
		OpponentSummonButStatue,

		/// <summary>
		/// Range targets are scattered: AnySummonWithRange is 29, AlliedSummonWithRange 70,
		/// OpponentSummonWithRange 109, and the GreaterThan1 forms are 107, 108 and 110.
		/// </summary>
		[EditionName("AnySummonWithRangeGreaterThan1"), IsCell]
		AnySummonWithRangeGreaterThan1,

		[EditionName("AlliedSummonWithRangeGreaterThan1"), IsCell]
		AlliedSummonWithRangeGreaterThan1,

		[EditionName("OpponentSummonWithRange"), IsCell]
		OpponentSummonWithRange,

		[EditionName("OpponentSummonWithRangeGreaterThan1"), IsCell]
		OpponentSummonWithRangeGreaterThan1,
	}
}
