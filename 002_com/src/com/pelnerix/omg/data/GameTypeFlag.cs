/*
 * Game-mode flags, each a distinct power of two from Ranked at 1 up to UnlockXelor at 16384, so
 * several can share one int: Ranked | Friend is 1 + 128 = 129, and (value & Training) != 0 tests
 * for Training. Zero matches no member and means no flag set.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	public enum GameTypeFlag
	{
		[EditionName("Ranked"), System.ComponentModel.Description("Partie classee")]
		Ranked = 1,

		[EditionName("Unranked"), Description("Partie non classee")]
		Unranked = 2,

		[EditionName("Training"), Description("Entrainement")]
		Training = 4,

		[EditionName("Tutorial1"), Description("Tuto 1")]
		Tutorial1 = 8,

		[EditionName("Tutorial2"), Description("Tuto 2")]
		Tutorial2 = 16,

		[EditionName("Tutorial3"), Description("Tuto 3")]
		Tutorial3 = 32,

		[EditionName("Tournament"), Description("Tournoi")]
		Tournament = 64,

		[EditionName("Friend"), Description("Amical")]
		Friend = 128,

		/// <summary>
		/// The seven Unlock flags occupy bits 8 to 14, values 256 to 16384.
		/// </summary>
		[EditionName("UnlockCra"), Description("Deblocage Cra")]
		UnlockCra = 256,

		[EditionName("UnlockEcaflip"), Description("Deblocage Eca")]
		UnlockEcaflip = 512,

		[EditionName("UnlockEniripsa"), Description("Deblocage Eni")]
		UnlockEniripsa = 1024,

		[EditionName("UnlockSacrier"), Description("Deblocage Sacri")]
		UnlockSacrier = 2048,

		[EditionName("UnlockSadida"), Description("Deblocage Sadida")]
		UnlockSadida = 4096,

		[EditionName("UnlockSram"), Description("Deblocage Sram")]
		UnlockSram = 8192,

		[EditionName("UnlockXelor"), Description("Deblocage Xelor")]
		UnlockXelor = 16384,
	}
}
