/*
 * Target filter with no settings; the subclass type alone defines the selection.
 */
namespace com.pelnerix.omg.data
{

[EditionName("OnAdjacentRowsFilter")]
public class OnAdjacentRowsFilterData : TargetFilterData
{
    public OnAdjacentRowsFilterData()
    {}
}

}
