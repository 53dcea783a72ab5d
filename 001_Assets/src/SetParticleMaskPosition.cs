/*
 * Once at start, writes maskPosition's world y into this renderer's own material copy as
 * "_groundMask".
 */
using UnityEngine;

public class SetParticleMaskPosition : MonoBehaviour
{
    Renderer m_renderer;
    public Transform maskPosition;

	private void Start ()
    {
        m_renderer = GetComponent<Renderer>();
        Material m = m_renderer.material;

        m.SetFloat("_groundMask", maskPosition.position.y);
    }	
}
