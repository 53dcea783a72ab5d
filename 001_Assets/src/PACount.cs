/*
 * Displays the current and available action points as text and switches an icon between an enabled
 * and a disabled sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class PaCount : MonoBehaviour
{
    // Editor references
    [SerializeField]
    private Text m_currentActionPointText = null;
    [SerializeField]
    private Text m_availableActionPointText = null;

    [SerializeField]
    private Image m_paImage = null;

    [Header("Resources")]
    [SerializeField]
    private Sprite m_paDisableSprite = null;
    [SerializeField]
    private Sprite m_paEnableSprite = null;

    public Transform TextPosition => m_currentActionPointText.transform;

    public void setActionPoints(int ap)
    {
        m_currentActionPointText.text = ap.ToString();
    }

    public void setAvailableActionPoints(int ap)
    {
        // The available count is prefixed with a slash, so 3 shows as "/3" next to the current
        // value.
        m_availableActionPointText.text = "/" + ap.ToString();
    }

    public void setEnable(bool value)
    {
        m_paImage.sprite = value ? m_paEnableSprite : m_paDisableSprite;
    }
}
