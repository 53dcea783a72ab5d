/*
 * Target filter data that selects cells inside a shape, given by a shape kind and a size.
 */
namespace com.pelnerix.omg.data
{

[EditionName("CellsInShapeFilter")]
public class CellsInShapeFilterData : TargetFilterData
{
    private CellsShapeFilterEnum m_shape;
    /// <summary>
    /// Size defaults to 1, while Shape starts at its enum's default member unless set.
    /// </summary>
    private int m_size = 1;

    public CellsInShapeFilterData()
    {}

    public CellsInShapeFilterData(CellsShapeFilterEnum shape, int size)
    {
            m_shape = shape;
            m_size = size;
    }

    public CellsShapeFilterEnum Shape
    {
        get { return m_shape; }
        set { m_shape = value; }
    }

    public int Size
    {
        get { return m_size; }
        set { m_size = value; }
    }
}

}
