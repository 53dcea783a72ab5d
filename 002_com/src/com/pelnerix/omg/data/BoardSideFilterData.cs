/*
 * Target filter data holding a single SideFilterEnum that chooses a side of the board.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("BoardSideFilter")]
[Description("Sélectionne toutes les cellules d'un des côtés du plateau")]
public class BoardSideFilterData : TargetFilterData
{
    private SideFilterEnum m_value;

    /// <summary>
    /// The parameterless constructor leaves Value at the enum's default member until it is edited.
    /// </summary>
    public BoardSideFilterData()
    {}

    public BoardSideFilterData(SideFilterEnum value)
    {
            m_value = value;
    }

    public SideFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
