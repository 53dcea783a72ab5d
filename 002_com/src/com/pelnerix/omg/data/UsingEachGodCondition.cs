/*
 * Match condition with no data; its type alone expresses the rule.
 */
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("UsingEachGodCondition")]
    public class UsingEachGodCondition : AbstractMatchCondition
    {
        public UsingEachGodCondition()
        {

        }
    }
}
