/*
 * Canvas graphic that draws a sprite with the sprite's own tight mesh instead of a rectangle.
 * Setting the sprite marks the graphic dirty. UpdateGeometry then scales the sprite's vertices to
 * the RectTransform, and UpdateMaterial binds any ETC1 alpha-split texture. pixelsPerUnit feeds
 * both SetNativeSize and the layout sizes. With no sprite, the base Graphic draws its plain quad.
 */
namespace UnityEngine.UI
{
	///  Extends MaskableGraphic and implement raycast filter for displaying Sprites
	[AddComponentMenu("UI/Sprite Renderer", 12)]
	public class UISpriteRenderer : MaskableGraphic, ICanvasRaycastFilter, ILayoutElement
	{
		[SerializeField]
		protected Sprite m_sprite = null;

		/// <summary>
		/// Shared by all instances and by RawImageCustomMesh; it is created on first access.
		/// </summary>
		protected static Material s_ETC1DefaultUI = null;

		/// <summary>
		/// Allow to select/change sprite on runtime
		/// </summary>
		public Sprite sprite
		{
			get
			{
				return m_sprite;
			}
			set
			{
				// Assigning the same sprite again skips the rebuild.
				if(value != sprite)
				{
					m_sprite = value;
					SetAllDirty();
				}
			}
		}

		public static Material defaultETC1GraphicMaterial
		{
			get
			{
				if (s_ETC1DefaultUI == null)
				{
					s_ETC1DefaultUI = Canvas.GetETC1SupportedCanvasMaterial();
				}
				return s_ETC1DefaultUI;
			}
		}
	

		public override Texture mainTexture
		{
			get
			{
				if(null == m_sprite)
				{
					if( material != null && material.mainTexture != null)
					{
						return material.mainTexture;
					}
					return s_WhiteTexture;
				}
				return m_sprite.texture;
			}
		}

		public bool hasBorder
		{
		        get
		        {
		                // A nonzero size on any border side counts as a border.
		                if (null != m_sprite)
		                        return m_sprite.border.sqrMagnitude > 0.0f;
		                return false;
		        }
		} 

		public float pixelsPerUnit
		{
			get
			{
				float spritePixelsPerUnit = 100;
				if (null != m_sprite)
					spritePixelsPerUnit = m_sprite.pixelsPerUnit;

				float referencePixelsPerUnit = 100;
				if (null != canvas)
					referencePixelsPerUnit = canvas.referencePixelsPerUnit;

				// Ratio of the sprite's pixels per unit to the canvas reference; each defaults to
				// 100 when missing. A 200 ppu sprite on a canvas with a reference of 100 gives 2.
				return spritePixelsPerUnit / referencePixelsPerUnit;
			}
		}

		public override Material material
		{
			get
			{
				if (m_Material != null)
					return m_Material;
				if(null != m_sprite && m_sprite.associatedAlphaSplitTexture != null)
				{
					return defaultETC1GraphicMaterial;
				}
				return defaultMaterial;
			}
			set
			{
				base.material = value;
			}
		}

		public override void SetNativeSize()
		{
			if (null != m_sprite)
			{
				float w = pixelsPerUnit;
				float spriteW = m_sprite.rect.width / w;
				float spriteH = m_sprite.rect.height / w;
				// Collapsing the anchors to one point makes sizeDelta the absolute size of the
				// rect.
				rectTransform.anchorMax = rectTransform.anchorMin;
				rectTransform.sizeDelta = new Vector2(spriteW, spriteH);
				// The sprite pivot in pixels is divided by the sprite size: pivot (64, 32) on a
				// 128x64 sprite gives (0.5, 0.5). The rect pivot then matches the point the sprite
				// vertices are measured from.
				rectTransform.pivot = new Vector2(m_sprite.pivot.x/m_sprite.rect.width, m_sprite.pivot.y/m_sprite.rect.height);
				SetAllDirty();
			}
		}

