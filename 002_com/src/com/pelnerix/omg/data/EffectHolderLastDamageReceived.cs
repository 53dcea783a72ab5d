/*
 * Dynamic value with no configurable fields; the subclass type alone selects which game quantity
 * it reads.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("EffectHolderLastDamageReceived")]
[Description("Last damage points received by the effect holder")]
public class EffectHolderLastDamageReceived : DynamicValue
{
    public EffectHolderLastDamageReceived()
    {}
}

}
