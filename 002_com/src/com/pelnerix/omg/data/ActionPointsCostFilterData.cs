/*
 * A bound numeric value filter, edited as ActionPointsCostFilter, that adds no members.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("ActionPointsCostFilter")]
    public class ActionPointsCostFilterData : BoundNumericValueFilterData
    {
        public ActionPointsCostFilterData()
        {
        }
    }
}
