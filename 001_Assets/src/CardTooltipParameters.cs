/*
 * Asset holding a fade duration and an animation curve for card tooltips.
 */
using UnityEngine;

public class CardTooltipParameters : ScriptableObject {
    [SerializeField]
    public float fadeDuration = 0.25f;

    [SerializeField]
    public AnimationCurve curve = AnimationCurve.EaseInOut(0, 0, 1, 1);
}
