using System;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types;

namespace Assets.Code.Core.Extensions
{
	public static class GameTypeExtensions
	{
		/// <summary>
		/// The game type of the match that unlocks this god. Iop (the starting god) and None have
		/// none.
		/// </summary>
		public static GameType UnlockGameType(this God god)
		{
			switch (god)
			{
				case God.Cra: return GameType.UNLOCK_CRA;
				case God.Ecaflip: return GameType.UNLOCK_ECAFLIP;
				case God.Eniripsa: return GameType.UNLOCK_ENIRIPSA;
				case God.Sacrieur: return GameType.UNLOCK_SACRIER;
				case God.Xelor: return GameType.UNLOCK_XELOR;
				case God.Sram: return GameType.UNLOCK_SRAM;
				case God.Sadida: return GameType.UNLOCK_SADIDA;
				default: throw new ArgumentOutOfRangeException("god", god, "No unlock match for this god");
			}
		}
	}
}
