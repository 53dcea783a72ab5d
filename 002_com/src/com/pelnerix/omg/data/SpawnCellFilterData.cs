/*
 * Target filter data that includes or excludes spawn cells, with an option to also cover
 * expansions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("SpawnCellFilter")]
[Description("cellules de spawn")]
public class SpawnCellFilterData : TargetFilterData
{
    /// <summary>
    /// Include defaults to true; IncludeExpansion defaults to false because an unset bool field is
    /// false.
    /// </summary>
    [Description("Are spawn cells included (true) or excluded (false)")]
    private bool m_include = true;

    [Description("If true, span cells contain expansions")]
    private bool m_includeExpansion;

    public SpawnCellFilterData()
    {}

    /// <summary>
    /// The two-argument constructor sets both flags and overrides the default Include of true.
    /// </summary>
    public SpawnCellFilterData(bool include, bool includeExpansion)
    {
            m_include = include;
            m_includeExpansion = includeExpansion;
    }

    public bool Include
    {
        get { return m_include; }
        set { m_include = value; }
    }

    public bool IncludeExpansion
    {
        get { return m_includeExpansion; }
        set { m_includeExpansion = value; }
    }
}

}
