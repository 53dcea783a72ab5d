/*
 * Each frame, applies an inspector playback speed and simulates the particle system by the gap
 * between a target time and its current time, then shows the resulting time in the inspector.
 */
using UnityEngine;

public class ParticleTest : MonoBehaviour
{
	[SerializeField]
	protected ParticleSystem m_particle;

	[Range(0,1)]
	[SerializeField]
	protected float m_playbackSpeed;
	[SerializeField]
	protected float m_playBackTime;
	[SerializeField]
	protected bool m_simulateChildren;
	[SerializeField]
	protected bool m_restart;

	[SerializeField]
	protected float m_particletime;

	private void OnEnable()
	{
	}


	private void Update()
	{
		if(Input.GetKey(KeyCode.Space))
		{
			// Holding Space moves the system's time 2 seconds ahead each frame.
			m_particle.time += 2;
		}

		m_particle.playbackSpeed = m_playbackSpeed;
		m_particle.Simulate(m_playBackTime - m_particle.time, m_simulateChildren, m_restart);

		m_particletime = m_particle.time;
	}
}
