/*
 * Selects a one-cell-high row along +x or -x, like the line effect, but sends the effect outward
 * from the origin as a wave. Setting parameters derives the propagation duration as length over
 * speed, and done extends the lifetime by it so the farthest cell can finish its curve. GetEffect
 * delays each cell's curve by its x distance over speed and scales it by attenuation at distance
 * over length. With no propagation, every cell shares one unattenuated curve value.
 */
using UnityEngine;
using System;

public class BoardCellLineWaveEffect : BoardCellEffect
{
	public enum Direction
	{
		Positive,
		Negative
	}
	[System.Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public Direction direction;
		public float length;
		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
		public float propagationSpeed = 1f;
	}
	[SerializeField]
	protected Parameters m_parameters;
	protected float m_propagationDuration;

	public override BoardCellEffect.Parameters parameters
	{
		get
		{
			return m_parameters;
		}
		set
		{
			m_parameters = (Parameters)value;
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				// Example: length 6 at speed 3 gives 2 seconds. A non-positive speed leaves 0 and
				// switches GetEffect to the shared-curve branch.
				m_propagationDuration = m_parameters.length / m_parameters.propagationSpeed;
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
		Vector2 distFromOrigin = ((Vector2)localIsoPosition - m_origin);
		// on the y axis
		distFromOrigin.y = Mathf.Floor(distFromOrigin.y);
		if (distFromOrigin.y != 0f)
		{
			return false;
		}

		if (m_parameters.direction == Direction.Positive)
		{
			if (distFromOrigin.x < 0f)
			{
				return false;
			}
		}
		else
		{
			if (distFromOrigin.x > 0f)
			{
				return false;
			}
		}

		distFromOrigin.x = Mathf.Abs(distFromOrigin.x);
		if (distFromOrigin.x > m_parameters.length)
		{
			return false;
		}

		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			float dist = Mathf.Abs(localIsoPosition.x - m_origin.x);
			// Example: at speed 3, a cell 3 units away stays at 0 for 1 second.
			float propagationTime = dist / m_parameters.propagationSpeed;

			if (m_time < propagationTime)
				return 0f;

			float localTime = (m_time - propagationTime) / m_parameters.duration;
			// Clamping holds cells that finished early at the curve's final value.
			localTime = Mathf.Min(localTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(localTime);

			float attenuationPercent = dist / m_parameters.length;
			float binFunc = m_parameters.attenuation.Evaluate(attenuationPercent);
			return binFunc * curveSample;
		}

		float timePercent = m_time / m_parameters.duration;
		return m_parameters.curve.Evaluate(timePercent);
	}
}
