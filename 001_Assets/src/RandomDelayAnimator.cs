/*
 * Freezes an Animator on enable, then after a random delay drawn from m_delay sets its speed to a
 * random value drawn from m_speed.
 */
using UnityEngine;
using System.Collections;

public class RandomDelayAnimator : MonoBehaviour
{
	[SerializeField]
	protected Vector2 m_delay = new Vector2();

	protected Animator m_animator;
	protected float m_randomDelay;
	protected float m_randomSpeed;

	[SerializeField]
	protected Vector2 m_speed = new Vector2(1,1);

	public Vector2 Speed
	{
		get{return m_speed;}
		// Restarts the wait with the delay already drawn and a fresh speed, e.g. Speed=(0.5,2)
		// resumes at a speed between 0.5 and 2.
		set
		{
			StopAllCoroutines();

			m_speed = value;
			m_randomSpeed = Random.Range(m_speed[0], m_speed[1]);

			StartCoroutine(delay());
		}
	}


	private void OnEnable()
	{
		if(m_animator == null)
		{
			m_animator = GetComponent<Animator>();
		}

		m_animator.speed = 0;

		m_randomDelay = Random.Range(m_delay[0], m_delay[1]);
		m_randomSpeed = Random.Range(m_speed[0], m_speed[1]);

		StartCoroutine(delay());
	}


	IEnumerator delay()
	{
		yield return new WaitForSeconds(m_randomDelay);

		m_animator.speed = m_randomSpeed;
	}
}
