/*
 * Abstract root of the target filter data types, with no fields of its own.
 */
namespace com.pelnerix.omg.data
{

[EditionName("TargetFilter")]
public abstract class TargetFilterData
{
    public TargetFilterData()
    {}
}

}
