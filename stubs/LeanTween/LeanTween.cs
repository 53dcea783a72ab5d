// Plain stand-in for the LeanTween tweening plug-in, written for this project (not the plug-in's code):
// the tween starters the game's scripts call. Each tween ends at once: the end value is applied to the
// object (or passed to the update callback) before the call returns, so nothing is ever left tweening.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class LeanTween
{
    /// <summary>
    /// Always false here. In LeanTween it reports whether the tween with that id is still running,
    /// but every tween here has already ended.
    /// </summary>
    public static bool isTweening(int uniqueId) { return false; }

    /// <summary>
    /// The cancel overloads do nothing and ignore callOnComplete and the id, where LeanTween stops
    /// the object's running tweens. Every tween here has already ended, so there is nothing to
    /// stop.
    /// </summary>
    public static void cancel(GameObject gameObject) { }

    public static void cancel(GameObject gameObject, bool callOnComplete) { }

    public static void cancel(GameObject gameObject, int uniqueId) { }

    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        return new LTDescr(from, to, default(Color), default(Color), null, null);
    }

    public static LTDescr value(GameObject gameObject, Color from, Color to, float time)
    {
        return new LTDescr(0f, 0f, from, to, null, null);
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return new LTDescr(from, to, default(Color), default(Color), () => callOnUpdate(from), () => callOnUpdate(to));
    }

    public static LTDescr value(GameObject gameObject, Action<Color> callOnUpdate, Color from, Color to, float time)
    {
        return new LTDescr(0f, 0f, from, to, () => callOnUpdate(from), () => callOnUpdate(to));
    }

    public static LTDescr delayedCall(GameObject gameObject, float delayTime, Action callback)
    {
        // The callback runs before delayedCall returns, not after delayTime seconds as in
        // LeanTween.
        return new LTDescr(0f, 0f, default(Color), default(Color), null, null).setOnComplete(callback);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return scale(gameObject.transform, to);
    }

    public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time)
    {
        return scale(rectTrans, to);
    }

    private static LTDescr scale(Transform transform, Vector3 to)
    {
        Vector3 from = transform.localScale;
        return Vector(() => transform.localScale = from, () => transform.localScale = to);
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.position;
        return Vector(() => transform.position = from, () => transform.position = to);
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.localPosition;
        return Vector(() => transform.localPosition = from, () => transform.localPosition = to);
    }

    public static LTDescr moveX(GameObject gameObject, float to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.position;
        return Vector(() => transform.position = from, () => transform.position = new Vector3(to, from.y, from.z));
    }

    public static LTDescr moveX(RectTransform rectTrans, float to, float time)
    {
        Vector2 from = rectTrans.anchoredPosition;
        return Vector(() => rectTrans.anchoredPosition = from, () => rectTrans.anchoredPosition = new Vector2(to, from.y));
    }

    public static LTDescr moveY(GameObject gameObject, float to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.position;
        return Vector(() => transform.position = from, () => transform.position = new Vector3(from.x, to, from.z));
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.localPosition;
        return Vector(() => transform.localPosition = from, () => transform.localPosition = new Vector3(from.x, to, from.z));
    }

    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.eulerAngles;
        return Vector(() => transform.eulerAngles = from, () => transform.eulerAngles = to);
    }

    public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.localEulerAngles;
        return Vector(() => transform.localEulerAngles = from, () => transform.localEulerAngles = to);
    }

    public static LTDescr rotateY(GameObject gameObject, float to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.localEulerAngles;
        return Vector(() => transform.localEulerAngles = from, () => transform.localEulerAngles = new Vector3(from.x, to, from.z));
    }

    public static LTDescr rotateZ(GameObject gameObject, float to, float time)
    {
        Transform transform = gameObject.transform;
        Vector3 from = transform.localEulerAngles;
        return Vector(() => transform.localEulerAngles = from, () => transform.localEulerAngles = new Vector3(from.x, from.y, to));
    }

    /// <summary>Fades the graphic drawn by the rect transform, if it has one.</summary>
    public static LTDescr alpha(RectTransform rectTrans, float to, float time)
    {
        Graphic graphic = rectTrans.GetComponent<Graphic>();
        if (graphic == null)
        {
            return Vector(null, null);
        }
        Color from = graphic.color;
        Color end = from;
        end.a = to;
        return new LTDescr(from.a, to, from, end, () => graphic.color = from, () => graphic.color = end);
    }

    /// <summary>Tints the graphic drawn by the rect transform, if it has one.</summary>
    public static LTDescr color(RectTransform rectTrans, Color to, float time)
    {
        Graphic graphic = rectTrans.GetComponent<Graphic>();
        if (graphic == null)
        {
            return Vector(null, null);
        }
        Color from = graphic.color;
        return new LTDescr(0f, 1f, from, to, () => graphic.color = from, () => graphic.color = to);
    }

    private static LTDescr Vector(Action applyStart, Action applyEnd)
    {
        return new LTDescr(0f, 1f, default(Color), default(Color), applyStart, applyEnd);
    }
}
