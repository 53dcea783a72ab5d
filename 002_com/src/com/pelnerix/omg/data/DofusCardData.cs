				
/*
 * Card subtype that carries one DofusType value and always reports CardType.Dofus. Its Order of 21
 * puts the field after the base card fields.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("DofusCard")]
	public class DofusCardData : CardData
	{		
		[Order(21)]
		private DofusType m_dofusType;

		public DofusCardData()
		{		
		}

		public DofusCardData(DofusType dofusType)
		{
			m_dofusType = dofusType;
		}

		public override CardType CardType { get { return CardType.Dofus; } }
		public DofusType DofusType
		{
			get { return m_dofusType; }
			set { m_dofusType = value; }
		}
	}
}
