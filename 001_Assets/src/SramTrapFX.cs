/*
 * Fires the animator's "clap" trigger at random, forever. Every 2 seconds it draws a value in [0,
 * 1] until one is at or below randomMotionFrequency, then triggers and waits a frame. A frequency
 * of 0.25 averages one clap per 8 seconds.
 */
using System.Collections;

using UnityEngine;

[RequireComponent(typeof(Animator))]
public class SramTrapFX : MonoBehaviour
{
    [SerializeField]
    protected Animator m_animator;

    [SerializeField]
    protected GameObject symbolFX;

    [SerializeField]
    protected float randomMotionFrequency;

    protected void Start()
    {
        StartCoroutine(RandomMotion());
    }

    protected IEnumerator RandomMotion()
    {
        float value = 1.0f;

        var endOfFrame = new WaitForEndOfFrame();
        var wait2s = new WaitForSeconds(2.0f);

        while (true)
        {
            do
            {
                value = Random.Range(0.0f, 1.0f);
                yield return wait2s;
            } while (value > randomMotionFrequency);

            m_animator.SetTrigger("clap");
            yield return endOfFrame;
        }
    }
}
