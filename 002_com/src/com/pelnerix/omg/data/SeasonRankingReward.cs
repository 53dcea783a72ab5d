/*
 * Pairs a MinRank and MaxRank with a list of reward items; default construction leaves both ranks
 * 0.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
	[EditionName("SeasonRankingReward")]
	public class SeasonRankingReward
	{
		int m_minRank;
		int m_maxRank;

		/// <summary>
		/// Created empty at construction, so items can be added at once under either constructor;
		/// the setter replaces the list rather than copying it.
		/// </summary>
		List<AbstractRewardItemData> m_items = new List<AbstractRewardItemData>();

		public SeasonRankingReward()
		{
		}

		public SeasonRankingReward(int minRank, int maxRank)
		{
			m_minRank = minRank;
			m_maxRank = maxRank;
		}

		public int MinRank
		{
			get { return m_minRank; }
			set { m_minRank = value; }
		}

		public int MaxRank
		{
			get { return m_maxRank; }
			set { m_maxRank = value; }
		}

		public List<AbstractRewardItemData> Items
		{
			get { return m_items; }
			set { m_items = value; }
		}
	}
}
