/*
 * Target filter data for targets on the same row, with an option to keep only the first one.
 */
namespace com.pelnerix.omg.data
{

[EditionName("OnSameRowFilter")]
public class OnSameRowFilterData : TargetFilterData
{
    /// <summary>
    /// Defaults to false, so the filter does not limit itself to the first target.
    /// </summary>
    private bool m_firstOnly;

    public OnSameRowFilterData()
    {}

    public OnSameRowFilterData(bool firstOnly)
    {
            m_firstOnly = firstOnly;
    }

    public bool FirstOnly
    {
        get { return m_firstOnly; }
        set { m_firstOnly = value; }
    }
}

}
