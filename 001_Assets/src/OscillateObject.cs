/*
 * Wobbles a set of RectTransforms around z with a sine wave whose amplitude follows the evolution
 * curve over duration seconds. Each transform gets its own random speed factor and a phase offset
 * of dephasage times its index. StartOscillate restarts a run, and Reset stops it and zeroes the
 * rotations.
 */
using System.Collections;
using System.Linq;

using UnityEngine;

public class OscillateObject : MonoBehaviour
{
    public AnimationCurve evolution;
    public float duration;
    public float speed;
    // ramdon bonus
    public Vector2 speedRandom;
    public float amplitute;
    public float dephasage;

    public bool onlyChildren = true;

    RectTransform[] transforms;
    System.Collections.Generic.List<float> speeds = new System.Collections.Generic.List<float>();

    void Start()
    {
        // With onlyChildren set, this object's own RectTransform is excluded. Oscillate reads this
        // array, so Start must run before StartOscillate.
        transforms = GetComponentsInChildren<RectTransform>().Where(rectTransform => !onlyChildren  || rectTransform.transform != transform).ToArray();
    }

    public void StartOscillate()
    {
        StopAllCoroutines();
        StartCoroutine(Oscillate());
    }

    public void Reset()
    {
        if (null != transforms)
        {
            // Acts only once Start has filled the array.
            StopAllCoroutines();

            foreach (RectTransform t in transforms)
            {
                t.rotation = Quaternion.identity;
            }
        }
    }

    IEnumerator Oscillate()
    {
        float Ev = 0.0f;
        float speedEv = 0.0f;
        speeds.Clear();

        for (int i = transforms.Length - 1; i >= 0; --i)
        {
            // Draws one random speed factor per transform, between speedRandom.x and
            // speedRandom.y.
            speeds.Add(Random.Range(speedRandom.x, speedRandom.y));
        }

        while (Ev < 1.0f)
        {
            // Ev runs from 0 to 1 over duration seconds, and the loop ends once it reaches 1.
            Ev += Time.deltaTime / duration;
            var evCurve = evolution.Evaluate(Ev);

            speedEv += Time.deltaTime * speed;

            for (int i = transforms.Length - 1; i >= 0; --i)
            {
                // For example, amplitute 10 and evCurve 0.5 swing between -5 and 5 degrees. The
                // world rotation is overwritten outright.
                var sinusoid = Mathf.Sin(speedEv * speeds[i] + dephasage * i) * amplitute * evCurve;
                transforms[i].rotation = Quaternion.Euler(0.0f, 0.0f, sinusoid);
            }

            yield return null;
        }
    }
}
