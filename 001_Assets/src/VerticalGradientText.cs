/*
 * Tints UI text vertically by multiplying each vertex color with a top or bottom color in
 * ModifyMesh.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerticalGradientText : BaseMeshEffect
{
    [SerializeField] protected Color m_topColor = Color.white;
    [SerializeField] protected Color m_bottomColor = Color.white;

    public Color TopColor
    {
        get { return m_topColor; }
        set { m_topColor = value;  }
    }
    
    public Color BottomColor
    {
        get { return m_bottomColor; }
        set { m_bottomColor = value;  }
    }
    
    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
        {
            return;
        }
        
        var vertex = new UIVertex();
        
        for (var i = 0; i < vh.currentVertCount; i++)
        {

            vh.PopulateUIVertex(ref vertex, i);
            // The first two vertices of each group of four get the top color, e.g. vertices 4 and
            // 5 top, 6 and 7 bottom; white leaves colors unchanged.
            vertex.color = vertex.color * (i%4 < 2 ? m_topColor : m_bottomColor);
            vh.SetUIVertex(vertex, i);
        }
    }
}
