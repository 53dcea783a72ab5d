namespace com.pelnerix.omg.data
{

/// <summary>
/// Numeric range filter applied to health, with inclusive bounds from the base class.
/// </summary>
[EditionName("HealthFilter")]
public class HealthFilterData : BoundNumericValueFilterData
{
    public HealthFilterData()
    {}
}

}
