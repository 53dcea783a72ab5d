using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// What a new turn starts with: whose turn it is and the action points they get.
	/// </summary>
	public class StartOfTurnData
	{
		public int PlayerIndex { get; private set; }

		public int ActionPoints { get; private set; }

		public static StartOfTurnData From(StartOfTurnEvent msg)
		{
			return new StartOfTurnData
			{
				PlayerIndex = msg.PlayerIndex,
				ActionPoints = msg.RealActionPoints,
			};
		}
	}
}
