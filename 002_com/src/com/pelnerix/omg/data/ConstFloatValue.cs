				
/*
 * Dynamic value holding a constant float, set through the constructor or the Value property.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ConstFloat")]
	public class ConstFloatValue : DynamicValue
	{		
		private float m_value;

		public ConstFloatValue()
		{		
		}

		public ConstFloatValue(float value)
		{
			m_value = value;
		}

		public float Value
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}
}
