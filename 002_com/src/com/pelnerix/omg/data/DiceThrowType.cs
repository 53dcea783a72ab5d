/*
 * Random throw kinds numbered from one, Die6 through Die4 at three, so an unset value of zero
 * matches none of them.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum DiceThrowType
	{
		[EditionName("Die6"), Description("A die with 6 sides. Value: between 1 and 6 (included)")]
		Die6 = 1,

		[EditionName("Coin"), Description("A coin is flipped. Value: 1 or 2")]
		Coin,

		[EditionName("Die4"), Description("A die with 4 sides. Value: between 1 and 4 (included)")]
		Die4
	}
}
