/*
 * Reward item that names a god. The parameterless constructor leaves God at its type's default,
 * while the other constructor and the setter store the god they are given.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using com.pelnerix.omg.data;



namespace com.pelnerix.omg.data
{
    [EditionName("GodUnlockedRewardItem")]
    public class GodUnlockedRewardItemData : AbstractRewardItemData
    {
        private God m_god;

        public GodUnlockedRewardItemData()
        {

        }

        public GodUnlockedRewardItemData(God god)
        {
            this.m_god = god;
        }

        public God God
        {
            get { return this.m_god; }
            set { this.m_god = value; }
        }
    }
}
