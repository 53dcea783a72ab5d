/*
 * Target filter with no settings; the subclass type alone defines the selection.
 */
namespace com.pelnerix.omg.data
{

[EditionName("NotTriggererFilter")]
public class NotTriggererFilterData : TargetFilterData
{
    public NotTriggererFilterData()
    {}
}

}
