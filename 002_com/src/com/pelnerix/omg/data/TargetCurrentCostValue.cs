/*
 * Dynamic value with no fields; the subclass type alone selects the target's current AP cost.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("TargetCurrentCost")]
[Description("Current AP Cost of the target")]
public class TargetCurrentCostValue : DynamicValue
{
    public TargetCurrentCostValue()
    {}
}

}
