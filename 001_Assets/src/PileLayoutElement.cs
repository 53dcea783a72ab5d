/*
 * Base for the items that PileLayout places: it stores a pile state and a visibility flag and
 * raises the matching callback only when a value actually changes. Subclasses decide how the two
 * fade values are shown.
 */
using System;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;

public abstract class PileLayoutElement : MonoBehaviour
{
    public enum State
    {
        None,
        RightPiled,
        Preview,
        LeftPiled
    }

    private State m_state = State.None;

    private bool m_visible;

    public Action<bool> OnVisiblityChanged;

    public Action<State, State> OnStateChanged;

    public State CurrentState
    {
        get
        {
            return m_state;
        }
        set
        {
            if (m_state == value)
            {
                return;
            }
            // The callback gets the old and new states before the field is updated, so reading
            // CurrentState inside it still returns the old value.
            OnStateChanged.SafeInvoke(m_state, value);
            m_state = value;
        }
    }

    public void setVisible(bool visible)
    {
        // Repeating the same visibility raises no callback, so subscribers can acquire and release
        // resources one to one.
        if (visible == m_visible)
        {
            return;
        }
        m_visible = visible;
        OnVisiblityChanged.SafeInvoke(visible);
    }

    public abstract void setFadeToPile(float value);

    public abstract void setFadeInPile(float value);
}
