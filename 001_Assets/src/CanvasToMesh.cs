/*
 * Sends the UI geometry built for an Image into a Mesh on a separate MeshFilter, which is then
 * drawn by that MeshFilter's MeshRenderer.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasToMesh : BaseMeshEffect
{
    [SerializeField]
    protected MeshFilter m_meshFilter = null;
    [SerializeField, NonEditable]
    protected Mesh m_mesh = null;

    protected MeshRenderer m_meshRenderer = null;
    protected Texture m_texture = null;

    public override void ModifyMesh( VertexHelper vh )
    {
        if ( !IsActive() )
            return;

        // on créé le mesh
        if ( m_mesh == null )
        {
            m_mesh = new Mesh();
            m_mesh.name = "Mesh_Yeah";
            m_meshFilter.sharedMesh = m_mesh;
        }

        // on réccupère la texture du sprite
        if ( m_meshRenderer == null )
        {
            // The sprite's texture is set through a property block on the renderer, so the
            // renderer's material asset itself is not changed.
            m_texture = GetComponent<Image>().sprite.texture;

            MaterialPropertyBlock mat = new MaterialPropertyBlock();
            mat.Clear();

            mat.SetTexture( "_MainTex", m_texture );

            m_meshRenderer = m_meshFilter.GetComponent<MeshRenderer>();
            m_meshRenderer.SetPropertyBlock( mat );
        }

        vh.FillMesh( m_mesh );
        m_mesh.RecalculateBounds();
        // Clearing the helper after it fills the mesh leaves the UI graphic with no geometry of
        // its own, so only the MeshRenderer draws it.
        vh.Clear();
    }
}
