/*
 * Target filter data that picks cells around the effect's triggerer, using four independent flags
 * for the center, front, behind and sides.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("CellsAroundTriggererFilter")]
[Description("Sélectionne des cellules autour du triggerer de l'effet")]
public class CellsAroundTriggererFilterData : TargetFilterData
{
    /// <summary>
    /// The defaults select front, behind and side cells and exclude the triggerer's own cell; the
    /// four-argument constructor overrides every flag at once.
    /// </summary>
    private bool m_center = false;
    private bool m_front = true;
    private bool m_behind = true;
    private bool m_sides = true;

    public CellsAroundTriggererFilterData()
    {}

    public CellsAroundTriggererFilterData(bool center, bool front, bool behind, bool sides)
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
