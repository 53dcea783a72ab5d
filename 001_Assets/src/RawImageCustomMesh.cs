/*
 * RawImage that draws an assigned mesh instead of the usual quad. UpdateGeometry takes the mesh's
 * vertex positions as they are, paints every vertex with the graphic color and remaps the UVs into
 * uvRect. It then sends the result through the shared worker mesh to the canvas renderer. Texture
 * and material fall back the same way as in UISpriteRenderer.
 */
using UnityEngine;
using UnityEngine.UI;

//Inspired by sprite renderer
//https://bitbucket.org/Unity-Technologies/ui/src/5fc1f57f465fa27a0416ce50fa9b7f6252236225/UnityEngine.UI/UI/Core/UISpriteRenderer.cs?at=5.2&fileviewer=file-view-default

[ExecuteInEditMode]
[RequireComponent(typeof(CanvasRenderer))]
public class RawImageCustomMesh : RawImage {
	
	[SerializeField]
	protected Mesh m_mesh;

	public override Texture mainTexture
	{
		get
		{
			if(null == texture)
			{
				if( material != null && material.mainTexture != null)
				{
					return material.mainTexture;
				}
				return s_WhiteTexture;
			}
			return texture;

		}
	}

	public override Material material
	{
		get
		{
			if ( m_Material != null)
				return m_Material;
			if ( null != texture)
			{
				return UISpriteRenderer.defaultETC1GraphicMaterial;
			}
			return defaultMaterial;
		}
		set
		{
			base.material = value;
		}
	}

	protected override void UpdateGeometry()
	{
		var renderer = canvasRenderer;

		// With no mesh assigned, the renderer keeps whatever geometry it last received.
		if ( null == m_mesh)
			return;
		
		Vector3[] verticies = m_mesh.vertices;
		
		Color32[] colors = new Color32[verticies.Length];
		
		for(int i = 0; i < colors.Length; i++)
		{
			colors[i] = (Color32)color;
		}

		Vector2[] uvs = m_mesh.uv;
		
		Vector2 rectMin = uvRect.min;
		Vector2 rectSize = uvRect.size;
		for(int i = 0; i < uvs.Length; i++)
		{
			// Maps mesh UVs into uvRect: with uvRect at (0.5, 0) and size (0.5, 1), UV (0, 0)
			// becomes (0.5, 0) and UV (1, 1) stays (1, 1).
			uvs[i] = Vector2.Scale( uvs[i], rectSize) + rectMin ;
		}

		Mesh meshRenderer = workerMesh;
		meshRenderer.Clear();
		meshRenderer.vertices = verticies;
		meshRenderer.uv = uvs;
		meshRenderer.colors32 = colors;
		// Only the indices of submesh 0 are drawn.
		meshRenderer.SetIndices(m_mesh.GetIndices(0), MeshTopology.Triangles, 0);
		renderer.SetMesh(meshRenderer);
	}
}
