/*
 * Affects a one-cell-thick plus through the origin and sends the effect outward along its arms as
 * a wave. The arms reach half length on x and half width on y, in floored cells. With a positive
 * speed, setting parameters caches the half extents, the longer one as propagation distance, and
 * its travel time as propagation duration. done waits that long past duration. GetEffect delays
 * each cell's curve by its distance along its arm over speed and attenuates by that distance over
 * the arm's half extent.
 */
using UnityEngine;
using System;

public class BoardCellCrossWaveEffect : BoardCellEffect
{
	[System.Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float width;
		public float length;
		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
		public float propagationSpeed = 1f;
	}
	[SerializeField]
	protected Parameters m_parameters;

	protected float m_halfWidth;
	protected float m_halfLength;
	protected float m_propagationDistance;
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
			m_halfWidth = 0.5f * m_parameters.width;
			m_halfLength = 0.5f * m_parameters.length;
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				// Example: width 2 and length 6 give half extents 1 and 3, so distance 3 and, at
				// speed 1.5, 2 seconds.
				m_propagationDistance = Mathf.Max(m_halfWidth, m_halfLength);
				m_propagationDuration = m_propagationDistance / m_parameters.propagationSpeed;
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
		Vector2 distFromOrigin = (Vector2)localIsoPosition - m_origin;

		distFromOrigin.x = Mathf.Floor(Mathf.Abs(distFromOrigin.x));
		if (distFromOrigin.x > m_halfLength)
		{
			return false;
		}

		distFromOrigin.y = Mathf.Floor(Mathf.Abs(distFromOrigin.y));
		if (distFromOrigin.y > m_halfWidth)
		{
			return false;
		}

		// number, and not axis ? then hole
		if (distFromOrigin.x > 0f && distFromOrigin.y > 0f)
		{
			return false;
		}

		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			Vector2 distFromOrigin = (Vector2)localIsoPosition - m_origin;

			// for now the radius is not left-right, up-down but lengthXY
			distFromOrigin.x = Mathf.Floor(Mathf.Abs(distFromOrigin.x));
			distFromOrigin.y = Mathf.Floor(Mathf.Abs(distFromOrigin.y));

			float dist, len;
			// On an arm one floored offset is zero, so the larger one is the distance along that
			// arm and picks that arm's half extent. At the origin both are 0, so dist is 0 either
			// way.
			if (distFromOrigin.x > distFromOrigin.y)
			{
				dist = distFromOrigin.x;
				len = m_halfLength;
			}
			else
			{
				dist = distFromOrigin.y;
				len = m_halfWidth;
			}

			// Example: at speed 2, a cell 2 cells out stays at 0 for 1 second.
			float propagationTime = dist / m_parameters.propagationSpeed;

			if (m_time < propagationTime)
				return 0f;
			
			float localTime = (m_time - propagationTime) / m_parameters.duration;
			// Clamped so nearer cells hold the curve's end value while the wave still travels
			// outward.
			localTime = Mathf.Min(localTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(localTime);

			float attenuationPercent = dist / len;
			float binFunc = m_parameters.attenuation.Evaluate(attenuationPercent);
			return binFunc * curveSample;
		}

		float timePercent = m_time / m_parameters.duration;
		return m_parameters.curve.Evaluate(timePercent);
	}
}
