/*
 * Grid version of SeparatorLayout that also lets callers set the wrapped grid's constraint count
 * and cell spacing.
 */
using UnityEngine;
using UnityEngine.UI;

public class GridSeparatorLayout : SeparatorLayout {

    [SerializeField]
    private GridLayoutGroup m_layout;

    public void setsetConstraint(int constraint)
    {
        // Number of columns or rows, depending on the grid's constraint mode.
        m_layout.constraintCount = constraint;
    }

    public void setSpace(Vector2 space)
    {
        m_layout.spacing = space;
    }
}
