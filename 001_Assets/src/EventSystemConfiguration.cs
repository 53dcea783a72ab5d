/*
 * Sets the drag threshold from a physical distance, for example 0.08 inch at 326 dpi rounds 26.08
 * to 26 pixels.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemConfiguration : MonoBehaviour
{
    [SerializeField]
    protected EventSystem m_eventSystem;

    [SerializeField]
    protected int m_standalonePixelDragThreshold = 8;

    [SerializeField]
    protected float m_mobileInchDragThreshold = 0.08f;

    protected void Awake()
    {
        int pixelDragThreshold = Mathf.RoundToInt(m_mobileInchDragThreshold * Screen.dpi);
        // m_eventSystem must be assigned in the Inspector.
        m_eventSystem.pixelDragThreshold = pixelDragThreshold;
    }
}
