/*
 * Draws a sprite through a MeshRenderer and MeshFilter, baking the color and tint into the mesh so
 * renderers with equal sprite, color and tint share one mesh. Each setter repacks its value into
 * the pending ParametersKey and asks TintedSpriteMeshManager to assign or update the mesh. The
 * manager commits through Internal_UpdateMesh, which makes the pending key current. A current
 * sprite hash of 0 means no mesh is held. Textures reach the MeshRenderer through a
 * MaterialPropertyBlock.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Rendering;

namespace UnityEngine
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(MeshRenderer))]
	[RequireComponent(typeof(MeshFilter))]
	public sealed class TintedSpriteRenderer : MonoBehaviour
	{
		/// <summary>
		/// Identifies a mesh: the sprite's hash plus color and tint packed as RGBA bytes into ints;
		/// the hash code and Matches use the sprite hash alone.
		/// </summary>
		public struct ParametersKey : IEquatable<ParametersKey>
		{
			public int spriteHash;

			public int colorHash;
			public Color32 color
			{
				get
				{
					// The long mask keeps the top byte when a red of 255 makes colorHash negative:
					// the int widens with its sign, and the masked value still shifts down to 255.
					// Example: 0xFF7F00FF gives (255, 127, 0, 255).
					byte r = (byte)((colorHash & 0xFF000000L) >> 24);
					byte g = (byte)((colorHash & 0x00FF0000) >> 16);
					byte b = (byte)((colorHash & 0x0000FF00) >> 8);
					byte a = (byte)((colorHash & 0x000000FF));
					return new Color32(r, g, b, a);
				}
			}

			public int tintHash;
			public Vector4 tint
			{
				get
				{
					// Each byte becomes a value from 0 to 1 in steps of 1/255, so a tint of 0.5
					// comes back as 127/255, about 0.498.
					float r = ((tintHash & 0xFF000000L) >> 24) / 255.0f;
					float g = ((tintHash & 0x00FF0000) >> 16) / 255.0f;
					float b = ((tintHash & 0x0000FF00) >> 8) / 255.0f;
					float a = ((tintHash & 0x000000FF)) / 255.0f;
					return new Vector4(r, g, b, a);
				}
			}

			public bool Matches(ParametersKey other)
			{
				return other.spriteHash == spriteHash;
			}

			public bool Equals(ParametersKey other)
			{
				return other.spriteHash == spriteHash && other.colorHash == colorHash && other.tintHash == tintHash;
			}

			public override bool Equals(object obj)
			{
				if (obj.GetType() != typeof(ParametersKey))
				{
					return false;
				}

				ParametersKey other = (ParametersKey)obj;
				return other.spriteHash == spriteHash && other.colorHash == colorHash && other.tintHash == tintHash;
			}

			public override int GetHashCode()
			{
				return spriteHash;
			}
		}

		/// <summary>
		/// Shader property IDs, filled by InitShaderId from the manager's static constructor.
		/// </summary>
		private static int _MainTex;
		private static int _AlphaTex;

		// __________________________________________________
		// CACHING
		// __________________________________________________

		[HideInInspector, SerializeField]
		private MeshRenderer m_meshRenderer;

		[SerializeField, HideInInspector]
		private MeshFilter m_meshFilter;

		[SerializeField, HideInInspector]
		private Material m_material;
		
		// Actual sprite

		[SerializeField]
		private Sprite m_sprite;

		// Bounds management
		private Bounds m_bounds;

		// Actual parameters
		[SerializeField]
		private Color m_color = Color.white;

		[SerializeField]
		private Color m_colorModifier = Color.white;

		[SerializeField]
		private Color m_tint = new Color(1, 1, 1, 0);

		// Avoid GC
		private ParametersKey m_currentKey;
		/// <summary>
		/// Pending holds the parameters just set, and current holds those of the mesh on the
		/// MeshFilter; the two differ until the manager assigns a mesh.
		/// </summary>
		private ParametersKey m_pendingKey;

		/// <summary>
		/// Created in OnEnable and reused for every texture change.
		/// </summary>
		private MaterialPropertyBlock m_matPropBlock;

		// Sprite management
		public Sprite sprite
		{
			get
			{
				return m_sprite;
			}
			set
			{
				if (m_sprite != value)

				{
					m_sprite = value;
					// this != null catches a destroyed component; while inactive, only the field
					// changes and OnEnable derives the key later.
					if (this != null && isActiveAndEnabled)
					{
						if (value != null)
						{
							m_pendingKey.spriteHash = value.GetHashCode();

							// Without a current mesh the renderer needs a fresh reference;
							// otherwise the manager moves it off its current key.
							if (m_currentKey.spriteHash == 0)
							{
								TintedSpriteMeshManager.AssignReference(this);
							}
							else
							{
								TintedSpriteMeshManager.UpdateReference(this);
							}

							SetTexture();
						}
						else
						{
							// The pending sprite hash is cleared before the release so the
							// committed key ends empty too.
							m_pendingKey.spriteHash = 0;

							TintedSpriteMeshManager.ReleaseReference(this);
							ClearTexture();
						}
					}
				}
			}
		}

		public Color color
		{
			get
			{
				return m_color;
			}
			set
			{
				if (value != m_color)
				{
					m_color = value;
					// Stores color times colorModifier as one packed value; e.g. white with
					// modifier (0.5, 1, 1, 1) gives a red byte of 127.
					m_pendingKey.colorHash = GetColorMulHash(value, m_colorModifier);

					if (m_sprite != null && this != null && isActiveAndEnabled)
					{
						if (m_currentKey.spriteHash == 0)
						{
							TintedSpriteMeshManager.AssignReference(this);
						}
						else
						{
							TintedSpriteMeshManager.UpdateReference(this);
						}
					}
				}
			}
		}

		public Color colorModifier
		{
			get
			{
				return m_colorModifier;
			}
			set
			{
				if (value != m_colorModifier)
				{
					m_colorModifier = value;
					m_pendingKey.colorHash = GetColorMulHash(m_color, value);
					
					if (m_sprite != null && this != null && isActiveAndEnabled)
					{
						if (m_currentKey.spriteHash == 0)
						{
							TintedSpriteMeshManager.AssignReference(this);
						}
						else
						{
							TintedSpriteMeshManager.UpdateReference(this);
						}
					}
				}
			}
		}

		public Color tint
		{
			get
			{
				return m_tint;
			}
			set
			{
				if (value != m_tint)
				{
					m_tint = value;
					// Tint is packed as given, with no modifier.
					m_pendingKey.tintHash = GetColorHash(value);

					if (m_sprite != null && this != null && isActiveAndEnabled)
					{
						if (m_currentKey.spriteHash == 0)
						{
							TintedSpriteMeshManager.AssignReference(this);
						}
						else
						{
							TintedSpriteMeshManager.UpdateReference(this);
						}
					}
				}
			}
		}

		// Bounds
		public Bounds bounds
		{
			get
			{
				if (m_sprite != null)
				{
					// calculate sprite bounds and adjust with renderer transform
					Bounds bounds = m_sprite.bounds;
					// Sprite-local bounds are moved into world space by the transform, recomputed
					// on every call.
					m_bounds.center = transform.TransformPoint(bounds.center);
					m_bounds.size = transform.TransformVector(bounds.size);
				}
				else
				{
					// Without a sprite the bounds are empty at the origin.
					m_bounds.center = Vector3.zero;
					m_bounds.size = Vector3.zero;
				}
				return m_bounds;
			}
		}

		// Sorting
		public int sortingLayerID
		{
			get
			{
				// Sorting is delegated to the MeshRenderer, so m_meshRenderer must be set.
				return m_meshRenderer.sortingLayerID;
			}
			set
			{
				m_meshRenderer.sortingLayerID = value;
			}
		}

		public string sortingLayerName
		{
			get
			{
				return m_meshRenderer.sortingLayerName;
			}
			set
			{
				m_meshRenderer.sortingLayerName = value;
			}
		}

		public int sortingOrder
		{
			get
			{
				return m_meshRenderer.sortingOrder;
			}
			set
			{
				m_meshRenderer.sortingOrder = value;
			}
		}

		public ParametersKey currentKey
		{
			get
			{
				return m_currentKey;
			}
		}

		public ParametersKey pendingKey
		{
			get
			{
				return m_pendingKey;
			}
		}

		public static void InitShaderId()
		{
			_MainTex = Shader.PropertyToID("_MainTex");
			_AlphaTex = Shader.PropertyToID("_AlphaTex");
		}

		/// <summary>
		/// Packs each channel into a byte by truncation, red on top: (1, 0.5, 0, 1) gives 255, 127,
		/// 0, 255, i.e. 0xFF7F00FF.
		/// </summary>
		private static int GetColorHash(Color c)
		{
			byte r = (byte)(255 * c.r);
			byte g = (byte)(255 * c.g);
			byte b = (byte)(255 * c.b);
			byte a = (byte)(255 * c.a);
			return (r << 24) | (g << 16) | (b << 8) | a;
		}

		private static int GetColorMulHash(Color c1, Color c2)
		{
			byte r = (byte)(255 * c1.r * c2.r);
			byte g = (byte)(255 * c1.g * c2.g);
			byte b = (byte)(255 * c1.b * c2.b);
			byte a = (byte)(255 * c1.a * c2.a);
			return (r << 24) | (g << 16) | (b << 8) | a;
		}

		/// <summary>
		/// Shows the given mesh, with null clearing it, and makes the pending key current, which
		/// later setters use to choose between assign and update.
		/// </summary>
		public void Internal_UpdateMesh(Mesh mesh)
		{
			m_meshFilter.sharedMesh = mesh;

			m_currentKey = m_pendingKey;
		}

		void SetTexture()
		{
			// Reads the existing block first so properties set elsewhere are kept.
			m_meshRenderer.GetPropertyBlock(m_matPropBlock);

			m_matPropBlock.SetTexture(_MainTex, m_sprite.texture);

			// Set only for sprites with a separate alpha texture; otherwise the block's previous
			// _AlphaTex stays.
			Texture2D alphaTexture = m_sprite.associatedAlphaSplitTexture;
			if (alphaTexture != null)
			{
				m_matPropBlock.SetTexture(_AlphaTex, alphaTexture);
			}

			m_meshRenderer.SetPropertyBlock(m_matPropBlock);
		}

		void ClearTexture()
		{
			m_meshRenderer.GetPropertyBlock(m_matPropBlock);

			// Both slots get white so no sprite texture stays bound.
			m_matPropBlock.SetTexture(_MainTex, Texture2D.whiteTexture);
			m_matPropBlock.SetTexture(_AlphaTex, Texture2D.whiteTexture);

			m_meshRenderer.SetPropertyBlock(m_matPropBlock);
		}

		void OnEnable()
		{
			if (m_matPropBlock == null)
			{
				m_matPropBlock = new MaterialPropertyBlock();
			}

			// Keys are rebuilt here because the setters skip the manager while the component is
			// disabled.
			m_pendingKey.colorHash = GetColorMulHash(m_color, m_colorModifier);
			m_pendingKey.tintHash = GetColorHash(m_tint);

			if (m_sprite != null)
			{
				m_pendingKey.spriteHash = m_sprite.GetHashCode();

				TintedSpriteMeshManager.AssignReference(this);
				SetTexture();
			}
			else
			{
				m_pendingKey.spriteHash = 0;
			}

			m_meshRenderer.enabled = true;
		}

		void OnDisable()
		{
			if (m_sprite != null)
			{
				// Cleared before the release so the current key also ends with an empty sprite.
				m_pendingKey.spriteHash = 0;

				TintedSpriteMeshManager.ReleaseReference(this);
				ClearTexture();
			}

			m_meshRenderer.enabled = false;
		}

		// Triggered when applying animation to prefabs
		void OnDidApplyAnimationProperties()
		{
			// Animation writes the serialized fields directly, so all three key parts are
			// recomputed and the manager is asked again; an unchanged key is dropped by
			// UpdateReference's equal-key check.
			if (m_sprite != null && this != null && isActiveAndEnabled)
			{
				m_pendingKey.spriteHash = m_sprite.GetHashCode();
				m_pendingKey.colorHash = GetColorMulHash(m_color, m_colorModifier);
				m_pendingKey.tintHash = GetColorHash(m_tint);

				if (m_currentKey.spriteHash == 0)
				{
					TintedSpriteMeshManager.AssignReference(this);
				}
				else
				{
					TintedSpriteMeshManager.UpdateReference(this);
				}

				SetTexture();
			}
		}
	}
}
