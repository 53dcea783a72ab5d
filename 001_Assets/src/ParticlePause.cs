/*
 * Pauses the particle system, or resumes it with its children, only when the serialized pause flag
 * changes, using currentStat to track the last applied state.
 */
using UnityEngine;

public class ParticlePause : MonoBehaviour
{

    [SerializeField]
    bool pause;

    bool currentStat;
    ParticleSystem m_particleSystem;

    void Start()
    {
        m_particleSystem = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        if (pause && !currentStat)
        {
            m_particleSystem.Pause();
            currentStat = true;
        }
        if (!pause && currentStat)
        {
            m_particleSystem.Play(true);
            currentStat = false;
        }
    }
}
