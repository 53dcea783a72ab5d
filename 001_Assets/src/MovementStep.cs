/*
 * Stores one animation step as per-component AnimationCurves over normalized time, along with its
 * start location and duration. CreateTranslated builds a copy whose position, rotation and scale
 * curves are retargeted between live start and end poses. ApplyTo samples such a copy onto a
 * transform each frame.
 */
using Assets.Code.Core.Extensions;
using System;
using UnityEngine;

[Serializable]
public class MovementStep
{
    public CardKeyLocation Start { get { return m_start; } }
    public float Duration { get { return m_duration; } }

    /// <summary>
    /// Writes local position, rotation and scale. The rotation is built directly from four curve
    /// values, and Unity's Quaternion constructor does not normalize them. Without a canvas group,
    /// alpha is left untouched; a null or keyless alpha curve gives full opacity.
    /// </summary>
    public void ApplyTo(Transform transform, float t, CanvasGroup canvasGroup = null)
    {
        transform.localPosition = new Vector3(
            posX.Evaluate(t),
            posY.Evaluate(t),
            posZ.Evaluate(t)
        );
        transform.localRotation = new Quaternion(
            rotX.Evaluate(t),
            rotY.Evaluate(t),
            rotZ.Evaluate(t),
            rotW.Evaluate(t)
        );
        transform.localScale = new Vector3(
            scaleX.Evaluate(t),
            scaleY.Evaluate(t),
            scaleZ.Evaluate(t)
        );
        if (null != canvasGroup)
        {
            canvasGroup.alpha = null == alpha || alpha.keys.Length == 0 ? 1f : alpha.Evaluate(t);
        }
    }

    [SerializeField]
    public bool foldOpen;

    [SerializeField]
    public string description;

    [SerializeField]
    CardKeyLocation m_start;

    [SerializeField]
    float m_duration;

    [SerializeField, Header("Position")]
    public AnimationCurve posX;

    [SerializeField]
    public AnimationCurve posY;

    [SerializeField]
    public AnimationCurve posZ;

    [SerializeField, Header("Rotation")]
    public AnimationCurve rotX;

    [SerializeField]
    public AnimationCurve rotY;

    [SerializeField]
    public AnimationCurve rotZ;

    [SerializeField]
    public AnimationCurve rotW;

    [SerializeField, Header("Scale")]
    public AnimationCurve scaleX;

    [SerializeField]
    public AnimationCurve scaleY;

    [SerializeField]
    public AnimationCurve scaleZ;

    [SerializeField, Header("Alpha")]
    public AnimationCurve alpha;

    /// <summary>
    /// Duration, start and alpha carry over unchanged. The copy's alpha is the same AnimationCurve
    /// instance as this step's, not a copy of it.
    /// </summary>
    public MovementStep CreateTranslated(PosRotScale startLocation, PosRotScale endLocation)
    {
        var result = new MovementStep
        {
            m_duration = m_duration,
            m_start = m_start,
            alpha = alpha
        };
        result.SetCurvesTranslated(this, startLocation, endLocation);
        return result;
    }

    /// <summary>
    /// Reads the source curves from curves and stores the retargeted ones on this instance through
    /// the AnimationCurveExtension helpers. Position is combined by addition and scale by
    /// Vector3.Scale.
    /// </summary>
    private void SetCurvesTranslated(MovementStep curves, PosRotScale start, PosRotScale end)
    {
        var pos = new AnimationCurveExtension.Vector3Curve(curves.posX, curves.posY, curves.posZ);
        pos.Transform(start.Position, end.Position, (a, b) => a + b);
        posX = pos.X;
        posY = pos.Y;
        posZ = pos.Z;

        var rot = new AnimationCurveExtension.QuaternionCurve(curves.rotX, curves.rotY, curves.rotZ, curves.rotW);
        rot.Transform(start.Rotation, end.Rotation);
        rotX = rot.X;
        rotY = rot.Y;
        rotZ = rot.Z;
        rotW = rot.W;

        var scale = new AnimationCurveExtension.Vector3Curve(curves.scaleX, curves.scaleY, curves.scaleZ);
        scale.Transform(start.Scale, end.Scale, (a, b) => Vector3.Scale(a, b));
        scaleX = scale.X;
        scaleY = scale.Y;
        scaleZ = scale.Z;
    }
}
