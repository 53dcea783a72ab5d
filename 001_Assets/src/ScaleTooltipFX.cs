/*
 * Stretches the object's vertical local scale along with its RectTransform height. Each frame the
 * height change since the previous frame, divided by m_scaleDivider, is added to the y scale.
 * Example: with a divider of 100, a height change from 200 to 250 adds 0.5 to y. The divider must
 * be nonzero.
 */
using UnityEngine;

public class ScaleTooltipFX : MonoBehaviour
{
    [SerializeField]
    protected float m_scaleDivider;

    protected Vector3 m_initialScale;

    protected float m_initialHeight;

    protected float m_previousHeight;

    private void Start()
    {
        m_initialHeight = (transform as RectTransform).rect.height;
        m_previousHeight = m_initialHeight;

        m_initialScale = transform.localScale;
    }

    private void Update()
    {
        float currentHeight = (transform as RectTransform).rect.height;

        if (HeightHasChanged(currentHeight))
        {
            transform.localScale = transform.localScale + new Vector3(0, (currentHeight - m_previousHeight) / m_scaleDivider, 0);
        }

        // The previous height is updated every frame, so each change is applied only once.
        m_previousHeight = currentHeight;
    }

    protected bool HeightHasChanged(float CurrentHeight)
    {
        return !(m_previousHeight == CurrentHeight);
    }
}
