/*
 * A list slot holding a card view. It turns pointer events into LeanTween animations of the card
 * dummy's scale and the card view's highlight alpha, and passes click, drag and hover events on
 * through the base class callbacks. Every state change first cancels tweens running on the dummy,
 * so a new state always starts from the current values. Count drives an "x N" badge that is hidden
 * at zero.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CardListCardSlot : CardListSlot, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, ICancelHandler, IDragHandler, IPointerDownHandler, IPointerUpHandler, IEndDragHandler, IBeginDragHandler
{
    [SerializeField]
    protected Text m_countText;
    [SerializeField]
    protected Transform m_countDummy;

    /// <summary>
    /// Target scale of the card dummy for each graphic state; the defaults grow slightly on hover
    /// and shrink on press.
    /// </summary>
    [SerializeField, Header("Anim")]
    protected float m_normalScale = 1f;
    [SerializeField]
    protected float m_highlightScale = 1.02f;
    [SerializeField]
    protected float m_pressedtScale = 0.98f;
    [SerializeField]
    protected float m_disableScale = 1f;

    /// <summary>
    /// Remembers whether the pointer is inside, so a release returns to highlight or normal.
    /// </summary>
    protected bool m_mouseOver = false;
    protected int m_count = 0;

    override public int Count
    {
        set
        {
            m_count = value;
            // The badge is hidden for zero or negative counts, while the text is still updated.
            m_countDummy.gameObject.SetActive(m_count > 0);
            m_countText.text = "x " + m_count;
        }
        get
        {
            return m_count;
        }
    }

    override public void AttachCardView(CardView cardView)
    {
        // Stops tweens left from the previous card before the new view is used.
        LeanTween.cancel(m_cardDummy.gameObject);
        m_cardView = cardView;
    }

    override public void DetachCardView()
    {
        // Resets scale and highlight so the dummy keeps no hover or press look; this needs a view
        // to be attached, since SetHighlightAlpha is called on it.
        LeanTween.cancel(m_cardDummy.gameObject);
        m_cardDummy.localScale = Vector3.one;
        m_cardView.SetHighlightAlpha(0f);
        m_cardView = null;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        OnBeginDragging.SafeInvoke(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        OnDragging.SafeInvoke(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        OnEndDragging.SafeInvoke(eventData);
    }

    public void OnCancel(BaseEventData eventData)
    {
        setGraphicState(GrapghicState.Normal, 0.1f);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        setGraphicState(GrapghicState.Pressed, 0.1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_mouseOver = true;
        setGraphicState(GrapghicState.Hightlight, 0.15f);
        OnMouseEnter.SafeInvoke(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_mouseOver = false;
        setGraphicState(GrapghicState.Normal, 0.15f);
        OnMouseExit.SafeInvoke(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (m_mouseOver) setGraphicState(GrapghicState.Hightlight, 0.1f);
        else setGraphicState(GrapghicState.Normal, 0.1f);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Ignores the click that ends a drag, so dragging a card does not also select it.
        if (eventData.dragging) return;
        OnClick.SafeInvoke(eventData);
    }

    /// <summary>
    /// Tweens the dummy scale and the highlight alpha from their current values to the state's
    /// targets over the given duration.
    /// </summary>
    private void setGraphicState(GrapghicState state, float duration)
    {
        LeanTween.cancel(m_cardDummy.gameObject);
        // Tweens are cancelled even when no view is attached, so a stale animation never keeps
        // running.
        if (m_cardView == null) return;

        Vector3 cardScale = Vector3.one;
        // 1 is only a fallback; every state case below sets it again.
        float cardHightlight = 1f;
        switch (state)
        {
            case GrapghicState.Normal:
                cardScale = Vector3.one * m_normalScale;
                cardHightlight = 0;
                break;
            case GrapghicState.Hightlight:
                cardScale = Vector3.one * m_highlightScale;
                cardHightlight = 1f;
                break;
            case GrapghicState.Pressed:
                cardScale = Vector3.one * m_pressedtScale;
                cardHightlight = 1f;
                break;
            case GrapghicState.Disable:
                cardScale = Vector3.one * m_disableScale;
                cardHightlight = 0;
                break;
        }

        float currentHighlight = m_cardView.HighlightAlpha;
        LeanTween.scale(m_cardDummy.gameObject, cardScale, duration);
        // Checks the view again on every step, so the tween does nothing if the view is cleared
        // before it ends.
        LeanTween.value(m_cardDummy.gameObject, (a) => { if (m_cardView != null) m_cardView.SetHighlightAlpha(a); }, currentHighlight, cardHightlight, duration);
    }

    private enum GrapghicState : int
    {
        Normal,
        Hightlight,
        Pressed,
        Disable
    }
}
