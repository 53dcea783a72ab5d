/*
 * A DynamicValue holding a PlayerTarget team filter, a per-bush value and a fixed value; the class
 * itself has no evaluation logic.
 */
using System.ComponentModel;



namespace com.pelnerix.omg.data
{
	[EditionName("NumberOfBushes")]
	[Description("Number of Bushes")]
	public class	NumberOfBushesValue : DynamicValue
	{
		public NumberOfBushesValue()
		{
		}

		/// <summary>
		/// The two ints are positional, with valuePerBush first and fixedValue second; the
		/// parameterless constructor leaves both at 0 and the filter at its default.
		/// </summary>
		public NumberOfBushesValue(PlayerTarget teamFilter, int valuePerBush, int fixedValue)
		{
			this.m_teamFilter = teamFilter;
			this.m_valuePerBush = valuePerBush;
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

		public int ValuePerBush
		{
			get
			{
				return this.m_valuePerBush;
			}
			
			set
			{
				this.m_valuePerBush = value;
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


		private int m_valuePerBush;


		private int m_fixedValue;
	}
}
