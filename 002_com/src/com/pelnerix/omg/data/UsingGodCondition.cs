/*
 * Match condition on a single god. Without arguments, the god stays at its type's default value
 * until the setter assigns one.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using com.pelnerix.omg.data;



namespace com.pelnerix.omg.data
{
    [EditionName("UsingGodCondition")]
    public class UsingGodCondition : AbstractMatchCondition
    {
        private God m_god;

        public UsingGodCondition()
        {

        }

        public UsingGodCondition(God god)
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
