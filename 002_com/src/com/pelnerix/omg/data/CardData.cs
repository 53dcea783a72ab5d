				
/*
 * Abstract base for card definitions. It holds the fields every card shares: id, exclusivity,
 * debug and token flags, rarity, AP cost, secondary costs, god, cast target, highlight and
 * secondary targets, and effects. Each subclass fixes CardType. Order attributes attach numeric
 * positions to the fields, and the MinSize and MaxSize attributes attach list bounds.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("Card")]
	public abstract class CardData
	{		
		/// <summary>
		/// The only field here without an Order attribute.
		/// </summary>
		private CardDataId m_id;
		[Order(-3)]
		private ExclusivityType m_exclusivity;
		[Order(-2)]
		private bool m_isDebugCard;
		[Order(-1)]
		private bool m_isToken;
		[Order(1)]
		private CardRarity m_rarity;
		[Order(2)]
		private int m_costAP;
		[Order(3)]
		private System.Collections.Generic.List<SecondaryCost> m_secondaryCosts = new System.Collections.Generic.List<SecondaryCost>();
		/// <summary>
		/// Its Order of 0 sits between the negative flags and rarity at 1, even though the field is
		/// declared later. By SortOrder the sequence is -3, -2, -1, 0, 1, 2, 3, 4, 6, 8, 9, then
		/// 100.
		/// </summary>
		[Order(0)]
		private God m_godType;
		[Order(4)]
		private CastTarget m_castTarget;
		[Order(8)]
		private bool m_canCastWithNoSecondaryTarget;
		/// <summary>
		/// MinSize(0) and MaxSize(1) record a limit of at most one entry. Nothing in this class
		/// checks that limit, and the setter accepts a longer list.
		/// </summary>
		[Order(9)]
		[Pelnerix.Core.MinSize(0)]
		[Pelnerix.Core.MaxSize(1)]
		private System.Collections.Generic.List<CastTarget> m_targetsToHighlightOnCast = new System.Collections.Generic.List<CastTarget>();
		[Order(6)]
		[Pelnerix.Core.MinSize(0)]
		[Pelnerix.Core.MaxSize(1)]
		private System.Collections.Generic.List<CastTarget> m_secondaryTarget = new System.Collections.Generic.List<CastTarget>();

		/// <summary>
		/// Order 100 keeps the effects after every other ordered field, including those of the
		/// subclasses.
		/// </summary>
		[Order(100)]
		private System.Collections.Generic.List<EffectData> m_effects = new System.Collections.Generic.List<EffectData>();


        public abstract CardType CardType { get; }

		/// <summary>
		/// Leaves every scalar at its default and all four lists empty.
		/// </summary>
		public CardData()
		{		
		}

		/// <summary>
		/// Sets only the scalar fields; the four lists keep their empty initial instances.
		/// </summary>
		public CardData(CardDataId id, ExclusivityType exclusivity, bool isDebugCard, bool isToken, CardRarity rarity, int costAP, God godType, CastTarget castTarget, bool canCastWithNoSecondaryTarget)
		{
			m_id = id;
			m_exclusivity = exclusivity;
			m_isDebugCard = isDebugCard;
			m_isToken = isToken;
			m_rarity = rarity;
			m_costAP = costAP;
			m_godType = godType;
			m_castTarget = castTarget;
			m_canCastWithNoSecondaryTarget = canCastWithNoSecondaryTarget;
		}

		public CardDataId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public ExclusivityType Exclusivity
		{
			get { return m_exclusivity; }
			set { m_exclusivity = value; }
		}
		public bool IsDebugCard
		{
			get { return m_isDebugCard; }
			set { m_isDebugCard = value; }
		}
		public bool IsToken
		{
			get { return m_isToken; }
			set { m_isToken = value; }
		}
		public CardRarity Rarity
		{
			get { return m_rarity; }
			set { m_rarity = value; }
		}
		public int CostAP
		{
			get { return m_costAP; }
			set { m_costAP = value; }
		}
		/// <summary>
		/// Every list setter stores the given reference as it is, null included, so a getter can
		/// return null after a set.
		/// </summary>
		public System.Collections.Generic.List<SecondaryCost> SecondaryCosts
		{
			get { return m_secondaryCosts; }
			set { m_secondaryCosts = value; }
		}
		public God GodType
		{
			get { return m_godType; }
			set { m_godType = value; }
		}
		public CastTarget CastTarget
		{
			get { return m_castTarget; }
			set { m_castTarget = value; }
		}
		public bool CanCastWithNoSecondaryTarget
		{
			get { return m_canCastWithNoSecondaryTarget; }
			set { m_canCastWithNoSecondaryTarget = value; }
		}
		public System.Collections.Generic.List<CastTarget> TargetsToHighlightOnCast
		{
			get { return m_targetsToHighlightOnCast; }
			set { m_targetsToHighlightOnCast = value; }
		}
		public System.Collections.Generic.List<CastTarget> SecondaryTarget
		{
			get { return m_secondaryTarget; }
			set { m_secondaryTarget = value; }
		}
		public System.Collections.Generic.List<EffectData> Effects
		{
			get { return m_effects; }
			set { m_effects = value; }
		}
	}
}
