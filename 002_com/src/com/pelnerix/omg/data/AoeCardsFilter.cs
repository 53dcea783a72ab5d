/*
 * Card filter by area type. A null AoeType leaves the area type unset, and the parameterless
 * constructor gives exactly that.
 */
using System;
				
namespace com.pelnerix.omg.data
{
	[EditionName("AoeCardsFilter")]
	public class AoeCardsFilter : TradingCardsFilter
	{		
		private System.Nullable<AoeType> m_aoeType;

		public AoeCardsFilter()
		{		
		}

		public AoeCardsFilter(System.Nullable<AoeType> aoeType)
		{
			m_aoeType = aoeType;
		}

		public System.Nullable<AoeType> AoeType
		{
			get { return m_aoeType; }
			set { m_aoeType = value; }
		}
	}
}
