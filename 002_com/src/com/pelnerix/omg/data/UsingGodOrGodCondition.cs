/*
 * Match condition that names two gods, God1 and God2. The constructor stores them as given, with
 * no check that they differ. The parameterless constructor leaves both at the God type's default,
 * and each can be replaced separately through its setter.
 */
using System.Xml.Schema;
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("UsingGodOrGodCondition")]
    public class UsingGodOrGodCondition : AbstractMatchCondition
    {
        private God m_god1;
        private God m_god2;

        public UsingGodOrGodCondition()
        {

        }

        public UsingGodOrGodCondition(God god1, God god2)
        {
            this.m_god1 = god1;
            this.m_god2 = god2;
        }

        public God God1
        {
            get { return this.m_god1; }
            set { this.m_god1 = value; }
        }

        public God God2
        {
            get { return this.m_god2; }
            set { this.m_god2 = value; }
        }
    }
}
