// Plain stand-in for the LeanTween tweening plug-in, written for this project (not the plug-in's code):
// the description of one tween. The tween has already ended when the caller gets it: its end value is
// applied, and each callback runs as soon as it is attached (onUpdate with the final value).
using System;
using UnityEngine;

public class LTDescr
{
    private static int s_lastId;

    private readonly Action m_applyStart;
    private readonly Action m_applyEnd;
    private float m_startFloat;
    private float m_endFloat;
    private Color m_startColor;
    private Color m_endColor;

    public int id { get; private set; }

    internal LTDescr(float startFloat, float endFloat, Color startColor, Color endColor, Action applyStart, Action applyEnd)
    {
        id = ++s_lastId;
        m_startFloat = startFloat;
        m_endFloat = endFloat;
        m_startColor = startColor;
        m_endColor = endColor;
        m_applyStart = applyStart;
        m_applyEnd = applyEnd;
        if (m_applyEnd != null)
        {
            m_applyEnd();
        }
    }

    public LTDescr setDelay(float delay) { return this; }

    public LTDescr setEase(LeanTweenType easeType) { return this; }

    public LTDescr setEase(AnimationCurve easeCurve) { return this; }

    public LTDescr setOvershoot(float overshoot) { return this; }

    public LTDescr setPeriod(float period) { return this; }

    /// <summary>A ping-pong goes out and comes back, so the tween ends on its start value.</summary>
    public LTDescr setLoopPingPong(int loops)
    {
        if (m_applyStart != null)
        {
            m_applyStart();
        }
        m_endFloat = m_startFloat;
        m_endColor = m_startColor;
        return this;
    }

    public LTDescr setOnStart(Action onStart)
    {
        if (onStart != null)
        {
            onStart();
        }
        return this;
    }

    public LTDescr setOnUpdate(Action<float> onUpdate)
    {
        if (onUpdate != null)
        {
            onUpdate(m_endFloat);
        }
        return this;
    }

    public LTDescr setOnUpdate(Action<Color> onUpdate)
    {
        if (onUpdate != null)
        {
            onUpdate(m_endColor);
        }
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        if (onComplete != null)
        {
            onComplete();
        }
        return this;
    }
}
