/*
 * Target filter with no settings; the subclass type alone defines the selection.
 */
namespace com.pelnerix.omg.data
{

[EditionName("KillerFilter")]
public class KillerFilterData : TargetFilterData
{
    public KillerFilterData()
    {}
}

}
