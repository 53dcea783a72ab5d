/*
 * Lays out one history entry, with an author object on one side and its target objects arranged in
 * columns beside it, and animates that layout as the entry's width changes. setObjects must run
 * before updateTragetPositions, because it builds m_targetsColumns, m_targetSize and the layout
 * sizes that the update reads. updateTragetPositions fades the author, background and event icon
 * according to the width. It then places each target column in world space relative to a virtual
 * parent position, squeezing columns into left or right piles and hiding the ones past the piles.
 * The state and visibility setters raise their events only on an actual change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class HistoryVisualEvent : MonoBehaviour
{
    [SerializeField] private RectTransform m_rectTransform = null;

    [SerializeField] private RectTransform m_authorDummy = null;
    [SerializeField] private RectTransform m_tragetsDummy = null;
    [SerializeField] private RectTransform m_backgroundTransform = null;
    [SerializeField] private Image m_background = null;
    [SerializeField] private CanvasGroup m_targetsCanvas = null;

    [SerializeField] private RectTransform m_rightDummy = null;
    [SerializeField] private RectTransform m_leftDummy = null;

    [Header("Pile")]
    [SerializeField] private float m_pileOffset = 0;
    [SerializeField] private int m_nbElementVisibleInPile = 0;

    [Header("Scale")]
    [SerializeField] private float m_fightScale = 1;
    [SerializeField] private float m_baseScale = 0.8f;
    [SerializeField] private float m_targetRotation = 6;
    [SerializeField] private int m_targetNbLines = 2;

    /// <summary>
    /// Factor that converts local canvas units into world units in updateTragetPositions; it is not
    /// serialized.
    /// </summary>
    private float m_canvasScale = 0.01f;

    public Vector2 OriginalSize
    {
        get
        {
            return m_rectTransform.sizeDelta;
        }
    }
    public float OriginalRatio
    {
        get
        {
            return OriginalSize.x / OriginalSize.y;
        }
    }

    State m_state = State.None;

    public State CurrentState
    {
        get
        {
            return m_state;
        }
        set
        {
            // Assigning the same state again does nothing. Listeners receive the old state and
            // then the new one before the field is updated, so reading CurrentState inside a
            // handler still returns the old value.
            if(m_state == value)
            {
                return;
            }
            OnStateChanged.SafeInvoke(m_state, value);
            m_state = value;
        }
    }

    bool m_visible = false;
    public void setVisible(bool visible)
    {
        // Repeated calls with the current visibility raise no event.
        if(visible == m_visible)
        {
            return;
        }
        m_visible = visible;

        OnVisiblityChanged.SafeInvoke(visible);
    }

    private int m_targetNbColumns;
    private Vector2 m_totalSize;
    private Vector2 m_targetLayoutSize;
    private Vector2 m_targetSize;
    private RectTransform[] m_targetsColumns;
    private HistoryVisualObject m_author;
    private CanvasGroup m_eventIcon;

    public System.Action<bool> OnVisiblityChanged;
    public System.Action<State, State> OnStateChanged;


    public Vector2 TotalSize
    {
        get
        {
            return m_totalSize;
        }
    }

    public Vector2 TargetLayoutSize
    {
        get
        {
            return m_targetLayoutSize;
        }
    }

    /// <summary>
    /// Places the event icon at the author's position; updateTragetPositions later drives its
    /// alpha.
    /// </summary>
    public void setEventIcon(CanvasGroup eventIcon)
    {
        m_eventIcon = eventIcon;
        eventIcon.transform.SetParent(m_authorDummy, false);
        eventIcon.transform.localPosition = Vector3.zero;
        eventIcon.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Author and targets are reparented into this entry, and the target grid, pile dummies and
    /// layout sizes are computed from the number of targets.
    /// </summary>
    public void setObjects(HistoryVisualObject author, List<HistoryVisualObject> targets, bool isFight)
    {
        m_author = author;
        author.transform.SetParent(m_authorDummy, false);
        author.transform.localPosition = Vector3.zero;
        author.transform.localScale = Vector3.one * 0.9f;
        ApplyObjectRotation(author, true, isFight);

        // The serialized pile offset is overwritten. It becomes 0 when there are no targets or in
        // a fight, and it stays 0 for any later call on this instance.
        m_pileOffset = targets.Count > 0 && !isFight ? m_pileOffset : 0;

        // Multiple lines are used only when there are more than 3 targets; otherwise the field is
        // set to 1 and stays 1.
        m_targetNbLines = targets.Count > 3 ? m_targetNbLines : 1;

        // Columns = ceil(targets / lines); for example, 5 targets on 2 lines gives 3 columns.
        m_targetNbColumns = Mathf.CeilToInt((float)targets.Count / m_targetNbLines);
        // With several lines each target is scaled by 1/lines (0.5 for 2 lines); on a single line
        // the fight or base scale applies.
        float scale = m_targetNbLines > 1 ? 1.0f / m_targetNbLines : isFight ? m_fightScale : m_baseScale;

        // posX holds the scaled height and posY the scaled width, so m_targetSize is (width,
        // height) of one target cell.
        float posX = OriginalSize.y * scale;
        float posY = OriginalSize.x * scale;
        m_targetSize = new Vector2(posY, posX);

        m_targetsColumns = new RectTransform[m_targetNbColumns];
        for (int i = 0; i < m_targetNbColumns; i++)
        {
            m_targetsColumns[i] = new GameObject("Column").AddComponent<RectTransform>();
            m_targetsColumns[i].SetParent(m_tragetsDummy, false);
            // Columns are anchored to the left edge of the targets dummy, and the centre of column
            // i sits at width/2 + width*i.
            m_targetsColumns[i].anchoredPosition = new Vector2(posY / 2 + posY * i, 0);
            m_targetsColumns[i].anchorMin = new Vector2(0, m_targetsColumns[i].anchorMin.y);
            m_targetsColumns[i].anchorMax = new Vector2(0, m_targetsColumns[i].anchorMax.y);
        }

        for (int i = 0; i < targets.Count; i++)
        {
            // i / m_targetNbLines is already integer division. Target i goes to column i/lines and
            // row i%lines; with 2 lines, target 3 lands in column 1, row 1.
            RectTransform parent = m_targetsColumns[Mathf.FloorToInt(i / m_targetNbLines)];
            RectTransform visual = targets[i].transform as RectTransform;
            visual.SetParent(parent.transform, false);

            // Rows go downward from posX/2 * floor(lines/2). With 2 lines, row 0 sits at +height/2
            // and row 1 at -height/2; with 1 line the row sits at 0.
            visual.anchoredPosition = new Vector2(0, posX / 2 * Mathf.FloorToInt(m_targetNbLines / 2.0f) - posX * (i % m_targetNbLines));
            visual.localScale = Vector3.one * scale * 0.9f;
            ApplyObjectRotation(targets[i], false, isFight);
        }

        // Both pile dummies are one target cell in size, placed symmetrically at ±(half cell +
        // pile offset).
        m_rightDummy.sizeDelta = m_targetSize;
        m_rightDummy.anchoredPosition = new Vector2 (-m_targetSize.x / 2 - m_pileOffset, 0);

        m_leftDummy.sizeDelta = m_targetSize;
        m_leftDummy.anchoredPosition = new Vector2(m_targetSize.x / 2 + m_pileOffset, 0);

        // Layout width is the column count times the cell width plus the pile offset on both
        // sides; the total width adds the author's width.
        m_targetLayoutSize = new Vector2(posY * m_targetNbColumns + m_pileOffset * 2, OriginalSize.y);
        m_totalSize = new Vector2(OriginalSize.x + m_targetLayoutSize.x, OriginalSize.y);
    }

    /// <summary>
    /// Only non-author cards outside fights are tilted. EffectDummy is then reset to world
    /// identity, so attached effects stay upright.
    /// </summary>
    private void ApplyObjectRotation(HistoryVisualObject visualObject, bool author, bool fight)
    {
        if (fight || author || !(visualObject is HistoryVisualObjectCard))
        {
            return;
        }
        visualObject.transform.localRotation = Quaternion.Euler(0, 0, m_targetRotation);
        visualObject.EffectDummy.rotation = Quaternion.identity;
    }

    /// <summary>
    /// t fades the author and background: it is 1 once the width reaches the author's width and
    /// falls linearly to 0 at width 0. For an author 200 wide at width 150, t = 1 - 50/200 = 0.75.
    /// </summary>
    public void updateTragetPositions(Vector3 virtualParentPos, Vector3 currentParentPos, float width )
    {
        float t = 1 - Mathf.Clamp01((OriginalSize.x - width) / OriginalSize.x);

        m_author.setFadeColor(Color.Lerp(new Color(0.3f, 0.3f, 0.3f), Color.white, t));

        m_background.WithAlpha(t);

        // Target reveal progress stays at 0 until the width exceeds the author's width. It reaches
        // 1 after one more cell plus both pile offsets; with no columns it follows t.
        float t_targetLayout = m_targetsColumns.Length == 0 ? t : Mathf.Clamp01((width - OriginalSize.x) / (m_targetSize.x + m_pileOffset * 2));

        if (m_eventIcon != null)
        {
            m_eventIcon.alpha = t_targetLayout;
        }

        // With no room for targets, the target dummy is hidden and all column placement is
        // skipped.
        if(t_targetLayout <= Mathf.Epsilon)
        {
            m_tragetsDummy.gameObject.SetActive(false);
            return;
        }

        m_tragetsDummy.gameObject.SetActive(true);

        m_tragetsDummy.localScale = Vector3.one * Mathf.Lerp(0.75f, 1, t_targetLayout);

        // Width is clamped between the author's width and the full size. The target area is kept
        // at least one cell plus both piles wide.
        width = Mathf.Clamp(width, OriginalSize.x, m_totalSize.x);
        m_backgroundTransform.sizeDelta = new Vector2(width, m_backgroundTransform.sizeDelta.y);

        float targetLayoutWidth = Mathf.Clamp(width - OriginalSize.x, (m_targetSize.x + m_pileOffset * 2), m_targetLayoutSize.x);
        m_tragetsDummy.sizeDelta = new Vector2(targetLayoutWidth, m_tragetsDummy.sizeDelta.y);
        float targetOffset = Mathf.Clamp(width - targetLayoutWidth, (OriginalSize.x - OriginalSize.x * m_tragetsDummy.localScale.x) / 2, OriginalSize.x);
        m_tragetsDummy.anchoredPosition = new Vector2(targetOffset, m_tragetsDummy.anchoredPosition.y);
        
        Vector3 rightDummyPos = m_rightDummy.position;
        Vector3 leftDummyPos = m_leftDummy.position;
        Vector3 middleDummyPos = (rightDummyPos + leftDummyPos) / 2;

        // Limits are converted to world units with localScale.x * m_canvasScale. Piled columns are
        // squeezed between a dummy's x and that x ± the pile offset. The pile limit lies
        // m_nbElementVisibleInPile cells beyond the dummy, and columns one cell further out are
        // hidden.
        float rightLimit = rightDummyPos.x + m_pileOffset * transform.localScale.x * m_canvasScale;
        float leftLimit = leftDummyPos.x - m_pileOffset * transform.localScale.x * m_canvasScale;

        float rightPileLimit = rightDummyPos.x + m_nbElementVisibleInPile * m_targetSize.x * transform.localScale.x * m_canvasScale;
        float leftPileLimit = leftDummyPos.x - m_nbElementVisibleInPile * m_targetSize.x * transform.localScale.x * m_canvasScale;

        float rightHideLimit = rightDummyPos.x + (m_nbElementVisibleInPile + 1) * m_targetSize.x * transform.localScale.x * m_canvasScale;
        float leftHideLimit = leftDummyPos.x - (m_nbElementVisibleInPile + 1) * m_targetSize.x * transform.localScale.x * m_canvasScale;

        // The pile on the side the entry is moving toward is set as the last sibling, so it draws
        // over the other pile.
        if (virtualParentPos.x < currentParentPos.x)
        {
            m_rightDummy.SetAsLastSibling();
        }
        else
        {
            m_leftDummy.SetAsLastSibling();
        }
        for (int i = 0; i < m_targetsColumns.Length; i++)
        {
            // Each column's position comes from the virtual parent position rather than the
            // current one: half the author's width, plus the pile offset, plus the column's
            // centre.
            Vector3 columnPosition = virtualParentPos + Vector3.right * (OriginalSize.x / 2 + m_pileOffset + m_targetSize.x / 2 + m_targetSize.x * i) * m_canvasScale * transform.localScale.x;
            if (columnPosition.x > rightHideLimit || columnPosition.x < leftHideLimit)
            {
                m_targetsColumns[i].gameObject.SetActive(false);
            }
            else
            {
                m_targetsColumns[i].gameObject.SetActive(true);

                // Columns left of the midpoint join the left pile as the last sibling, so later
                // columns draw over earlier ones. Columns on the right are inserted first, so
                // earlier columns draw on top.
                if (columnPosition.x < middleDummyPos.x)
                {
                    m_targetsColumns[i].SetParent(m_leftDummy, false);
                    m_targetsColumns[i].SetAsLastSibling();

                    if (columnPosition.x < leftDummyPos.x)
                    {
                        // Maps [leftPileLimit, leftDummy] to [0, 1] and lerps into [leftLimit,
                        // leftDummy], compressing several cells into the pile-offset width.
                        // Mathf.Lerp clamps, so columns past the pile limit stick at leftLimit.
                        float posOnPile = (columnPosition.x - leftPileLimit) / (leftDummyPos.x - leftPileLimit);
                        columnPosition = columnPosition.WithX(Mathf.Lerp(leftLimit, leftDummyPos.x, posOnPile));
                    }
                }
                else
                {
                    m_targetsColumns[i].SetParent(m_rightDummy, false);
                    m_targetsColumns[i].SetAsFirstSibling();

                    if (columnPosition.x > rightDummyPos.x)
                    {
                        float posOnPile = (columnPosition.x - rightDummyPos.x) / (rightPileLimit - rightDummyPos.x);
                        columnPosition = columnPosition.WithX(Mathf.Lerp(rightDummyPos.x, rightLimit, posOnPile));
                    }
                }

                // The final clamp keeps every visible column between the two pile edges.
                Vector3 clampedPosition = columnPosition.ClampX(leftLimit, rightLimit);
  
                m_targetsColumns[i].position = clampedPosition;
            }
        }
    }

    /// <summary>
    /// Display phases reported through OnStateChanged.
    /// </summary>
    public enum State
    {
        None,
        Piled,
        Preview,
        Unpiled
    }
}
