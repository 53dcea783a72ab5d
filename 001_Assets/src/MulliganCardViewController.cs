/*
 * Gives a mulligan card pointer feedback and reports clicks, hover enter and hover exit through
 * callbacks. Pointer events update a mouse state, which updateState combines with the Selected and
 * Interactable flags into one of eight looks. setGraphicState then tweens the card's scale, tint
 * and highlight alpha toward that look. Setting Selected or Interactable re-applies the look at
 * once, and destroying the component cancels the tweens and restores the plain look.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;

public class MulliganCardViewController : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, ICancelHandler, IPointerDownHandler, IPointerUpHandler
{
    private enum GrapghicState
    {
        Normal,
        Hightlight,
        Pressed,
        Disable,
        NormalSelected,
        HightlightSelected,
        PressedSelected,
        DisableSelected
    }

    private enum MouseState
    {
        Normal,
        Hightlight,
        Pressed
    }

    private const float TRANSITION_DURATION = 0.1f;

    /// <summary>
    /// These are instance fields, not constants. Selected cards shrink to 0.9, and hover or press
    /// adds or removes 0.03 from the base scale.
    /// </summary>
    private Vector3 NORMAL_SCALE = new Vector3(1f, 1f, 1f);
    private Vector3 SELECTED_SCALE = new Vector3(0.9f, 0.9f, 0.9f);
    private Vector3 HIGHTLIGHT_DELTA_SCALE = new Vector3(0.03f, 0.03f, 0.03f);
    private Vector3 PRESSED_DELTA_SCALE = new Vector3(0.03f, 0.03f, 0.03f);

    /// <summary>
    /// Tracked apart from Selected, so hovering over or pressing a selected card still shows the
    /// selected variant.
    /// </summary>
    private MouseState m_currentMouseState = MouseState.Normal;
    private CardView m_cardView;
    private bool m_selected;
    private bool m_mouseOver;
    private bool m_interactable = true;

    public System.Action<MulliganCardViewController> OnClick;
    public System.Action<MulliganCardViewController> OnEnter;
    public System.Action<MulliganCardViewController> OnExit;

    public float TransitionDuration
    {
        get
        {
            return TRANSITION_DURATION;
        }
    }

    public CardView CardView
    {
        get
        {
            // Looked up lazily on first use and cached afterwards.
            if (m_cardView == null)
            {
                m_cardView = GetComponent<CardView>();
            }
            return m_cardView;
        }
    }

    public bool MouseOver
    {
        get
        {
            return m_mouseOver;
        }
    }

    public bool Interactable
    {
        get
        {
            return m_interactable;
        }
        set
        {
            m_interactable = value;
            updateState();
        }
    }

    public bool Selected
    {
        get
        {
            return m_selected;
        }
        set
        {
            m_selected = value;
            updateState();
        }
    }

    void OnDestroy()
    {
        // Pending transitions are stopped first so that no tween overwrites the reset look
        // afterwards.
        LeanTween.cancel(CardView.gameObject);
        CardView.transform.localScale = NORMAL_SCALE;
        CardView.SetColor(Color.white);
        CardView.SetHighlightAlpha(0f);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        m_currentMouseState = MouseState.Pressed;
        updateState();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_mouseOver = true;
        m_currentMouseState = MouseState.Hightlight;
        updateState();

        OnEnter.SafeInvoke(this);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_mouseOver = false;
        m_currentMouseState = MouseState.Normal;
        updateState();

        OnExit.SafeInvoke(this);
    }

    public void OnCancel(BaseEventData eventData)
    {
        // Same reset as a pointer exit, but without raising OnExit.
        m_mouseOver = false;
        m_currentMouseState = MouseState.Normal;
        updateState();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Release returns to hover rather than normal, as the pointer is taken to still be over
        // the card; a later exit sets normal.
        m_currentMouseState = MouseState.Hightlight;
        updateState();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks are ignored while the card is not interactable or when the pointer was dragging,
        // so a drag across the card does not raise OnClick.
        if (!m_interactable)
        {
            return;
        }
        if (eventData.dragging)
        {
            return;
        }
        OnClick.SafeInvoke(this);
    }

    private void updateState()
    {
        // A non-interactable card ignores the mouse state and shows only the disabled look,
        // selected or not. The mouse state is still recorded, so re-enabling the card shows the
        // current hover or press.
        if (m_interactable)
        {
            switch (m_currentMouseState)
            {
                case MouseState.Normal:
                    {
                        setGraphicState(Selected ? GrapghicState.NormalSelected : GrapghicState.Normal);
                        break;
                    }
                case MouseState.Hightlight:
                    {
                        setGraphicState(Selected ? GrapghicState.HightlightSelected : GrapghicState.Hightlight);
                        break;
                    }
                case MouseState.Pressed:
                    {
                        setGraphicState(Selected ? GrapghicState.PressedSelected : GrapghicState.Pressed);
                        break;
                    }
            }
        }
        else
        {
            setGraphicState(Selected ? GrapghicState.DisableSelected : GrapghicState.Disable);
        }
    }

    private void setGraphicState(GrapghicState state)
    {
        // Worked example: a selected card under the pointer gets scale 0.93, a 0.4 grey tint and
        // highlight alpha 0. An unselected pressed card gets scale 0.97, white and alpha 1. Only
        // the unselected hover and press states show the highlight.
        Vector3 targetScale = NORMAL_SCALE;
        Color targetColor = Color.white;

        float targetHighlightAlpha = 1f;
        switch (state)
        {
            case GrapghicState.Normal:
                {
                    targetScale = NORMAL_SCALE;
                    targetColor = Color.white;
                    targetHighlightAlpha = 0f;
                    break;
                }
            case GrapghicState.Hightlight:
                {
                    targetScale = NORMAL_SCALE + HIGHTLIGHT_DELTA_SCALE;
                    targetColor = Color.white;
                    targetHighlightAlpha = 1f;
                    break;
                }
            case GrapghicState.Pressed:
                {
                    targetScale = NORMAL_SCALE - PRESSED_DELTA_SCALE;
                    targetColor = Color.white;
                    targetHighlightAlpha = 1f;
                    break;
                }
            case GrapghicState.Disable:
                {
                    targetScale = NORMAL_SCALE;
                    targetColor = new Color(0.6f, 0.6f, 0.5f);
                    targetHighlightAlpha = 0f;
                    break;
                }
            case GrapghicState.NormalSelected:
                {
                    targetScale = SELECTED_SCALE;
                    targetColor = new Color(0.4f, 0.4f, 0.4f);
                    targetHighlightAlpha = 0f;
                    break;
                }
            case GrapghicState.HightlightSelected:
                {
                    targetScale = SELECTED_SCALE + HIGHTLIGHT_DELTA_SCALE;
                    targetColor = new Color(0.4f, 0.4f, 0.4f);
                    targetHighlightAlpha = 0f;
                    break;
                }
            case GrapghicState.PressedSelected:
                {
                    targetScale = SELECTED_SCALE - PRESSED_DELTA_SCALE;
                    targetColor = new Color(0.4f, 0.4f, 0.4f);
                    targetHighlightAlpha = 0f;
                    break;
                }
            case GrapghicState.DisableSelected:
                {
                    targetScale = SELECTED_SCALE;
                    targetColor = new Color(0.7f, 0.7f, 0.7f);
                    targetHighlightAlpha = 0f;
                    break;
                }
        }

        // Start values are captured before cancelling, so an interrupted transition resumes from
        // the card's current look rather than jumping.
        Color originalColor = CardView.Color;
        float originalHighlightAlpha = CardView.HighlightAlpha;

        // Cancel stops every LeanTween on the card object, not only those started here. Three
        // 0.1-second tweens then run in parallel: the colour tween drives a 0-to-1 factor into
        // Lerp, while the alpha tween goes directly between the two values.
        LeanTween.cancel(CardView.gameObject);
        LeanTween.scale(CardView.gameObject, targetScale, TRANSITION_DURATION);
        LeanTween.value(CardView.gameObject, a => CardView.SetColor(Color.Lerp(originalColor, targetColor, a)), 0f, 1f, TRANSITION_DURATION);
        LeanTween.value(CardView.gameObject, a => CardView.SetHighlightAlpha(a), originalHighlightAlpha, targetHighlightAlpha, TRANSITION_DURATION);
    }
}
