/*
 * A dynamic value with no settings, standing for the triggering dice's value.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("TriggeringDice")]
    [System.ComponentModel.Description("Value of the triggering dice")]
    public class TriggeringDiceValue : DynamicValue
    {
        public TriggeringDiceValue() { }
    }
}
