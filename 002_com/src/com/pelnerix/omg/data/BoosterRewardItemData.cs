				
/*
 * Reward item naming a booster id and a quantity of that booster.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("BoosterRewardItem")]
	public class BoosterRewardItemData : AbstractRewardItemData
	{		
		/// <summary>
		/// EditionClass names the registered editor class used to edit this field.
		/// </summary>
		[EditionClass("BoosterSelectorGUI")]
		private BoosterId m_boosterId;
		/// <summary>
		/// The default of 1 applies only through the parameterless constructor. The other
		/// constructor stores the quantity as given, even 0 or a negative number.
		/// </summary>
		private int m_quantity = 1;

		public BoosterRewardItemData()
		{		
		}

		public BoosterRewardItemData(BoosterId boosterId, int quantity)
		{
			m_boosterId = boosterId;
			m_quantity = quantity;
		}

		public BoosterId BoosterId
		{
			get { return m_boosterId; }
			set { m_boosterId = value; }
		}
		public int Quantity
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}
	}
}
