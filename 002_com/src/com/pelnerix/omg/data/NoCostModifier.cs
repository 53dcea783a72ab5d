/*
 * Cost modifier that carries no value, unlike the add and set modifiers, which derive from
 * CostModifierWithValue.
 */
using System.ComponentModel;



namespace com.pelnerix.omg.data
{
    [EditionName("NoCostModifier")]
    [Description("Pas de changement du cout de la carte")]
    public class NoCostModifier : CostModifier
    {   
        public NoCostModifier()
            : base()
        {
        }
    }
}
