/*
 * Once at start, records this object's world position and writes it into the "_GroundPos" vector
 * of every material on this object's renderers and its children's. A material qualifies only if it
 * has both ground properties and its "_GroundDetection" float is exactly 1. Later moves of the
 * object are not pushed to the materials.
 */
using UnityEngine;

public class InjectGroundPositionInChildren : MonoBehaviour
{
    private static class Properties
    {
        public static string groundDetection = "_GroundDetection";
        public static string groundHeight = "_GroundPos";
    }

    private Renderer[] m_renderers;
    private Vector3 m_groundPos;

    private void Start()
    {
        m_groundPos = transform.position;

        m_renderers = GetComponentsInChildren<Renderer>();

        for (int rendererCount = 0; rendererCount < m_renderers.Length; rendererCount++)
        {
            // Renderer.materials hands back per-renderer material instances, so the position lands
            // on those copies rather than on shared material assets.
            var m_materials = m_renderers[rendererCount].materials;

            for (int materialCount = 0; materialCount < m_materials.Length; materialCount++)
            {
                if (m_materials[materialCount].HasProperty(Properties.groundDetection) &&
                    m_materials[materialCount].HasProperty(Properties.groundHeight))
                {
                    if (FloatToBool(m_materials[materialCount].GetFloat(Properties.groundDetection)))
                    {
                        m_materials[materialCount].SetVector(Properties.groundHeight, new Vector4(m_groundPos.x, m_groundPos.y, m_groundPos.z, 0));
                    }
                }
            }
        }
    }

    private static bool FloatToBool(float value)
    {
        // Exact comparison, so a stored value of 0.999 counts as false.
        return value == 1.0f;
    }
}
