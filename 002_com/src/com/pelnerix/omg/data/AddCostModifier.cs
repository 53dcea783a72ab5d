/*
 * Cost modifier whose amount is the inherited Value, which is a constant 1 until something else is
 * assigned.
 */
using System.ComponentModel;



namespace com.pelnerix.omg.data
{
    [EditionName("AddCostModifier")]
    [Description("Ajoute au cout de la carte")]
    public class AddCostModifier: CostModifierWithValue
    {   
        public AddCostModifier()
            : base()
        {
        }
   }
}
