/*
 * Shares one Mesh among the TintedSpriteRenderers that show the same sprite with the same packed
 * color and tint, and counts the references per ParametersKey. Renderers call AssignReference,
 * UpdateReference or ReleaseReference when their pending key changes. If a mesh is already stored
 * for that key, it is handed over at once; otherwise the renderer is queued. ApplyPendingChanges,
 * run from LateUpdate by a hidden updater object, builds the missing meshes in one pass. It
 * recolors unreferenced meshes of the same sprite instead of building new ones, destroys meshes
 * whose count reached zero, and gives the queued renderers their meshes. All state is static and
 * shared by every renderer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public static class TintedSpriteMeshManager
	{
		/// <summary>
		/// One stored mesh and the number of renderers currently using it; a count of zero marks it
		/// for reuse or destruction on the next ApplyPendingChanges.
		/// </summary>
		class MeshReference
		{
			public Mesh mesh;
			public int referenceCount;

			public MeshReference(Mesh m)
			{
				mesh = m;
				referenceCount = 1;
			}

			public MeshReference(Mesh m, int refCount)
			{
				mesh = m;
				referenceCount = refCount;
			}
		}

		/// <summary>
		/// A mesh request gathered during one pass: the sprite to build from and how many queued
		/// renderers asked for that key, which becomes the new mesh's reference count.
		/// </summary>
		class RequestedMeshReference
		{
			/// <summary>
			/// Recycles request objects between passes: Get hands out entries in order and grows
			/// the list, and Reset rewinds to the start, so once the pool is large enough no
			/// request objects are allocated per frame.
			/// </summary>
			public class Pool : List<RequestedMeshReference>
			{
				private int m_pointer;

				/// <summary>
				/// Capacity 1 means the pool starts with a single preallocated entry.
				/// </summary>
				public Pool()
					: base(1)
				{
					int capacity = base.Capacity;
					for (int i = 0; i < capacity; i++)
					{
						Add(new RequestedMeshReference());
					}
				}

				public RequestedMeshReference Get(Sprite sprite)
				{
					int capacity = base.Capacity;
					if (m_pointer == capacity)
					{
						// capacity doubles before Capacity so the loop fills exactly the new slots.
						// Example: capacity 2 with pointer 2 becomes capacity 4, and entries 2 and
						// 3 are added.
						capacity *= 2;
						base.Capacity *= 2;
						for (int i = m_pointer; i < capacity; i++)
						{
							Add(new RequestedMeshReference());
						}
					}
					// A reused entry has its sprite and count overwritten, so values from an
					// earlier pass don't carry over.
					RequestedMeshReference requestedMeshReference = this[m_pointer++];
					requestedMeshReference.sprite = sprite;
					requestedMeshReference.referenceCount = 1;
					return requestedMeshReference;
				}

				public void Reset()
				{
					m_pointer = 0;
				}

				/// <summary>
				/// Drops the sprite references held by recycled entries so they don't keep sprites
				/// alive; the counts and pointer are left unchanged.
				/// </summary>
				public void Cleanup()
				{
					for (int i = base.Count; i-- > 0;)
					{
						this[i].sprite = null;
					}
				}
			}

			public Sprite sprite;
			public int referenceCount = 1;

			public RequestedMeshReference()
			{
			}

			public RequestedMeshReference(Sprite s)
			{
				sprite = s;
			}
		}

		/// <summary>
		/// Meshes in use or awaiting reuse, keyed by sprite, color and tint; lookups hash only the
		/// sprite, and ParametersKey.Equals tells the colors apart.
		/// </summary>
		private static Dictionary<TintedSpriteRenderer.ParametersKey, MeshReference> m_data;
		/// <summary>
		/// Renderers whose pending key had no stored mesh; a set, so a renderer changing several
		/// properties in one frame is queued once.
		/// </summary>
		private static HashSet<TintedSpriteRenderer> m_instancesPendingChange;
		/// <summary>
		/// Set when a reference count dropped outside a pass, so the next pass removes meshes that
		/// reached zero even with nothing queued.
		/// </summary>
		private static bool m_dirty;

		/// <summary>
		/// Groups the queued renderers by pending key for one pass; cleared at the end of every
		/// pass that had queued renderers.
		/// </summary>
		private static Dictionary<TintedSpriteRenderer.ParametersKey, RequestedMeshReference> m_requestedMeshReferences;
		private static RequestedMeshReference.Pool m_requestedMeshReferencePool;

		private static List<TintedSpriteRenderer.ParametersKey> m_obsoleteMeshReferences;

		/// <summary>
		/// Scratch lists shared by CreateMesh and ModifyMesh so their buffers are reused across
		/// meshes; their capacity only grows.
		/// </summary>
		private static List<int> m_intPool;
		private static List<Vector3> m_vector3Pool;
		private static List<Color32> m_color32Pool;
		private static List<Vector4> m_vector4Pool;

		static TintedSpriteMeshManager()
		{
			m_data = new Dictionary<TintedSpriteRenderer.ParametersKey, MeshReference>();
			m_instancesPendingChange = new HashSet<TintedSpriteRenderer>();
			m_dirty = false;

			m_requestedMeshReferences = new Dictionary<TintedSpriteRenderer.ParametersKey, RequestedMeshReference>(1);
			m_requestedMeshReferencePool = new RequestedMeshReference.Pool();

			m_obsoleteMeshReferences = new List<TintedSpriteRenderer.ParametersKey>(1);

			m_intPool = new List<int>(64);
			m_vector3Pool = new List<Vector3>(64);
			m_color32Pool = new List<Color32>(64);
			m_vector4Pool = new List<Vector4>(64);


			// Filling the shader IDs here sets them before any SetTexture, because each renderer
			// calls into this class before setting its texture.
			TintedSpriteRenderer.InitShaderId();
		}

		/// <summary>
		/// Runs at startup and creates a hidden object that survives scene loads, whose LateUpdate
		/// calls ApplyPendingChanges every frame.
		/// </summary>
		[RuntimeInitializeOnLoadMethod]
		private static void CreateGameObject()
		{
			GameObject task = new GameObject("TintedSpriteMeshUpdater");
			task.AddComponent<TintedSpriteMeshUpdater>();

			task.hideFlags = HideFlags.HideAndDontSave;

			GameObject.DontDestroyOnLoad(task);
		}

		/// <summary>
		/// For a renderer without a mesh: a stored mesh for the pending key is reused at once and
		/// counted, otherwise the renderer is queued; Internal_UpdateMesh also copies the pending
		/// key to the current one.
		/// </summary>
		public static void AssignReference(TintedSpriteRenderer instance)
		{
			MeshReference meshReference;

			if (m_data.TryGetValue(instance.pendingKey, out meshReference))
			{
				meshReference.referenceCount++;

				instance.Internal_UpdateMesh(meshReference.mesh);

				// Removed in case an earlier change this frame had queued the renderer.
				m_instancesPendingChange.Remove(instance);
			}
			else
			{
				m_instancesPendingChange.Add(instance);
			}
		}

		/// <summary>
		/// For a renderer that holds a mesh: equal keys mean the change was undone before the pass,
		/// so any queued entry is dropped. A stored mesh for the new key is swapped in, moving one
		/// count from the old key to the new one. Otherwise the renderer is queued, and
		/// ApplyPendingChanges drops its old count.
		/// </summary>
		public static void UpdateReference(TintedSpriteRenderer instance)
		{
			TintedSpriteRenderer.ParametersKey pendingKey = instance.pendingKey;
			TintedSpriteRenderer.ParametersKey currentKey = instance.currentKey;

			if (pendingKey.Equals(currentKey))
			{
				m_instancesPendingChange.Remove(instance);
			}
			else
			{
				MeshReference meshReference;
				if (m_data.TryGetValue(pendingKey, out meshReference))
				{
					m_data[currentKey].referenceCount--;
					// The old mesh may now be at zero; the flag makes the next pass check it even
					// if nothing is queued.
					m_dirty = true;

					meshReference.referenceCount++;

					instance.Internal_UpdateMesh(meshReference.mesh);

					m_instancesPendingChange.Remove(instance);
				}
				else
				{
					m_instancesPendingChange.Add(instance);
				}
			}
		}

		/// <summary>
		/// Both callers set the pending sprite hash to 0 first, so Internal_UpdateMesh(null) also
		/// leaves the current key empty, and a later sprite goes through AssignReference.
		/// </summary>
		public static void ReleaseReference(TintedSpriteRenderer instance)
		{
			MeshReference meshReference;
			if (m_data.TryGetValue(instance.currentKey, out meshReference))
			{
				meshReference.referenceCount--;

				instance.Internal_UpdateMesh(null);

				m_dirty = true;
			}

			m_instancesPendingChange.Remove(instance);
		}

		public static void Cleanup()
		{
			m_requestedMeshReferencePool.Cleanup();
		}

		/// <summary>
		/// Example: two renderers on one sprite switch from red to blue, and no blue mesh is
		/// stored. Both are queued, red's count drops from 2 to 0, and one blue request with count
		/// 2 is formed. The red mesh matches by sprite, so it is recolored and re-keyed as blue
		/// with count 2 instead of being destroyed.
		/// </summary>
		public static void ApplyPendingChanges()
		{
			int instanceCount = m_instancesPendingChange.Count;
			if (instanceCount > 0)
			{
				var enumerator = m_instancesPendingChange.GetEnumerator();
				while (enumerator.MoveNext())
				{
					TintedSpriteRenderer instance = enumerator.Current;

					TintedSpriteRenderer.ParametersKey currentKey = instance.currentKey;
					TintedSpriteRenderer.ParametersKey pendingKey = instance.pendingKey;

					// decrement existing reference count
					if (currentKey.spriteHash != 0)
					{
						// Skipped when the current sprite hash is 0, meaning the renderer holds no
						// mesh yet.
						m_data[currentKey].referenceCount--;
					}

					// check if pending reference has already been requested
					RequestedMeshReference requestedMeshReference;
					// Renderers sharing a pending key share one request, so one mesh is built per
					// key however many renderers asked.
					if (m_requestedMeshReferences.TryGetValue(pendingKey, out requestedMeshReference))
					{
						requestedMeshReference.referenceCount++;
					}
					else
					{
						// The first requester's sprite supplies the geometry for everyone with
						// this key.
						requestedMeshReference = m_requestedMeshReferencePool.Get(instance.sprite);
						m_requestedMeshReferences.Add(pendingKey, requestedMeshReference);
					}
				}

				// find obsolete mesh references
				KeyValuePair<TintedSpriteRenderer.ParametersKey, MeshReference> reference;
				var enumeratorMeshReferences = m_data.GetEnumerator();
				while (enumeratorMeshReferences.MoveNext())
				{
					reference = enumeratorMeshReferences.Current;
					// Zero counts include meshes released earlier this frame and those just
					// decremented above.
					if (reference.Value.referenceCount == 0)
					{
						m_obsoleteMeshReferences.Add(reference.Key);
					}
				}

				int obsoleteMeshReferenceCount = m_obsoleteMeshReferences.Count;
				if (obsoleteMeshReferenceCount > 0)
				{
					// find identical mesh reference, while favoring obsolete ones first
					KeyValuePair<TintedSpriteRenderer.ParametersKey, RequestedMeshReference> newMeshReference;
					var enumeratorRequestedMeshReferences = m_requestedMeshReferences.GetEnumerator();
					while (enumeratorRequestedMeshReferences.MoveNext())
					{
						newMeshReference = enumeratorRequestedMeshReferences.Current;

						bool assigned = false;
						TintedSpriteRenderer.ParametersKey newKey = newMeshReference.Key;
						RequestedMeshReference requestedMeshReference = newMeshReference.Value;

						// try to replace an existing but obsolete mesh reference
						for (int i = obsoleteMeshReferenceCount; i-- > 0;)
						{
							TintedSpriteRenderer.ParametersKey key = m_obsoleteMeshReferences[i];
							// Geometry depends only on the sprite, so a matching mesh needs only
							// new colors and tangents; each obsolete mesh is reused at most once
							// because it is removed from the list.
							if (key.Matches(newKey))
							{
								MeshReference existingMeshReference = m_data[key];

								// modify mesh to fit the new reference
								existingMeshReference.referenceCount = requestedMeshReference.referenceCount;

								ModifyMesh(existingMeshReference.mesh, newKey.color, newKey.tint);

								// Removed and added again because the key itself changes.
								m_data.Remove(key);
								m_data.Add(newKey, existingMeshReference);

								m_obsoleteMeshReferences.RemoveAt(i);
								obsoleteMeshReferenceCount--;

								assigned = true;
								break;
							}
						}

						// otherwise, create a new mesh reference
						if (!assigned)
						{
							// create mesh and assign it to the pending instances
							Mesh mesh = CreateMesh(requestedMeshReference.sprite, newKey.color, newKey.tint);
							MeshReference meshReference = new MeshReference(mesh, requestedMeshReference.referenceCount);

							m_data.Add(newKey, meshReference);
						}
					}

					// Obsolete meshes that no request matched are destroyed and dropped from the
					// map.
					for (int i = obsoleteMeshReferenceCount; i-- > 0;)
					{
						UnityEngine.Object.Destroy(m_data[m_obsoleteMeshReferences[i]].mesh);
						m_data.Remove(m_obsoleteMeshReferences[i]);
					}
					m_obsoleteMeshReferences.Clear();
				}
				else
				{
					// No mesh is free for reuse, so each request builds a new mesh.
					KeyValuePair<TintedSpriteRenderer.ParametersKey, RequestedMeshReference> newMeshReference;
					var enumeratorRequestedMeshReferences = m_requestedMeshReferences.GetEnumerator();
					while (enumeratorRequestedMeshReferences.MoveNext())
					{
						newMeshReference = enumeratorRequestedMeshReferences.Current;

						TintedSpriteRenderer.ParametersKey newKey = newMeshReference.Key;
						RequestedMeshReference requestedMeshReference = newMeshReference.Value;

						Mesh mesh = CreateMesh(requestedMeshReference.sprite, newKey.color, newKey.tint);
						MeshReference meshReference = new MeshReference(mesh, requestedMeshReference.referenceCount);

						m_data.Add(newKey, meshReference);
					}
				}

				TintedSpriteRenderer pendingInstance;
				var enumeratorInstances = m_instancesPendingChange.GetEnumerator();
				while (enumeratorInstances.MoveNext())
				{
					pendingInstance = enumeratorInstances.Current;

					// Each pending key was either re-keyed or created above, so this lookup finds
					// it.
					MeshReference meshReference = m_data[pendingInstance.pendingKey];

					pendingInstance.Internal_UpdateMesh(meshReference.mesh);
				}

				// Leaves the queue and request map empty for the next frame; pooled entries keep
				// their sprites until Cleanup.
				m_requestedMeshReferencePool.Reset();
				m_instancesPendingChange.Clear();
				m_requestedMeshReferences.Clear();

				m_dirty = false;
			}
			else if (m_dirty)
			{
				// Nothing was queued but counts fell, so zero-count meshes are only destroyed,
				// with no chance of reuse.
				KeyValuePair<TintedSpriteRenderer.ParametersKey, MeshReference> reference;
				var enumerator = m_data.GetEnumerator();
				while (enumerator.MoveNext())
				{
					reference = enumerator.Current;
					if (reference.Value.referenceCount == 0)
					{
						m_obsoleteMeshReferences.Add(reference.Key);
					}
				}

				int obsoleteMeshReferenceCount = m_obsoleteMeshReferences.Count;
				if (obsoleteMeshReferenceCount > 0)
				{
					for (int i = obsoleteMeshReferenceCount; i-- > 0;)
					{
						UnityEngine.Object.Destroy(m_data[m_obsoleteMeshReferences[i]].mesh);
						m_data.Remove(m_obsoleteMeshReferences[i]);
					}
					m_obsoleteMeshReferences.Clear();
				}

				m_dirty = false;
			}
		}

		/// <summary>
		/// Builds a mesh from the sprite's own vertices, triangles and UVs, writing the same color
		/// into every vertex color and the tint into every tangent.
		/// </summary>
		private static Mesh CreateMesh(Sprite sprite, Color32 color, Vector4 tint)
		{
			Vector2[] vertices = sprite.vertices;
			int vertexCount = vertices.Length;
			ushort[] triangles = sprite.triangles;
			int indiceCount = triangles.Length;

			// Each pool is cleared, then grown to fit, so the Add calls below don't reallocate.
			m_vector3Pool.Clear();
			if (m_vector3Pool.Capacity < vertexCount)
			{
				m_vector3Pool.Capacity = vertexCount;
			}
			m_intPool.Clear();
			if (m_intPool.Capacity < indiceCount)
			{
				m_intPool.Capacity = indiceCount;
			}
			m_color32Pool.Clear();
			if (m_color32Pool.Capacity < vertexCount)
			{
				m_color32Pool.Capacity = vertexCount;
			}
			m_vector4Pool.Clear();
			if (m_vector4Pool.Capacity < vertexCount)
			{
				m_vector4Pool.Capacity = vertexCount;
			}

			for (int i = 0; i < vertexCount; i++)
			{
				Vector2 v = vertices[i];
				m_vector3Pool.Add(new Vector3(v.x, v.y));
				m_color32Pool.Add(color);
				m_vector4Pool.Add(tint);
			}
			for (int i = 0; i < indiceCount; i++)
			{
				m_intPool.Add(triangles[i]);
			}

			Mesh mesh = new Mesh();
			// Marked dynamic because ModifyMesh may later rewrite its colors and tangents.
			mesh.MarkDynamic();
			mesh.SetVertices(m_vector3Pool);
			mesh.SetTriangles(m_intPool, 0);
			mesh.uv = sprite.uv;
			mesh.SetColors(m_color32Pool);
			mesh.SetTangents(m_vector4Pool);

			// Kept out of saved scenes and builds; the manager destroys it once its count reaches
			// zero.
			mesh.hideFlags = HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild;

			return mesh;
		}

		/// <summary>
		/// Rewrites only the colors and tangents of a reused mesh and keeps its vertices and
		/// triangles; the vertex count comes from the mesh itself.
		/// </summary>
		private static void ModifyMesh(Mesh source, Color32 color, Vector4 tint)
		{
			int vertexCount = source.vertexCount;

			m_color32Pool.Clear();
			if (m_color32Pool.Capacity < vertexCount)
			{
				m_color32Pool.Capacity = vertexCount;
			}
			m_vector4Pool.Clear();
			if (m_vector4Pool.Capacity < vertexCount)
			{
				m_vector4Pool.Capacity = vertexCount;
			}

			for (int i = 0; i < vertexCount; i++)
			{
				m_color32Pool.Add(color);
				m_vector4Pool.Add(tint);
			}

			source.SetColors(m_color32Pool);
			source.SetTangents(m_vector4Pool);
		}

		private static Mesh CopyMesh(Mesh source, Color32 color, Vector4 tint)
		{
			int vertexCount = source.vertexCount;

			m_color32Pool.Clear();
			if (m_color32Pool.Capacity < vertexCount)
			{
				m_color32Pool.Capacity = vertexCount;
			}
			m_vector4Pool.Clear();
			if (m_vector4Pool.Capacity < vertexCount)
			{
				m_vector4Pool.Capacity = vertexCount;
			}

			for (int i = 0; i < vertexCount; i++)
			{
				m_color32Pool.Add(color);
				m_vector4Pool.Add(tint);
			}

			Mesh copy = Mesh.Instantiate(source);
			copy.SetColors(m_color32Pool);
			copy.SetTangents(m_vector4Pool);

			copy.hideFlags = HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild;

			return copy;
		}
	}
}
