/*
 * Runs a card's intro animation as a coroutine, then runs any after-intro handlers, then calls the
 * completion callback. The move, the scale and a half turn onto the card's back start together.
 * After the reveal delay the card turns back to face front, then it stays for the presentation
 * time. IsPlaying is true from the start until the presentation ends, so it is already false while
 * the after-intro handlers run.
 */
#region

using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

#endregion

public class HandViewIntroCard : MonoBehaviour
{
    public event Func<CardView, IEnumerator> OnAfterIntro;

    [HideInInspector]
    [SerializeField]
    protected UnityEvent OnIntro;

    [SerializeField]
    private AnimationCurve m_inCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    [SerializeField]
    private Vector3 m_moveTarget;

    [SerializeField]
    private Vector3 m_scale = Vector3.one;

    [SerializeField]
    private float m_moveInDuration = 0.3f;

    [SerializeField]
    private float m_scaleInDuration = 0.3f;

    [SerializeField]
    private float m_rotateBackDuration = 0.1f;

    [SerializeField]
    private float m_rotateInDuration = 0.1f;

    [SerializeField]
    private float m_revealDelay = 0.1f;

    [SerializeField]
    private float m_presentationDuration = 1f;

    private bool m_isPlaying;

    public bool IsPlaying
    {
        get { return m_isPlaying; }
    }

    /// <summary>
    /// Must be started with StartCoroutine. The LeanTween calls only start tweens, so the timing
    /// comes from the two waits, not from the tween durations: with the defaults, onComplete comes
    /// about 1.1 seconds in, plus any time the handlers take.
    /// </summary>
    public IEnumerator Execute(CardView card, Action<CardView> onComplete)
    {
        m_isPlaying = true;
        OnIntro.Invoke();

        LeanTween.moveLocal(card.gameObject, m_moveTarget, m_moveInDuration).setEase(m_inCurve);
        LeanTween.scale(card.gameObject, m_scale, m_scaleInDuration);
        LeanTween.rotate(card.gameObject, new Vector3(0f, 180f, 0f), m_rotateBackDuration);
        yield return new WaitForSeconds(m_revealDelay);
        LeanTween.rotate(card.gameObject, Vector3.zero, m_rotateInDuration);
        yield return new WaitForSeconds(m_presentationDuration);

        m_isPlaying = false;
        if (OnAfterIntro != null)
        {
            // Runs the handler as a nested coroutine and waits for it to finish before onComplete
            // is called. Each subscribed handler is run in turn and awaited.
            foreach (Func<CardView, IEnumerator> handler in OnAfterIntro.GetInvocationList())
            {
                yield return StartCoroutine(handler(card));
            }
        }
        onComplete(card);
    }
}
