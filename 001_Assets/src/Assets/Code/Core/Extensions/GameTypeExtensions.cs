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

		/// <summary>
		/// The server plays the opponent: matches against the IA, god unlocks and tutorials.
		/// </summary>
		public static bool UseIA(this GameType gameType)
		{
			switch (gameType)
			{
				case GameType.VERSUS_IA:
				case GameType.TUTORIAL_STEP_1:
				case GameType.TUTORIAL_STEP_2:
				case GameType.TUTORIAL_STEP_3:
				case GameType.UNLOCK_CRA:
				case GameType.UNLOCK_ECAFLIP:
				case GameType.UNLOCK_ENIRIPSA:
				case GameType.UNLOCK_SACRIER:
				case GameType.UNLOCK_XELOR:
				case GameType.UNLOCK_SRAM:
				case GameType.UNLOCK_SADIDA:
					return true;
				default:
					return false;
			}
		}
	}
}
