				
/*
 * Reward item holding a minimum and a maximum quantity. Both default to 1 when built without
 * arguments. Nothing here checks that the minimum does not exceed the maximum.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("KamaRewardItem")]
	public class KamaRewardItemData : AbstractRewardItemData
	{		
		private int m_minQuantity = 1;
		private int m_maxQuantity = 1;

		public KamaRewardItemData()
		{		
		}

		public KamaRewardItemData(int minQuantity, int maxQuantity)
		{
			m_minQuantity = minQuantity;
			m_maxQuantity = maxQuantity;
		}

		public int MinQuantity
		{
			get { return m_minQuantity; }
			set { m_minQuantity = value; }
		}
		public int MaxQuantity
		{
			get { return m_maxQuantity; }
			set { m_maxQuantity = value; }
		}
	}
}
