/*
 * DynamicValue with no fields; the type alone selects the value it stands for.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("TargetCurrentAttack")]
    [Description("Current attack of the target")]
    public class TargetCurrentAttackValue : DynamicValue
    {
        public TargetCurrentAttackValue()
        {
        }
    }
}
