using static Pelnerix.OMG.Player.PlayerPublicProtocol;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// A player's seasonal rank: level, xp within the level's bounds, and place in the ranking.
	/// </summary>
	public class PlayerRank
	{
		public int m_level;
		public int m_xp;
		public int m_lowXpForLevel;
		public int m_highXpForLevel;

		public long Ranking { get; set; }

		public int Level { get { return m_level; } }

		public static PlayerRank From(PlayerRankInfo info)
		{
			return new PlayerRank
			{
				m_level = info.Level,
				m_xp = info.Xp,
				m_lowXpForLevel = info.FloorXpForLevel,
				m_highXpForLevel = info.CeilXPForLevel,
				Ranking = info.Rank,
			};
		}
	}
}
