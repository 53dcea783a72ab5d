/*
 * Gives an Image its own copy of its material at start. Every frame it writes four inspector focus
 * factors, shown as 0 to 1 sliders, into that copy's shader properties, so animating the fields
 * animates the shader.
 */
using UnityEngine;
using UnityEngine.UI;

public class FocusBackground : MonoBehaviour
{
    [SerializeField]
    protected Image m_background;

    private Material m_material;

    [Range(0, 1)]
    [SerializeField]
    protected float m_leftFocusFactor = 1f;

    [SerializeField]
    [Range(0, 1)]
    protected float m_rightFocusFactor = 1f;

    [Range(0, 1)]
    [SerializeField]
    protected float m_leftDofusFocusFactor = 1f;

    [Range(0, 1)]
    [SerializeField]
    protected float m_rightDofusFocusFactor = 1f;

    private void Start()
    {
        // Working on a copy keeps these shader values from reaching other images that share the
        // original material.
        m_material = new Material(m_background.material);
        m_background.material = m_material;
    }

    private void OnDestroy()
    {
        // The copy was created here, so it is destroyed here along with the component.
        if (m_material != null)
        {
            Destroy(m_material);
        }
    }

    private void Update()
    {
        if (m_material == null)
        {
            return;
        }

        m_material.SetFloat("_FirstFocusFactor", m_leftFocusFactor);
        m_material.SetFloat("_SecondFocusFactor", m_rightFocusFactor);
        m_material.SetFloat("_ThirdFocusFactor", m_leftDofusFocusFactor);
        m_material.SetFloat("_FourthFocusFactor", m_rightDofusFocusFactor);
    }
}
