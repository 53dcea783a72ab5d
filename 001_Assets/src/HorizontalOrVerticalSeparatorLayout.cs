/*
 * Row or column version of SeparatorLayout that also lets callers set the wrapped group's spacing.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorizontalOrVerticalSeparatorLayout : SeparatorLayout {

    [SerializeField]
    private HorizontalOrVerticalLayoutGroup m_layout;

    public void setSpace(float space)
    {
        m_layout.spacing = space;
    }
}
