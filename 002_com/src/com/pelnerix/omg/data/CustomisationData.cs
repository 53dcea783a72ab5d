/*
 * Data record for one customisation: an id, a type, a God and unlock data. The parameterless
 * constructor leaves id 0, type Pedestal, God None and Unlock null; every property has a plain
 * setter.
 */
using System;

namespace com.pelnerix.omg.data
{
	[EditionName("Customisation")]
	public class CustomisationData
	{
		CustomisationId m_id;
		CustomisationType m_type;
		God m_god;

		AbstractUnlockData m_unlock;

		public CustomisationData()
		{
		}

		public CustomisationData(CustomisationId id, CustomisationType type, God god, AbstractUnlockData unlock)
		{
			m_id = id;
			m_type = type;
			m_god = god;
			m_unlock = unlock;
		}

		public CustomisationId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public CustomisationType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public God God
		{
			get { return m_god; }
			set { m_god = value; }
		}

		public AbstractUnlockData Unlock
		{
			get { return m_unlock; }
			set { m_unlock = value; }
		}
	}
}
