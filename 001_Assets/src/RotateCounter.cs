/*
 * Plays a short spin-and-pulse on its transform, driven by two curves sampled over a duration
 * scaled by a multiplier.
 */
using System.Collections;
using UnityEngine;

public class RotateCounter : MonoBehaviour
{
	[SerializeField]
	protected float m_animationDuration = 1.0f;
	[SerializeField]
	protected float m_rotationSpeed = 1.0f;
	[SerializeField]
	protected float m_scaleFactor = 1.0f;

	[SerializeField]
	[Header("Rotation")]
	protected AnimationCurve m_rotationOverTime;
	[SerializeField]
	[Header("Scale")]
	protected AnimationCurve m_scaleOverTime;

	protected float m_evolution;
	protected Vector3 m_initialScale;

	void Start()
	{
		m_initialScale = transform.localScale;
	}

	public void LaunchAnimationCoroutine(float multiplier)
	{
		StopAllCoroutines();
		StartCoroutine(AnimateBoosterCount(multiplier));
	}

	/// <summary>
	/// Each frame adds the rotation curve value times m_rotationSpeed to the current rotation.
	/// Scale is recomputed from the initial scale each frame, so it never accumulates. Restarting
	/// through LaunchAnimationCoroutine stops the previous run first.
	/// </summary>
	IEnumerator AnimateBoosterCount(float multiplier)
	{
		m_evolution = 0;
		float duration = m_animationDuration * multiplier;

		while (m_evolution <= duration)
		{
			m_evolution += Time.deltaTime;
			float ratio = m_evolution / duration;

			transform.Rotate(Vector3.forward, m_rotationOverTime.Evaluate(ratio) * m_rotationSpeed);
			transform.localScale = m_initialScale + m_scaleOverTime.Evaluate(ratio) * m_scaleFactor * multiplier * Vector3.one;

			yield return null;
		}
	}
}