		protected override void UpdateGeometry()
		{
			if (null == m_sprite)
			{
				base.UpdateGeometry();
				return;
			}
		
			var renderer = canvasRenderer;

			Color32 curColor = color;

			// Convert sprite pixel coordinates into a factor of the rect size.
			float spriteScale = m_sprite.pixelsPerUnit;
			// Sprite vertices are in units around the sprite pivot. Multiplying by ppu turns them
			// into pixels, and dividing by the sprite's pixel size scales them to the rect. A 100
			// px wide sprite at 100 ppu spans 1 unit; in a 300 wide rect the scale is 300 / 100 *
			// 100 = 300.
			Vector3 spriteSizeScale = new Vector3(
		        rectTransform.rect.width / m_sprite.rect.width * spriteScale,
		        rectTransform.rect.height / m_sprite.rect.height * spriteScale,
		        1.0f);

			Vector2[] spriteVertices = m_sprite.vertices;
			int spriteVerticesCount = spriteVertices.Length;
			Vector3[] vertices = new Vector3[spriteVerticesCount];
			Color32[] colors = new Color32[spriteVerticesCount];
		    for (int i = 0; i < spriteVerticesCount; ++i)
			{
				Vector2 spriteVertice = spriteVertices[i];

				//move from center
		        vertices[i] = Vector3.Scale(spriteVertice, spriteSizeScale);

		        colors[i] = curColor;
		    }

			ushort[] spriteIndexs = m_sprite.triangles;
			int spriteIndexsCount         = spriteIndexs.Length;
			int[] indexs = new int[spriteIndexsCount];
		    // SetIndices takes int indices, so the sprite's ushort triangle indices are widened
		    // one by one.
		    for (int i = 0; i < spriteIndexsCount; ++i)
			{
		        indexs[i] = spriteIndexs[i];
		    }

			Mesh meshRenderer = workerMesh;
			meshRenderer.Clear();
			meshRenderer.vertices = vertices;
			meshRenderer.uv = m_sprite.uv;
			meshRenderer.colors32 = colors;
			meshRenderer.SetIndices(indexs, MeshTopology.Triangles, 0);

			renderer.SetMesh(meshRenderer);
		}

		protected override void UpdateMaterial()
		{
			base.UpdateMaterial();

			// Without a sprite, the alpha texture is cleared so the last alpha-split texture does
			// not stay bound.
			if (null == m_sprite)
			{
				canvasRenderer.SetAlphaTexture(null);
				return;
			}

			Texture2D alphaTex = m_sprite.associatedAlphaSplitTexture;
			if (alphaTex != null)
			{
				canvasRenderer.SetAlphaTexture(alphaTex);
			}
		}

		#region ILayoutElement Interface

		public void CalculateLayoutInputHorizontal() {}
		public void CalculateLayoutInputVertical() {}

		public float minWidth { get { return 0; } }

		/// <summary>
		/// Preferred size is the sprite's pixel size divided by pixelsPerUnit, the same size
		/// SetNativeSize gives. Minimum size is 0, and a flexible size of -1 means the element does
		/// not ask for extra space.
		/// </summary>
		public float preferredWidth
		{
			get
			{
			                if (null == m_sprite)
			                        return 0;
			                return m_sprite.rect.size.x / pixelsPerUnit;
			}
		}

		public float flexibleWidth { get { return -1; } }

		public float minHeight { get { return 0; } }

		public float preferredHeight
		{
			get
			{
			                if (null == m_sprite)
			                        return 0;
			                return m_sprite.rect.size.y / pixelsPerUnit;
			}
		}

		public float flexibleHeight { get { return -1; } }

		public int layoutPriority { get { return 0; } }

		#endregion



		#region ICanvasRaycastFilter Interface

		public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
		{
		        // Every point inside the rect accepts raycasts, including transparent areas of the
		        // sprite.
		        return true;
		}

		#endregion

	}
}
