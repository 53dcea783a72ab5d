/*
 * Target filter data that selects a number of targets at random.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("RandomSelectionFilter")]
[Description("Sélectionne N cibles aléatoirement")]
public class RandomSelectionFilterData : TargetFilterData
{
    /// <summary>
    /// The target count defaults to 1; the one-argument constructor stores any integer given,
    /// without a range check.
    /// </summary>
    private int m_targetsCount = 1;

    public RandomSelectionFilterData()
    {}

    public RandomSelectionFilterData(int targetsCount)
    {
            m_targetsCount = targetsCount;
    }

    public int TargetsCount
    {
        get { return m_targetsCount; }
        set { m_targetsCount = value; }
    }
}

}
