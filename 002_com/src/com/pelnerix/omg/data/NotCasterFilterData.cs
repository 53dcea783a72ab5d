/*
 * Target filter with no settings; the subclass type alone defines the selection.
 */
namespace com.pelnerix.omg.data
{

[EditionName("NotCasterFilter")]
public class NotCasterFilterData : TargetFilterData
{
    public NotCasterFilterData()
    {}
}

}
