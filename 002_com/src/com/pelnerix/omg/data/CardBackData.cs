/*
 * A mutable data object for a card back, holding its id, whether it is the default, and the God it
 * belongs to. It is tagged with EditionName "CardBack".
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardBack")]
	public class CardBackData
	{
		
		private CardBackId m_id;
		
		private bool m_isDefault;
		
		private God m_forGod;

		/// <summary>
		/// Leaves every field at its type default. Values are then filled in through the property
		/// setters.
		/// </summary>
		public CardBackData()
		{
		}
		
		public CardBackData(CardBackId id, bool isDefault, God forGod)
		{
			this.m_id = id;
			this.m_isDefault = isDefault;
			this.m_forGod = forGod;
		}

		public CardBackId Id
		{
			get
			{
				return this.m_id;
			}
			set
			{
				this.m_id = value;
			}
		}

		public bool IsDefault
		{
			get
			{
				return this.m_isDefault;
			}
			set
			{
				this.m_isDefault = value;
			}
		}

		public God ForGod
		{
			get
			{
				return this.m_forGod;
			}
			set
			{
				this.m_forGod = value;
			}
		}
	}
}
