				
/*
 * Dynamic value described as a number of AP. It stores a fixed value, a team filter of type
 * PlayerTarget and a NumberOfAPQuantity filter. It keeps these settings only and computes nothing
 * itself.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("NumberOfAP")]
	[System.ComponentModel.Description("Number of AP")]
	public class NumberOfAPValue : DynamicValue
	{		
		private int m_fixedValue;
		private PlayerTarget m_teamFilter;
		private NumberOfAPQuantity m_quantityFilter;

		/// <summary>
		/// Leaves the fixed value at 0 and both filters at their default enum values.
		/// </summary>
		public NumberOfAPValue()
		{		
		}

		public NumberOfAPValue(int fixedValue, PlayerTarget teamFilter, NumberOfAPQuantity quantityFilter)
		{
			m_fixedValue = fixedValue;
			m_teamFilter = teamFilter;
			m_quantityFilter = quantityFilter;
		}

		public int FixedValue
		{
			get { return m_fixedValue; }
			set { m_fixedValue = value; }
		}
		public PlayerTarget TeamFilter
		{
			get { return m_teamFilter; }
			set { m_teamFilter = value; }
		}
		public NumberOfAPQuantity QuantityFilter
		{
			get { return m_quantityFilter; }
			set { m_quantityFilter = value; }
		}
	}
}
