
/*
 * A SummonCardFilter that names one card by its TradingCardId.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("SpecificSummonCardFilter")]
	public class	SpecificSummonCardFilter : SummonCardFilter
	{
		public SpecificSummonCardFilter()
		{
		}

		public SpecificSummonCardFilter(TradingCardId tradingCardId)
		{
			this.m_tradingCardId = tradingCardId;
		}

		public TradingCardId TradingCardId
		{
			get
			{
				return this.m_tradingCardId;
			}
			
			set
			{
				this.m_tradingCardId = value;
			}
		}
		



		/// <summary>
		/// The field carries the EditionClass attribute; the property does not.
		/// </summary>
		[EditionClass("SummonTradingCardSelectorGUI")]
		private TradingCardId m_tradingCardId;

	}
}
