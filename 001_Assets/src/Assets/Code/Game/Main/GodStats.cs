/*
 * Holds two read-only counts, victories and matches played, set once by the constructor; both
 * default to zero when omitted.
 */
namespace  Assets.Code.Game.Main 
{ 
	public class GodStats
    {
        readonly int m_victory;
        readonly int m_matchPlayed;

        public GodStats(int victory = 0, int matchPlayed = 0)
        {
            m_victory = victory;
            m_matchPlayed = matchPlayed;
        }

        public int Victory {
            get { return m_victory; }
        }

        public int MatchPlayed {
            get { return m_matchPlayed; }
        }
    }
} 
