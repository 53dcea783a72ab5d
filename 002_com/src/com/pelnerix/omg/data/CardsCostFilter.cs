/*
 * Trading-card filter data holding a minimum and a maximum card cost.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardsCostFilter")]
	public class CardsCostFilter : TradingCardsFilter
	{
		/// <summary>
		/// The defaults 0 and 99 stand when the parameterless constructor is used; the other
		/// constructor overwrites both.
		/// </summary>
		int m_minCost = 0;
		int m_maxCost = 99;

		public CardsCostFilter()
		{
		}

		public CardsCostFilter(int minCost, int maxCost)
		{
			m_minCost = minCost;
			m_maxCost = maxCost;
		}

		public int MinCost
		{
			get { return m_minCost; }
			set { m_minCost = value; }
		}

		public int MaxCost
		{
			get { return m_maxCost; }
			set { m_maxCost = value; }
		}
	}
}
