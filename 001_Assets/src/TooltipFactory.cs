/*
 * Asset that loads tooltip prefabs from the prefab bundle and keeps one tooltip as current.
 * DisplayUITooltip closes the current tooltip, then creates and opens a new one. CreateUITooltip
 * picks the prefab for the requested side, instantiates it under the front UI's tooltip parent and
 * places it at the given world position. Tooltips created by calling CreateUITooltip directly are
 * not tracked, so the caller owns them.
 */
using com.pelnerix.omg.bundle;
using UnityEngine;

public class TooltipFactory : ScriptableObject
{
    [SerializeField]
    private PrefabPath m_tooltipUIUp;

    [SerializeField]
    private PrefabPath m_tooltipUIBottom;

    [SerializeField]
    private PrefabPath m_tooltipUILeft;

    [SerializeField]
    private PrefabPath m_tooltipUIRight;

    [SerializeField]
    private PrefabPath m_cardCapacityTooltip;

    public enum TooltipUISide
    {
        Top,
        Bottom,
        Left,
        Right
    }

    /// <summary>
    /// The tooltip opened by DisplayUITooltip, or null. It belongs to this asset instance, so every
    /// user of the asset shares it.
    /// </summary>
    private TooltipUI m_currentUITooltip;

    public CardCapacitiesTooltipUI CardCapacityTooltip
    {
        get
        {
            // Loads each time the property is read; nothing is cached.
            return m_cardCapacityTooltip.LoadImmediate<CardCapacitiesTooltipUI>("factories/prefab_factories");
        }
    }

    public void DestroyUITooltip()
    {
        if (m_currentUITooltip != null)
        {
            // The GameObject is captured in a local because the field is cleared right after
            // Close, before the close completes. It is destroyed only when OnCloseComplete fires.
            GameObject tempObject = m_currentUITooltip.gameObject;
            m_currentUITooltip.OnCloseComplete += delegate
            {
                Destroy(tempObject);
            };

            m_currentUITooltip.Close();
            m_currentUITooltip = null;
        }
    }

    public void DisplayUITooltip(string info, Vector3 worldPos, TooltipUISide side = TooltipUISide.Top)
    {
        // Only one tooltip is current at a time: the previous one starts closing before the new
        // one is created.
        DestroyUITooltip();
        TooltipUI tooltip = CreateUITooltip(worldPos, side);
        tooltip.setInfo(info);
        tooltip.Open();

        m_currentUITooltip = tooltip;
    }

    public TooltipUI CreateUITooltip(Vector3 worldPosition, TooltipUISide side = TooltipUISide.Top)
    {
        PrefabPath prefabPath = null;
        switch (side)
        {
            case TooltipUISide.Top:
                prefabPath = m_tooltipUIUp;
                break;
            case TooltipUISide.Bottom:
                prefabPath = m_tooltipUIBottom;
                break;
            case TooltipUISide.Left:
                prefabPath = m_tooltipUILeft;
                break;
            case TooltipUISide.Right:
                prefabPath = m_tooltipUIRight;
                break;
        }

        // Reached for a side whose path is unset, or for a value cast outside the four enum
        // members.
        if (prefabPath == null)
        {
            return null;
        }

        TooltipUI newTooltip = Instantiate(prefabPath.LoadImmediate<TooltipUI>("factories/prefab_factories"));
        // Parenting with false keeps the prefab's local values. The world position is set
        // afterwards, with the z passed through WithZ taken from the tooltip parent.
        newTooltip.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
        newTooltip.transform.position = worldPosition.WithZ(OmgMain.FrontGameUI.TooltipParent.position.z);
        return newTooltip;
    }
}
