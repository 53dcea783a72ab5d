/*
 * Asset with the target scale, easing curve and duration used to animate a fight object's tooltip
 * highlight.
 */
using UnityEngine;
public class FightObjectTooltipParameters : ScriptableObject
{
    [SerializeField]
    public Vector3 highlightScaleValue;

    [SerializeField]
    public AnimationCurve scaleCurve;

    [SerializeField]
    public float scaleDuration;
}
