/*
 * A tutorial explanation menu that holds a large tooltip, a background blocker button and two
 * transforms used as placement points for card views, and hands them to other code through
 * read-only properties.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutoExplainPanelUI : BaseMenu
{
    [SerializeField] protected TooltipUIBigInfo m_tooltipUIBig = null;
    [SerializeField] protected Button m_backgroundBlocker = null;
    [SerializeField] protected Transform m_cardCapacityDummy = null;
    [SerializeField] protected Transform m_cardPreviewDummy = null;

    public TooltipUIBigInfo tooltipBig { get { return m_tooltipUIBig; } }
    public Button BackgroundBlocker { get { return m_backgroundBlocker; } }
    public Transform CardCapacityDummy { get { return m_cardCapacityDummy; } }
    public Transform CardPreviewDummy { get { return m_cardPreviewDummy; } }

    private void OpenBigTooltip()
    {
        m_tooltipUIBig.Open();
    }
}
