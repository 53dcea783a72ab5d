
/*
 * Describes a secondary cost paid in cards: a quantity moving from one CardLocation to another,
 * with a parameterless constructor and settable properties alongside the value constructor.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardCost")]
	public class	CardCost : SecondaryCost
	{
		public CardCost()
		{
		}

		public CardCost(CardLocation from, CardLocation to, int quantity)
		{
			this.m_from = from;
			this.m_to = to;
			this.m_quantity = quantity;
		}

		public CardLocation From
		{
			get
			{
				return this.m_from;
			}
			
			set
			{
				this.m_from = value;
			}
		}

		public CardLocation To
		{
			get
			{
				return this.m_to;
			}
			
			set
			{
				this.m_to = value;
			}
		}

		public int Quantity
		{
			get
			{
				return this.m_quantity;
			}
			
			set
			{
				this.m_quantity = value;
			}
		}
		


		private CardLocation m_from;


		private CardLocation m_to;


		/// <summary>
		/// Defaults to 0 when built with the parameterless constructor.
		/// </summary>
		private int m_quantity;
	}
}
