/*
 * Pairs an EvolutiveCardId with a list of EvolutiveCardLevelData entries.
 */
using System.Collections.Generic;


namespace com.pelnerix.omg.data
{
	[EditionName("EvolutiveCard")]
	public class	EvolutiveCardData
	{
		public EvolutiveCardData()
		{
		}

		public EvolutiveCardData(EvolutiveCardId id)
		{
			this.m_id = id;
		}

		public EvolutiveCardId Id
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

		public List<EvolutiveCardLevelData> Levels
	{
		get
		{
			return this.m_levels;
		}
		
		set
		{
			this.m_levels = value;
		}
	}
		

		private EvolutiveCardId m_id;


		/// <summary>
		/// Starts as an empty list, so a default-constructed instance can be appended to at once;
		/// the setter can still replace it with null.
		/// </summary>
		private List<EvolutiveCardLevelData> m_levels = new List<EvolutiveCardLevelData>();
	}
}
