/*
 * Keeps pixel-snapped BetterText meshes in step with movement. A hidden object that persists
 * across scene loads is created at startup and forwards its LateUpdate to BetterTextManager. The
 * manager walks the registered instances and marks the vertices of any whose transform moved, so
 * their snap offset is recomputed.
 */
using UnityEngine;

namespace Assets.Code.Core.UI
{
    public static class BetterTextManager
    {
        /// <summary>
        /// BetterText.OnEnable adds to this list and OnDisable removes from it; 32 is only the
        /// starting capacity.
        /// </summary>
        private static System.Collections.Generic.List<BetterText> m_instances = new System.Collections.Generic.List<BetterText>(32);

        [RuntimeInitializeOnLoadMethod]
        private static void CreateGameObject()
        {
            GameObject go = new GameObject("TintedSpriteMeshUpdater");
            go.AddComponent<BetterTextUpdater>();
            go.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(go);
        }

        public static void LateUpdate()
        {
            int instanceCount = m_instances.Count;
            for (int i = 0; i < instanceCount; i++)
            {
                BetterText ti = m_instances[i];
                if (ti.transform.hasChanged)
                {
                    ti.SetVerticesDirty();
                    // Clearing the flag means only the next move triggers another rebuild.
                    ti.transform.hasChanged = false;
                }
            }
        }

        public static void Register(BetterText instance)
        {
            m_instances.Add(instance);
        }

        public static void Unregister(BetterText instance)
        {
            m_instances.Remove(instance);
        }
    }

    public class BetterTextUpdater : MonoBehaviour
    {
        private void LateUpdate()
        {
            BetterTextManager.LateUpdate();
        }
    }
}
