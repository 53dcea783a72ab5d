/*
 * Abstract root of the condition types; it holds no data itself.
 */
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("AbstractCondition")]
    public abstract class AbstractCondition
    {
        public AbstractCondition()
        {
        }
    }
}
