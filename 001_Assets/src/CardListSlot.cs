/*
 * Base for card list slots. It holds the card dummy transform, the attached CardView, a canvas
 * group and the slot type. Click, drag and hover callbacks are public Action fields that users
 * assign and subclasses invoke. The base Count is a plain property that CardListCardSlot overrides
 * to drive its badge.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

public class CardListSlot : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup m_canvasGroup;

    [SerializeField]
    private SlotType m_type;

    [SerializeField]
    protected Transform m_cardDummy;

    protected CardView m_cardView;

    public Action<PointerEventData> OnClick;

    public Action<PointerEventData> OnBeginDragging;
    public Action<PointerEventData> OnDragging;
    public Action<PointerEventData> OnEndDragging;

    public Action<PointerEventData> OnMouseEnter;
    public Action<PointerEventData> OnMouseExit;

    protected RectTransform m_rectTransform = null;
    public Transform CardDummy
    {
        get { return m_cardDummy; }
    }

    public CardView CardView
    {
        get { return m_cardView; }
    }

    public CanvasGroup CanvasGroup
    {
        get { return m_canvasGroup; }
    }

    public SlotType Type
    {
        get { return m_type; }
    }

    /// <summary>
    /// Caches the RectTransform on first use; sizeDelta equals the real size only when the anchors
    /// are not stretched.
    /// </summary>
    public Vector2 OriginalCardSize
    {
        get
        {
            if (m_rectTransform == null)
            {
                m_rectTransform = transform as RectTransform;
            }
            return m_rectTransform.sizeDelta;
        }
    }

    public float OriginalCardRatio
    {
        get
        {
            // Width over height, e.g. 200x300 gives about 0.667; a zero height gives an infinite
            // or NaN ratio.
            return OriginalCardSize.x / OriginalCardSize.y;
        }
    }

    public enum SlotType
    {
        None,
        Empty,
        Card
    }

    public virtual int Count
    {
        get; set;
    }

    public virtual void AttachCardView(CardView cardView)
    {
        m_cardView = cardView;
    }

    public virtual void DetachCardView()
    {
        m_cardView = null;
    }
}
