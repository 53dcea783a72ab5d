
/*
 * Holds five integer counts named Common, Silver, Gold, Krosmic and Infinite, which can be set
 * after construction or passed positionally to the value constructor.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardOccurences")]
	public class	CardOccurencesData
	{
		public CardOccurencesData()
		{
		}

		/// <summary>
		/// All arguments are int, so their order must match common, silver, gold, krosmic,
		/// infinite; the parameterless constructor leaves each count at 0.
		/// </summary>
		public CardOccurencesData(int common, int silver, int gold, int krosmic, int infinite)
		{
			this.m_common = common;
			this.m_silver = silver;
			this.m_gold = gold;
			this.m_krosmic = krosmic;
			this.m_infinite = infinite;
		}

		public int Common
		{
			get
			{
				return this.m_common;
			}
			
			set
			{
				this.m_common = value;
			}
		}

		public int Silver
		{
			get
			{
				return this.m_silver;
			}
			
			set
			{
				this.m_silver = value;
			}
		}

		public int Gold
		{
			get
			{
				return this.m_gold;
			}
			
			set
			{
				this.m_gold = value;
			}
		}

		public int Krosmic
		{
			get
			{
				return this.m_krosmic;
			}
			
			set
			{
				this.m_krosmic = value;
			}
		}

		public int Infinite
		{
			get
			{
				return this.m_infinite;
			}
			
			set
			{
				this.m_infinite = value;
			}
		}
		


		private int m_common;


		private int m_silver;


		private int m_gold;


		private int m_krosmic;


		private int m_infinite;
	}
}
