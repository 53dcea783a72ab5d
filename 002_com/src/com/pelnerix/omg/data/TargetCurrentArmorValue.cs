/*
 * Dynamic value with no fields; the subclass type alone selects the target's current armor.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("TargetCurrentArmor")]
[Description("Current armor of the target")]
public class TargetCurrentArmorValue : DynamicValue
{
    public TargetCurrentArmorValue()
    {}
}

}
