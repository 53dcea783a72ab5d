/*
 * Button that applies its color tint to every Graphic under the target graphic, not only to the
 * target itself. On each state change, DoStateTransition picks the color for that state, applies
 * the color multiplier and cross-fades each cached graphic to the result.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MultiGraphicsButton : Button
{
    private Graphic[] m_graphics;

    protected Graphic[] Graphics
    {
        get
        {
            // Built once, on first use, from the target graphic and its children, so graphics
            // added later are not tinted.
            if (m_graphics == null)
            {
                var graphics = targetGraphic.transform.GetComponentsInChildren<Graphic>();
                m_graphics = graphics.ToArray();
            }
            return m_graphics;
        }
    }

    protected override void DoStateTransition(SelectionState state, bool instant)
    {
        if (!gameObject.activeInHierarchy) return;

        switch (transition)
        {
            case Transition.ColorTint:
                var targetColor = GetColor(state);
                ColorTween(targetColor * colors.colorMultiplier, instant);
                break;
            default:
                // Only the ColorTint transition is handled; any other transition mode set on the
                // button throws here.
                throw new NotSupportedException();
        }
    }

    Color GetColor(SelectionState state)
    {
        switch (state)
        {
            case SelectionState.Normal:
                return colors.normalColor;
            case SelectionState.Highlighted:
                return colors.highlightedColor;
            case SelectionState.Pressed:
                return colors.pressedColor;
            case SelectionState.Disabled:
                return colors.disabledColor;
            // Any state not listed above gets black.
            default:
                return Color.black;
        }
    }

    void ColorTween(Color targetColor, bool instant)
    {
        // Guards the Graphics getter, which reads targetGraphic.transform.
        if (targetGraphic == null) return;

        foreach (var recipient in Graphics)
        {
            recipient.CrossFadeColor(targetColor, instant ? 0f : colors.fadeDuration, true, true);
        }
    }
}
