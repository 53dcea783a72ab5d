
/*
 * A SummonCardFilter that holds a SummonFamily and an ExcludeCaster flag.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("RandomSummonCardFromFamilyFilter")]
	public class	RandomSummonCardFromFamilyFilter : SummonCardFilter
	{
		public RandomSummonCardFromFamilyFilter()
		{
		}

		public RandomSummonCardFromFamilyFilter(SummonFamily family, bool excludeCaster)
		{
			this.m_family = family;
			this.m_excludeCaster = excludeCaster;
		}

		public SummonFamily Family
		{
			get
			{
				return this.m_family;
			}
			
			set
			{
				this.m_family = value;
			}
		}

		public bool ExcludeCaster
		{
			get
			{
				return this.m_excludeCaster;
			}
			
			set
			{
				this.m_excludeCaster = value;
			}
		}
		



		private SummonFamily m_family;


		/// <summary>
		/// Defaults to true, so an instance built with the parameterless constructor reports
		/// ExcludeCaster as true; the two-argument constructor always overwrites it.
		/// </summary>
		private bool m_excludeCaster = true;

	}
}
