/*
 * Abstract condition type from which the god and game-type conditions derive; it adds no data.
 */
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("AbstractMatchCondition")]
    public abstract class AbstractMatchCondition : AbstractCondition
    {
        public AbstractMatchCondition()
        {
        }
    }
}
