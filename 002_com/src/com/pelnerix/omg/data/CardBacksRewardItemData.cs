				
/*
 * Reward item holding a single card back id.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardBacksRewardItem")]
	public class CardBacksRewardItemData : AbstractRewardItemData
	{		
		/// <summary>
		/// Edited through the registered editor class named CardBackSelectorGUI.
		/// </summary>
		[EditionClass("CardBackSelectorGUI")]
		private CardBackId m_backUID;

		public CardBacksRewardItemData()
		{		
		}

		public CardBacksRewardItemData(CardBackId backUID)
		{
			m_backUID = backUID;
		}

		public CardBackId BackUID
		{
			get { return m_backUID; }
			set { m_backUID = value; }
		}
	}
}
