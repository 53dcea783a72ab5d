/*
 * Abstract root of the cost modifier types, with no state of its own.
 */
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("CostModifier")]
    public abstract class CostModifier
    {
        public CostModifier()
        {
        }
    }
}
