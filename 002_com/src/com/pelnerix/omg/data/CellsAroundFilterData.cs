/*
 * Target filter data that picks which cells around a reference cell are selected, using four
 * independent boolean flags.
 */
namespace com.pelnerix.omg.data
{

[EditionName("CellsAroundFilter")]
public class CellsAroundFilterData : TargetFilterData
{
    /// <summary>
    /// By default it selects front, behind and side cells but excludes the center; the
    /// four-argument constructor sets all four flags together.
    /// </summary>
    private bool m_center = false;
    private bool m_front = true;
    private bool m_behind = true;
    private bool m_sides = true;

    public CellsAroundFilterData()
    {}

    public CellsAroundFilterData(bool center, bool front, bool behind, bool sides)
    {
            m_center = center;
            m_front = front;
            m_behind = behind;
            m_sides = sides;
    }

    public bool Center
    {
        get { return m_center; }
        set { m_center = value; }
    }

    public bool Front
    {
        get { return m_front; }
        set { m_front = value; }
    }

    public bool Behind
    {
        get { return m_behind; }
        set { m_behind = value; }
    }

    public bool Sides
    {
        get { return m_sides; }
        set { m_sides = value; }
    }
}

}
