/*
 * Target filter on attack, using the inherited inclusive minimum and maximum bounds.
 */
namespace com.pelnerix.omg.data
{

[EditionName("AttackFilter")]
public class AttackFilterData : BoundNumericValueFilterData
{
    public AttackFilterData()
    {}
}

}
