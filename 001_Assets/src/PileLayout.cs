/*
 * Lays out a horizontal, scrollable strip of elements between two dummy anchors and squeezes
 * elements that scroll past either anchor into a compressed pile. Subclasses add and remove
 * elements. A scroll, a resize or a change to the list sets dirty flags, and Update then resizes
 * the scroll content and recomputes each element's position, state, visibility, parent and fade
 * values in a single pass. Element size is the subclass's original size scaled to fill the scroll
 * area's height. Positions are handled in world space, with editor distances multiplied by a fixed
 * canvas scale.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class PileLayout : MonoBehaviour
{
    // Editor references
    [SerializeField]
    private RectTransform m_resizableContent = null;
    [SerializeField]
    private ScrollRect m_scrollRect = null;
    [SerializeField]
    private RectTransform m_rightDummy = null;
    [SerializeField]
    private RectTransform m_leftDummy = null;
    [SerializeField]
    private float m_space;
    [SerializeField]
    protected bool m_leftToRight;

    [Tooltip("distance d'un dummy à partie de laquelle un element est concidéré en pile")]
    [Header("Pile")]
    [SerializeField]
    private float m_deltaDistanceToBePiled;
    [SerializeField]
    private float m_pileOffset;
    [SerializeField]
    private int m_nbElementVisibleInPile;

    [Tooltip("distance d'anim = largeur d'un element * factor")]
    [Header("Anim")]
    [SerializeField]
    private float m_fadeToPileDistanceFactor;
    [Tooltip("distance d'anim = largeur d'un element * factor")]
    [SerializeField]
    private float m_fadeInPileDistanceFactor;


    /// <summary>
    /// Ratio of the scroll area's height to the original element height, set by UpdateGridSize; it
    /// stays 0 until that runs.
    /// </summary>
    private float m_elementScale;
    private Vector3 m_elementSize;

    private bool m_scrollContentDirty;
    private bool m_elementPositionDirty;

    protected List<PileLayoutElement> m_elements = new List<PileLayoutElement>();

    /// <summary>
    /// Converts editor distances in canvas units to world units for comparison with transform
    /// positions; the shown code never assigns it again.
    /// </summary>
    private float m_canvasScale = 0.01f;

    public int ElementCount => m_elements.Count;

    protected abstract Vector2 OriginalElementSize { get; }

    protected abstract float OriginalElementRatio { get; }

    protected bool ScrollContentDirty
    {
        get
        {
            return m_scrollContentDirty;
        }
        set
        {
            m_scrollContentDirty = value;
            // Resizing the content moves every element, so marking the content dirty also marks
            // positions dirty.
            if (value)
            {
                ElementPositionDirty = true;
            }
        }
    }

    protected bool ElementPositionDirty
    {
        get
        {
            return m_elementPositionDirty;
        }
        set
        {
            m_elementPositionDirty = value;
        }
    }

    // Unity lifecycle
    protected virtual void Awake()
    {
        m_scrollRect.onValueChanged.AddListener(OnScrollValueChanged);

        // Left-to-right anchors the content and its pivot to the right edge, so extra width grows
        // leftward; otherwise the content is anchored to the left edge.
        if (m_leftToRight)
        {
            m_scrollRect.content.pivot = new Vector2(1, 0.5f);
            m_scrollRect.content.anchorMin = new Vector2(1, 0);
            m_scrollRect.content.anchorMax = new Vector2(1, 1);
        }
        else
        {
            m_scrollRect.content.pivot = new Vector2(0, 0.5f);
            m_scrollRect.content.anchorMin = new Vector2(0, 0);
            m_scrollRect.content.anchorMax = new Vector2(0, 1);
        }

        // Resets the horizontal scroll offset to the anchored edge.
        m_scrollRect.content.anchoredPosition = new Vector2(0, m_scrollRect.content.anchoredPosition.y);
    }

    private void Update()
    {
        if (ScrollContentDirty)
        {
            // One element-plus-spacing slot per element: for example, 10 elements 100 wide with 10
            // spacing give a width of 1100.
            float size = m_elements.Count * (m_elementSize.x + m_space);
            m_scrollRect.content.sizeDelta = new Vector2(size, m_scrollRect.content.sizeDelta.y);
            ScrollContentDirty = false;
        }

        if (ElementPositionDirty)
        {
            Vector3 rightPos = m_rightDummy.position;
            Vector3 leftPos = m_leftDummy.position;
            Vector3 center = (rightPos + leftPos) / 2;

            // Hard limits a piled element may reach: m_pileOffset beyond each dummy.
            float MaxRight = rightPos.x + m_pileOffset * m_canvasScale;
            float MaxLeft = leftPos.x - m_pileOffset * m_canvasScale;

            // Beyond a dummy, the distance covered by m_nbElementVisibleInPile slots is squeezed
            // into that pile offset.
            float visibleMaxRight = rightPos.x + m_nbElementVisibleInPile * (m_elementSize.x + m_space) * m_canvasScale;
            float visibleMaxLeft = leftPos.x - m_nbElementVisibleInPile * (m_elementSize.x + m_space) * m_canvasScale;

            // Elements more than one slot further out than the squeezed range are hidden.
            float allMaxRight = rightPos.x + (m_nbElementVisibleInPile + 1) * (m_elementSize.x + m_space) * m_canvasScale;
            float allMaxleft = leftPos.x - (m_nbElementVisibleInPile + 1) * (m_elementSize.x + m_space) * m_canvasScale;

            float fadeDistance = m_fadeToPileDistanceFactor * m_elementSize.x * m_canvasScale;
            float fadeInDistance = m_fadeInPileDistanceFactor * m_elementSize.x * m_canvasScale;

            Vector3 currentStartPosition = Vector3.zero;
            if (m_leftToRight)
            {
                // The start is half a slot in from the content's pivot at its anchored edge, so
                // the first element is centred in its slot.
                currentStartPosition = m_scrollRect.content.transform.position - Vector3.right * (m_elementSize.x + m_space) * m_canvasScale / 2;
            }
            else
            {
                currentStartPosition = m_scrollRect.content.transform.position + Vector3.right * (m_elementSize.x + m_space) * m_canvasScale / 2;
            }

            for (int i = 0; i < m_elements.Count; ++i)
            {
                // Walks the list from the end, so the most recently added element sits at the
                // content's anchored edge and older ones follow slot by slot.
                PileLayoutElement elem = m_elements[m_elements.Count - 1 - i];
                Vector3 pos;
                if (m_leftToRight)
                {
                    pos = currentStartPosition - Vector3.right * ((m_elementSize.x + m_space) * i * m_canvasScale);
                }
                else
                {
                    pos = currentStartPosition + Vector3.right * ((m_elementSize.x + m_space) * i * m_canvasScale);
                }

                // State uses the position before any squeezing: within m_deltaDistanceToBePiled of
                // the right dummy or past it means RightPiled, the same rule on the left means
                // LeftPiled, and anything else means Preview. The right test comes first, so it
                // wins if both match.
                if (pos.x > rightPos.x - m_deltaDistanceToBePiled * m_canvasScale)
                {
                    elem.CurrentState = PileLayoutElement.State.RightPiled;
                }
                else if (pos.x < leftPos.x + m_deltaDistanceToBePiled * m_canvasScale)
                {
                    elem.CurrentState = PileLayoutElement.State.LeftPiled;
                }
                else
                {
                    elem.CurrentState = PileLayoutElement.State.Preview;
                }

                if (pos.x > allMaxRight || pos.x < allMaxleft)
                {
                    // Hidden elements keep their last parent and position; only the visibility
                    // callback fires.
                    elem.setVisible(false);
                }
                else
                {
                    elem.setVisible(true);
                    if (pos.x < center.x) // Left
                    {
                        // Elements in the left half are reparented to the left dummy every pass.
                        elem.transform.SetParent(m_leftDummy, false);

                        // With either direction, this sibling order draws elements nearer the
                        // centre over those further into the pile, because the iteration order
                        // flips along with the direction.
                        if (m_leftToRight)
                        {
                            elem.transform.SetAsFirstSibling();
                        }
                        else
                        {
                            elem.transform.SetAsLastSibling();
                        }
                        // The fade-to-pile value rises from 0 at the dummy to 1 one fadeDistance
                        // inside it; the fade-in-pile value rises from 0 at the dummy to 1 one
                        // fadeInDistance past it.
                        elem.setFadeToPile(Mathf.Clamp01((pos.x - leftPos.x) / (fadeDistance)));

                        elem.setFadeInPile(Mathf.Clamp01((leftPos.x - pos.x) / (fadeInDistance)));
                        if (pos.x < leftPos.x)
                        {
                            // Past the dummy, the range from visibleMaxLeft to the dummy is mapped
                            // onto MaxLeft to the dummy. A point halfway along lands halfway into
                            // the pile offset, and points beyond visibleMaxLeft stop at MaxLeft
                            // because Mathf.Lerp clamps its t value.
                            float progress = (pos.x - visibleMaxLeft) / (leftPos.x - visibleMaxLeft);
                            pos = pos.WithX(Mathf.Lerp(MaxLeft, leftPos.x, progress));
                        }
                    }
                    else // Right
                    {
                        elem.transform.SetParent(m_rightDummy, false);

                        if (m_leftToRight)
                        {
                            elem.transform.SetAsLastSibling();
                        }
                        else
                        {
                            elem.transform.SetAsFirstSibling();
                        }

                        elem.setFadeToPile(Mathf.Clamp01((rightPos.x - pos.x) / (fadeDistance)));

                        elem.setFadeInPile(Mathf.Clamp01((pos.x - rightPos.x) / (fadeInDistance)));
                        if (pos.x > rightPos.x)
                        {
                            // The mirror of the left mapping: the range from the dummy to
                            // visibleMaxRight is squeezed into the dummy to MaxRight.
                            float progress = (pos.x - rightPos.x) / (visibleMaxRight - rightPos.x);
                            pos = pos.WithX(Mathf.Lerp(rightPos.x, MaxRight, progress));
                        }
                    }

                    pos = pos.ClampX(MaxLeft, MaxRight);

                    elem.transform.position = pos;
                }
            }

            ElementPositionDirty = false;
        }
    }

    protected void AddElement(PileLayoutElement element)
    {
        m_elements.Add(element);

        element.transform.SetParent(m_rightDummy, false);
        // A new element starts under the right dummy at the current scale; its real position is
        // set on the next Update.
        element.transform.localScale = Vector3.one * m_elementScale;

        ScrollContentDirty = true;
    }

    protected void RemoveElement(PileLayoutElement element)
    {
        m_elements.Remove(element);
        // Setting the state to None raises the state callback, so a subclass can drop the element
        // from its pile counts. The element's GameObject is left for the caller to destroy.
        element.CurrentState = PileLayoutElement.State.None;
        ScrollContentDirty = true;
    }

    // Callback
    private void OnScrollValueChanged(Vector2 value)
    {
        ElementPositionDirty = true;
    }

    private void OnRectTransformDimensionsChange()
    {
        // Unity calls this when the rect's size changes, so the element size and the dummies
        // follow the layout's size.
        UpdateGridSize();
    }

    // Utility
    private void UpdateGridSize()
    {
        float areaHeight = (m_scrollRect.transform as RectTransform).rect.height;
        float areaWidth = (base.transform as RectTransform).rect.width - m_pileOffset * 2;

        // Elements take the full scroll-area height, and their width follows the original aspect
        // ratio.
        float elementHeight = areaHeight;
        float elementWidth = elementHeight * OriginalElementRatio;

        // The visible content width is cut to whole slots: an available width of 1050 with
        // elements 180 wide plus 20 spacing fits 5 slots, giving 1000.
        int xCount = Mathf.FloorToInt(areaWidth / (elementWidth + m_space));
        float resizedWidth = xCount * (elementWidth + m_space);

        m_resizableContent.SetWidth(resizedWidth);

        m_rightDummy.sizeDelta = new Vector2(elementWidth, elementHeight);
        // Each dummy is one element in size and is offset by half an element width, the right one
        // leftward and the left one rightward.
        m_rightDummy.anchoredPosition = new Vector2(-elementWidth / 2, 0);

        m_leftDummy.sizeDelta = new Vector2(elementWidth, elementHeight);
        m_leftDummy.anchoredPosition = new Vector2(elementWidth / 2, 0);

        m_elementScale = elementHeight / OriginalElementSize.y;

        m_elementSize = OriginalElementSize * m_elementScale;

        foreach (PileLayoutElement element in m_elements)
        {
            // Existing elements are rescaled so they match any new size.
            element.transform.localScale = Vector3.one * m_elementScale;
        }

        ScrollContentDirty = true;
    }
}
