/*
 * Drives the highlight on a god that can be targeted. While the highlight is active, a particle
 * effect loops, and each card played in that time triggers a one-shot burst. Activate and
 * Deactivate switch the loop and the subscription to GameSingleton's OnCardPlayed on and off. A
 * coroutine finishes the deactivation at the end of the frame. The burst object is hidden again
 * once every particle system under it has died out.
 */
using System.Collections;

using UnityEngine;

public class GodTargetHighlightFX : MonoBehaviour
{
    [SerializeField]
    protected ParticleSystem m_loop = null;

    [SerializeField]
    protected ParticleSystem m_onPlay = null;

    protected bool m_activated = false;
    protected Coroutine m_deactivation = null;
    protected ParticleSystem[] m_onPlayParticleSystems = null;

    protected void Awake()
    {
        // GetComponentsInChildren also returns m_onPlay's own system, so the check in WaitForFXEnd
        // covers the whole burst hierarchy.
        m_onPlayParticleSystems = m_onPlay.GetComponentsInChildren<ParticleSystem>();
        m_onPlay.gameObject.SetActive(false);
    }

    protected void OnDestroy()
    {
        if (m_activated)
        {
            GameSingleton.Instance.OnCardPlayed -= OnCardPlayed;
        }
    }

    public void Activate()
    {
        if (!m_activated)
        {
            GameSingleton.Instance.OnCardPlayed += OnCardPlayed;

            m_onPlay.gameObject.SetActive(false);
            m_loop.Play(true);

            m_activated = true;
        }

        // An Activate call made while a deactivation is pending cancels it before it can
        // unsubscribe. The handler stays attached and the loop restarts.
        if (null != m_deactivation)
        {
            StopCoroutine(m_deactivation);
            m_deactivation = null;

            m_loop.Play(true);
        }
    }

    public void Deactivate()
    {
        // A second Deactivate call while one is pending does nothing.
        if (m_activated && null == m_deactivation)
        {
            m_deactivation = StartCoroutine(Deactivation());
        }
    }

    protected IEnumerator Deactivation()
    {
        m_loop.Stop(true);

        // Unsubscribing and resetting the flag wait until the end of the frame, so an Activate in
        // the same frame can still cancel them.
        yield return new WaitForEndOfFrame();

        GameSingleton.Instance.OnCardPlayed -= OnCardPlayed;

        m_activated = false;
    }

    protected void OnCardPlayed(CardView cardView)
    {
        m_onPlay.gameObject.SetActive(true);
        m_onPlay.Play(true);

        StartCoroutine(WaitForFXEnd());
    }

    protected IEnumerator WaitForFXEnd()
    {
        var particleSystemCount = m_onPlayParticleSystems.Length;
        bool isAlive;

        do
        {
            // Waits one frame before the first check so that the burst started in OnCardPlayed has
            // begun.
            yield return null;

            isAlive = false;

            for (int i = 0; i < particleSystemCount; i++)
            {
                if (m_onPlayParticleSystems[i].IsAlive(true))
                {
                    isAlive = true;
                    break;
                }
            }
        } while (isAlive);

        m_onPlay.gameObject.SetActive(false);
    }
}
