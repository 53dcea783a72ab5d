/*
 * Four ways to pick an owner, numbered from zero; CurrentOwner is zero, the default.
 */
namespace com.pelnerix.omg.data
{
	public enum FightObjectOwner : int
	{
		[EditionName("CurrentOwner")]
		CurrentOwner,

		[EditionName("EffectCaster")]
		EffectCaster,

		[EditionName("OpponentOfCurrentOwner")]
		OpponentOfCurrentOwner,

		[EditionName("OpponentOfEffectCaster")]
		OpponentOfEffectCaster,
	}
}
