/*
 * Affects a plus-shaped region centred on the origin, with an arm along x sized by length and one
 * along y sized by width, each thickened by expand cells on every side. The parameters setter
 * folds expand into the cached half extents. Affects can therefore compare floored offsets
 * directly, while GetEffect subtracts expand again to recover each arm's core. A cell's value is
 * the per-step curve sample times the attenuation at its distance from the nearer core, so the
 * effect fades across and beyond the arms.
 */
using UnityEngine;
using System;

public class BoardCellCrossEffect : BoardCellEffect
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
			float expand = m_parameters.expand;
			// Example: width 2, length 4 and expand 1 give half width 2 and half length 3.
			m_halfWidth = 0.5f * m_parameters.width + expand;
			m_halfLength = 0.5f * m_parameters.length + expand;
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
		Vector2 distFromOrigin = (Vector2)localIsoPosition - m_origin;

		float expand = m_parameters.expand;

		// Continuing the example, offset (2.7, -1.2) floors to (2, 1). That is within both half
		// extents, and y 1 is not beyond expand 1, so the cell lies on the x arm.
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
		if (distFromOrigin.x > expand && distFromOrigin.y > expand)
		{
			return false;
		}

		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		float expand = m_parameters.expand;
		if (expand > 0f)
		{
			Vector2 distFromOrigin = (Vector2)localIsoPosition - m_origin;

			// for now the radius is not left-right, up-down but lengthXY

			distFromOrigin.x = Mathf.Floor(Mathf.Abs(distFromOrigin.x));
			distFromOrigin.y = Mathf.Floor(Mathf.Abs(distFromOrigin.y));
			// Cells from the nearer arm's core (half extents without expand): across the arm, or
			// beyond its tip; inside the shape it runs from 0 to expand, so attenuation from 0 to 1.
			float normalizedXYDist = Mathf.Min(Mathf.Max(distFromOrigin.x - (m_halfLength - expand), distFromOrigin.y), 
			                                   Mathf.Max(distFromOrigin.y - (m_halfWidth - expand), distFromOrigin.x));

			// For (2, 1): the x arm gives max(2 - 2, 1) = 1 and the y arm gives max(1 - 1, 2) = 2.
			// The minimum is 1, so attenuation samples 1 / 1 = 1.
			float attenuationPercent = normalizedXYDist / expand;
			float binFunc = m_parameters.attenuation.Evaluate(attenuationPercent);
			return binFunc * m_curveSample;

		}

		// With expand 0, every cell of the cross gets the bare curve sample and the division by
		// expand is never reached.
		return m_curveSample;
	}
}
