using UnityEngine;

/// <summary>
/// Setters for one part of a transform's position or of a rectangle's size.
/// </summary>
public static class TransformExtensions
{
    /// <summary>
    /// Moves the transform to that world x, keeping y and z.
    /// </summary>
    public static void SetX(this Transform transform, float x)
    {
        Vector3 position = transform.position;
        position.x = x;
        transform.position = position;
    }

    /// <summary>
    /// Moves the transform to that world y, keeping x and z.
    /// </summary>
    public static void SetY(this Transform transform, float y)
    {
        Vector3 position = transform.position;
        position.y = y;
        transform.position = position;
    }

    /// <summary>
    /// Sets the rectangle's width, whatever its anchors.
    /// </summary>
    public static void SetWidth(this RectTransform rectTransform, float width)
    {
        rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
    }

    /// <summary>
    /// Sets the rectangle's height, whatever its anchors.
    /// </summary>
    public static void SetHeight(this RectTransform rectTransform, float height)
    {
        rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
    }
}
