/*
 * Target filter data that selects positions in front of a target, with one flag controlling the
 * target's own column.
 */
namespace com.pelnerix.omg.data
{

[EditionName("InFrontOfTargetFilter")]
public class InFrontOfTargetFilterData : TargetFilterData
{
    /// <summary>
    /// Defaults to false, so the target's column is left out unless the flag is set.
    /// </summary>
    private bool m_includingTargetColumn;

    public InFrontOfTargetFilterData()
    {}

    public InFrontOfTargetFilterData(bool includingTargetColumn)
    {
            m_includingTargetColumn = includingTargetColumn;
    }

    public bool IncludingTargetColumn
    {
        get { return m_includingTargetColumn; }
        set { m_includingTargetColumn = value; }
    }
}

}
