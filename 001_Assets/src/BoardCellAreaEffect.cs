/*
 * Affects board cells in a band around a rectangle centred on the origin, with half length on x
 * and half width on y. A cell counts when its whole-cell distance outside the rectangle is between
 * 0 and expand. The parameters setter caches the half extents. The time setter caches one curve
 * sample per step, so GetEffect only multiplies that sample by the attenuation at the cell's band
 * distance.
 */
using UnityEngine;
using System;

public class BoardCellAreaEffect : BoardCellEffect
{
	[System.Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float width;
		public float length;
		public float expand;
		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
	}
	[SerializeField]
	protected Parameters m_parameters;

	protected float m_halfWidth;
	protected float m_halfLength;

	protected float m_curveSample;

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
		distFromOrigin.x = Mathf.Abs(distFromOrigin.x);
		distFromOrigin.y = Mathf.Abs(distFromOrigin.y);

		// Distance in whole cells outside the half extents; the y offset is compared to half width
		// and x to half length.
		float beyondWidth = Mathf.Ceil(distFromOrigin.y - m_halfWidth);
		float beyondLength = Mathf.Ceil(distFromOrigin.x - m_halfLength);
		// Example: with half width 1 and half length 2, offset (3.5, 0.5) gives beyondLength
		// ceil(1.5) = 2 and beyondWidth ceil(-0.5) = 0, so boardDist is 2.
		float boardDist = Mathf.Max(beyondWidth, beyondLength);

		// Cells strictly inside the rectangle are excluded, so the effect is a ring around it.
		if (boardDist < 0f)
			return false;

		float expand = m_parameters.expand;
		if (boardDist > expand)
			return false;

		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		float expand = m_parameters.expand;
		if (expand > 0f)
		{
			Vector2 distFromOrigin = ((Vector2)localIsoPosition - m_origin);
			distFromOrigin.x = Mathf.Abs(distFromOrigin.x);
			distFromOrigin.y = Mathf.Abs(distFromOrigin.y);

			float beyondWidth = Mathf.Ceil(distFromOrigin.y - m_halfWidth);
			float beyondLength = Mathf.Ceil(distFromOrigin.x - m_halfLength);
			float normalizedXYDist = Mathf.Max(beyondWidth, beyondLength);

			// With expand 2, a cell one band out samples attenuation at 0.5. When expand is 0 the
			// division is never reached.
			float attenuationPercent = normalizedXYDist / expand;
			float binFunc = m_parameters.attenuation.Evaluate(attenuationPercent);
			return binFunc * m_curveSample;
		}

		return m_curveSample;
	}
}
