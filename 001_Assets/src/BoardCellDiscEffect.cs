/*
 * Affects cells whose Euclidean distance from the origin lies between inner and outer radius, both
 * inclusive. Each cell's value is the per-step curve sample times attenuation at its fractional
 * position across the ring.
 */
using UnityEngine;
using System;

public class BoardCellDiscEffect : BoardCellEffect
{
	[System.Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float innerRadius;
		public float outerRadius;
		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
	}
	[SerializeField]
	protected Parameters m_parameters;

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
		}
	}

	public override float time
	{
		set
		{
			base.time = value;
			// Sampled once per time change, so the per-cell work in GetEffect is only the
			// attenuation lookup.
			m_curveSample = m_parameters.curve.Evaluate(m_time / m_parameters.duration);
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		float dist = Vector2.Distance(localIsoPosition, m_origin);
		if ((dist < m_parameters.innerRadius) || (dist > m_parameters.outerRadius))
		{
			return false;
		}

		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		float innerRadius = m_parameters.innerRadius;
		float outerRadius = m_parameters.outerRadius;
		float dist = Vector2.Distance(localIsoPosition, m_origin);
		// Example: with inner radius 1 and outer radius 3, a cell 2 away samples attenuation at
		// 0.5.
		float attenuationPercent = (dist - innerRadius) / (outerRadius - innerRadius);
		float binFunc = m_parameters.attenuation.Evaluate(attenuationPercent);
		return binFunc * m_curveSample;
	}
}
