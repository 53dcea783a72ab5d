				
/*
 * Dynamic value holding a constant int, set through the constructor or the Value property.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ConstInteger")]
	public class ConstIntegerValue : DynamicValue
	{		
		private int m_value;

		public ConstIntegerValue()
		{		
		}

		public ConstIntegerValue(int value)
		{
			m_value = value;
		}

		public int Value
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}
}
