/*
 * Target filter data holding a SummonFamily and a minimum count.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("WithMinimumAlliedSummonsFilter")]
	[Description("Filter summonings having a minimum count of allied summonings with a specific family in their team")]
	public class WithMinimumAlliedSummonsFilterData : TargetFilterData
	{
		SummonFamily m_family;
		/// <summary>
		/// Defaults to 1 only under the parameterless constructor; the two-argument constructor
		/// takes min as given, including zero or negatives.
		/// </summary>
		int m_min = 1;

		public WithMinimumAlliedSummonsFilterData()
		{
		}

		public WithMinimumAlliedSummonsFilterData(SummonFamily family, int min)
		{
			m_family = family;
			m_min = min;
		}

		public SummonFamily Family
		{
			get { return m_family; }
			set { m_family = value; }
		}

		public int Min
		{
			get { return m_min; }
			set { m_min = value; }
		}
	}
}
