/*
 * Holds one gauge point's logical state and mirrors it onto its Animator as triggers and bools.
 * The state is stored even while the object is inactive, but the animator is only driven while the
 * object is active in the hierarchy.
 */
using UnityEngine;

public class ActionPoint : MonoBehaviour
{
	[SerializeField]
	private Animator m_animator;

	[SerializeField]
	private GameObject m_glow;

	public enum State
	{
		Disable = 0,
		Empty,
		Enable,
		EnableBlink
	}

	private State m_state;

	public State CurrentState
	{
		get { return m_state; }
	}

	public void setState(State state, bool withTransition = true)
	{
		if (state == m_state)
		{
			return;
		}

		m_state = state;

		// An inactive object records the new state without animating, so a later call with the
		// same state returns early and plays nothing.
		if (!gameObject.activeInHierarchy)
		{
			return;
		}

		m_animator.SetBool("WithTransition", withTransition);
		m_animator.ResetTrigger("Disable");
		m_animator.ResetTrigger("Empty");
		m_animator.ResetTrigger("Enable");
		switch (m_state)
		{
			case State.Disable:
				m_animator.SetTrigger("Disable");
				break;
			case State.Empty:
				m_animator.SetTrigger("Empty");
				break;
			case State.Enable:
				m_animator.SetTrigger("Enable");
				m_animator.SetBool("Blink", false);
				break;
			case State.EnableBlink:
				m_animator.SetTrigger("Enable");
				m_animator.SetBool("Blink", true);
				break;
		}
	}
}
