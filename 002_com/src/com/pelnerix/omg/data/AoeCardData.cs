				
/*
 * Card subtype for area effects. It adds an area type and subtype, an auto-removal flag and a
 * hidden-from-opponent flag, and always reports CardType.Aoe.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("AoeCard")]
	public class AoeCardData : CardData
	{		
		/// <summary>
		/// Orders 21, 22, 24 and 42 place these fields after the base card fields, which reach 9,
		/// and before the effects list at 100.
		/// </summary>
		[Order(21)]
		private AoeType m_aoeType;
		[Order(22)]
		private AoeSubType m_aoeSubType;
		/// <summary>
		/// The default of true on both flags applies only through the parameterless constructor;
		/// the four-argument constructor overwrites both.
		/// </summary>
		[Order(24)]
		[System.ComponentModel.Description("Détruit automatiquement la zone une fois qu'elle est déclenchée")]
		private bool m_autoRemoval = true;
		[Order(42)]
		[System.ComponentModel.Description("Pour les pièges, indique si l'adversaire peut les voir ou pas")]
		private bool m_hiddenForOpponent = true;

		public AoeCardData()
		{		
		}

		public AoeCardData(AoeType aoeType, AoeSubType aoeSubType, bool autoRemoval, bool hiddenForOpponent)
		{
			m_aoeType = aoeType;
			m_aoeSubType = aoeSubType;
			m_autoRemoval = autoRemoval;
			m_hiddenForOpponent = hiddenForOpponent;
		}

		/// <summary>
		/// Fixed per subclass, so this value cannot be changed by setting fields.
		/// </summary>
		public override CardType CardType { get { return CardType.Aoe; } }
		public AoeType AoeType
		{
			get { return m_aoeType; }
			set { m_aoeType = value; }
		}
		public AoeSubType AoeSubType
		{
			get { return m_aoeSubType; }
			set { m_aoeSubType = value; }
		}
		public bool AutoRemoval
		{
			get { return m_autoRemoval; }
			set { m_autoRemoval = value; }
		}
		public bool HiddenForOpponent
		{
			get { return m_hiddenForOpponent; }
			set { m_hiddenForOpponent = value; }
		}
	}
}
