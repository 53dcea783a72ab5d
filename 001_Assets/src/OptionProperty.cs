/*
 * An options row that highlights its background while hovered and reports through supported
 * whether its build flags include the running platform. Awake sets the resting colour, pointer
 * enter swaps in the hover colour and pointer exit restores the resting one.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OptionProperty : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// The two bit values are 1 and 2, so All is 3 and matches either platform.
    /// </summary>
    [Flags]
    public enum BuildOption
    {
        Standalone = (1 << 0),
        Mobile     = (1 << 1),
        All        = Standalone | Mobile
    }

    [Header("Background")]
    [SerializeField] protected Image m_backgroundImage;
    /// <summary>
    /// Alpha 0 keeps the background invisible at rest; the hover colour raises the alpha to 38 of
    /// 255.
    /// </summary>
    [SerializeField] protected Color m_backgroundColor = new Color32(84, 104, 255, 0);
    [SerializeField] protected Color m_backgroundColorHover = new Color32(84, 104, 255, 38);

    [SerializeField, Header("Property")] protected BuildOption m_buildOption = BuildOption.All;

    public bool supported
    {
        get
        {
            // The flag matching the running platform is tested; All includes both
            // flags and passes.
            return !((m_buildOption & (Application.isMobilePlatform ? BuildOption.Mobile : BuildOption.Standalone)) == 0);
        }
    }

    protected void Awake()
    {
        m_backgroundImage.color = m_backgroundColor;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_backgroundImage.color = m_backgroundColorHover;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_backgroundImage.color = m_backgroundColor;
    }
}
