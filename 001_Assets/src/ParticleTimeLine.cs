/*
 * Holds a particle system reference and offers complete(), which jumps a playing system to the end
 * of one cycle.
 */
using UnityEngine;

public class ParticleTimeLine : MonoBehaviour
{
    protected ParticleSystem m_particleSystem;

    [SerializeField]
    protected bool m_driveChildren = true;

    public bool DriveChildren
    {
        get
        {
            return m_driveChildren;
        }
    }

    public ParticleSystem ParticleSystem
    {
        get
        {
            return m_particleSystem;
        }
    }

    void Start()
    {
        m_particleSystem = GetComponent<ParticleSystem>();
    }

    public void complete()
    {
        if(m_particleSystem.isPlaying)
        {
            // Restarts the system and simulates duration plus startDelay seconds, children
            // included when m_driveChildren is set. Does nothing if the system is not playing.
            m_particleSystem.Simulate(m_particleSystem.duration + m_particleSystem.startDelay, m_driveChildren, true);
        }
    }
}
