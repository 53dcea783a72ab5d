/*
 * Same layout as NumberOfBushesValue but with a per-seed value: a PlayerTarget team filter, a
 * per-seed value and a fixed value, stored with no evaluation logic here.
 */
using System.ComponentModel;



namespace com.pelnerix.omg.data
{
	[EditionName("NumberOfSeeds")]
	[Description("Number of Seeds")]
	public class	NumberOfSeedsValue : DynamicValue
	{
		public NumberOfSeedsValue()
		{
		}

		/// <summary>
		/// valuePerSeed comes before fixedValue; both are int, so swapped arguments compile
		/// unnoticed.
		/// </summary>
		public NumberOfSeedsValue(PlayerTarget teamFilter, int valuePerSeed, int fixedValue)
		{
			this.m_teamFilter = teamFilter;
			this.m_valuePerSeed = valuePerSeed;
			this.m_fixedValue = fixedValue;
		}

		public PlayerTarget TeamFilter
		{
			get
			{
				return this.m_teamFilter;
			}
			
			set
			{
				this.m_teamFilter = value;
			}
		}

		public int ValuePerSeed
		{
			get
			{
				return this.m_valuePerSeed;
			}
			
			set
			{
				this.m_valuePerSeed = value;
			}
		}

		public int FixedValue
		{
			get
			{
				return this.m_fixedValue;
			}
			
			set
			{
				this.m_fixedValue = value;
			}
		}
		



		private PlayerTarget m_teamFilter;


		private int m_valuePerSeed;


		private int m_fixedValue;
	}
}
