/*
 * Affects one row of cells through the origin, running along +x or -x for up to length units. The
 * time setter caches one curve sample per step. GetEffect scales it by attenuation sampled at the
 * cell's x distance divided by length, so length 4 and distance 1 sample at 0.25.
 */
using UnityEngine;
using System;

public class BoardCellLineEffect : BoardCellEffect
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
	}
	[SerializeField]
	protected Parameters m_parameters;

	protected float m_curveSample;

	protected float[] m_attenuationSamples;

	public override BoardCellEffect.Parameters parameters
	{
		get
		{
			return m_parameters;
		}
		set
		{
			m_parameters = (Parameters)value;
		}
	}

	public override float time
	{
		set
		{
			base.time = value;
			m_curveSample = m_parameters.curve.Evaluate(m_time / m_parameters.duration);
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 distFromOrigin = ((Vector2)localIsoPosition - m_origin);
		// on the y axis
		distFromOrigin.y = Mathf.Floor(distFromOrigin.y);
		// Flooring keeps only y offsets in [0, 1), so the row is one cell high on the origin's
		// positive-y side.
		if (distFromOrigin.y != 0f)
		{
			return false;
		}

		// A cell level with the origin passes either direction, since zero fails both the < 0 and
		// > 0 tests.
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
		float dist = Mathf.Abs(localIsoPosition.x - m_origin.x);
		float normalizedDist = dist / m_parameters.length;
		float binFunc = m_parameters.attenuation.Evaluate(normalizedDist);
		return binFunc * m_curveSample;
	}
}
