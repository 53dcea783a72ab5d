/*
 * Affects a ring that starts radius units from the origin and reaches propagationDistance beyond
 * it, optionally sweeping outward as a wave. Setting parameters derives the propagation duration,
 * and done extends the lifetime by it so the outermost cells finish their curve. With propagation,
 * each cell starts its curve when the wave reaches it and is scaled by attenuation over its depth
 * into the ring. Without it, every cell shares one unattenuated curve value.
 */
using UnityEngine;
using System;

public class BoardCellCircleEffect : BoardCellEffect
{
	[System.Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float radius;
		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
		public float propagationDistance = 1f;
		public float propagationSpeed = 1f;
	}
	[SerializeField]
	protected Parameters m_parameters;
	protected float m_propagationDuration;

	public override BoardCellEffect.Parameters parameters {
		get {
			return m_parameters;
		}
		set {
			m_parameters = (Parameters)value;
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				// Example: distance 3 at speed 1.5 gives 2 seconds. A non-positive speed leaves 0,
				// which selects the shared-curve branch of GetEffect.
				m_propagationDuration = m_parameters.propagationDistance / m_parameters.propagationSpeed;
			}
		}
	}

	public override bool done
	{
		get
		{
			return m_time >= m_parameters.duration + m_propagationDuration;
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		float dist = Vector2.Distance(localIsoPosition, m_origin);
		float normalizedDist = dist - m_parameters.radius;

		if (normalizedDist < 0f)
			return false;

		float propagationDistance = m_parameters.propagationDistance;
		if (normalizedDist > propagationDistance)
			return false;

		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			float dist = Vector2.Distance(localIsoPosition, m_origin);
			float normalizedDist = dist - m_parameters.radius;
			float propagationDistance = m_parameters.propagationDistance;

			// Speed is positive here, because the duration is only non-zero when it is. Example: a
			// cell 1.5 past the radius at speed 1 stays at 0 for the first 1.5 seconds.
			float propagationTime = normalizedDist / m_parameters.propagationSpeed;

			if (m_time < propagationTime)
				return 0f;

			float localTime = (m_time - propagationTime) / m_parameters.duration;
			// Clamped so cells that finished early hold the curve's end value while farther cells
			// still run.
			localTime = Mathf.Min(localTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(localTime);

			float attenuationPercent = normalizedDist / propagationDistance;
			float binFunc = m_parameters.attenuation.Evaluate(attenuationPercent);
			return binFunc * curveSample;
		}

		float timePercent = m_time / m_parameters.duration;
		return m_parameters.curve.Evaluate(timePercent);
	}
}
