/*
 * Every frame, in edit mode too, pulls each live particle part of the way toward targetPosition.
 * The fraction is speedCurve, evaluated at lifetime over startLifetime, times speed. Optionally
 * the target is also set as the system's first collision plane.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MoveParticlesFromToPosition : MonoBehaviour
{
    public float speed;
    public AnimationCurve speedCurve;
    public Transform targetPosition;
    public bool setTargetAsCollisionTarget;

    private ParticleSystem m_particleSystem;
    private ParticleSystem.Particle[] particles;

    private void Start()
    {
        m_particleSystem = GetComponent<ParticleSystem>();
    }

    private void Update()
    {
        if (particles == null || particles.Length < m_particleSystem.particleCount)
        {
            // The buffer only grows; an array that is already large enough is reused.
            particles = new ParticleSystem.Particle[m_particleSystem.particleCount];
        }

        m_particleSystem.GetParticles(particles);

        if (setTargetAsCollisionTarget)
        {
            m_particleSystem.collision.SetPlane(0, targetPosition);
        }

        for (int i = 0; i < m_particleSystem.particleCount; ++i)
        {
            // For example, a curve value of 0.5 and speed 0.2 move a particle 10% of its remaining
            // distance this frame.
            particles[i].position = Vector3.Lerp(particles[i].position, targetPosition.position, speedCurve.Evaluate(particles[i].lifetime / particles[i].startLifetime) * speed);
        }

        m_particleSystem.SetParticles(particles, m_particleSystem.particleCount);
    }
}
