/*
 * Reward item data holding a single CustomisationId; the field carries an EditionClass attribute
 * naming CustomisationSelectorGUI. Default construction leaves the id 0.
 */
using com.pelnerix.omg.data;

namespace com.pelnerix.omg.data
{
	[EditionName("CustomisationRewardItem")]
	public class CustomisationRewardItemData : AbstractRewardItemData
	{
		[EditionClass("CustomisationSelectorGUI")]
		CustomisationId m_custom;

		public CustomisationRewardItemData()
		{
		}

		public CustomisationRewardItemData(CustomisationId custom)
		{
			m_custom= custom;
		}

		public CustomisationId Custom  
		{
			set { m_custom = value; } 
			get { return m_custom; }
		}
	}
}
