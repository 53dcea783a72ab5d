/*
 * Quest trigger data holding one int ranking, tagged LadderRanking; default construction leaves it
 * 0, and the setter accepts any int.
 */
using System.ComponentModel;
using com.pelnerix.omg.data;

namespace com.pelnerix.omg.data
{
	[EditionName("LadderRanking")]
	[Description("Atteindre un classement dans le ladder global")]
	public class LadderRankingQuestTrigger : QuestTrigger
	{
		int m_ranking;

		public LadderRankingQuestTrigger()
		{
		}

		public LadderRankingQuestTrigger(int ranking)
		{
			m_ranking = ranking;
		}

		public int Ranking
		{
			get { return m_ranking; }
			set { m_ranking = value; }
		}
	}
}
