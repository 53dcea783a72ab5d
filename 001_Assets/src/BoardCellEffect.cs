using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A height perturbation of the board's cells around an origin, over a duration: Build picks the
/// cells it affects, Run raises each of them by its effect times the height, once a frame.
/// </summary>
public abstract class BoardCellEffect
{
	public enum Type
	{
		Circle,
		Disc,
		Rectangle,
		Area,
		CrossWave,
		Cross,
		ColumnWave,
		Column,
		LineWave,
		Line,
	}

	[System.Serializable]
	public class Parameters
	{
		public float duration = 1f;
		public float height = 0.1f;
	}

	protected Vector2 m_origin;
	protected float m_time;
	protected readonly List<BoardCell> m_cells = new List<BoardCell>();

	public Vector2 origin
	{
		get { return m_origin; }
		set { m_origin = value; }
	}

	public abstract Parameters parameters { get; set; }

	public virtual float time
	{
		get { return m_time; }
		set { m_time = value; }
	}

	public virtual bool done
	{
		get { return m_time >= parameters.duration; }
	}

	public bool isEmpty
	{
		get { return 0 == m_cells.Count; }
	}

	public void Build(BoardCell cell)
	{
		if (null != cell && null != cell.isoObject && Affects(cell.isoObject.LocalIsoPosition))
		{
			m_cells.Add(cell);
		}
	}

	public void Start()
	{
		time = 0f;
	}

	public void Run()
	{
		float height = parameters.height;
		for (int i = 0; i < m_cells.Count; ++i)
		{
			BoardCell cell = m_cells[i];
			cell.deltaHeight += height * GetEffect(cell.isoObject.LocalIsoPosition);
		}
	}

	protected abstract bool Affects(Vector3 localIsoPosition);

	protected abstract float GetEffect(Vector3 localIsoPosition);
}

/// <summary>
/// Lights every cell within a width x length rectangle centred on the origin, all at once.
/// </summary>
public class BoardCellRectangleEffect : BoardCellEffect
{
	[System.Serializable]
	public new class Parameters : BoardCellEffect.Parameters
	{
		public float width;
		public float length;
		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
	}
	[SerializeField]
	protected Parameters m_parameters;

	protected float m_curveSample;

	public override BoardCellEffect.Parameters parameters
	{
		get { return m_parameters; }
		set { m_parameters = (Parameters)value; }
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
		Vector2 dist = (Vector2)localIsoPosition - m_origin;
		return Mathf.Abs(dist.x) <= 0.5f * m_parameters.length && Mathf.Abs(dist.y) <= 0.5f * m_parameters.width;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		return m_curveSample;
	}
}

/// <summary>
/// The component of the match's cell effect factories the fight keeps while it runs.
/// </summary>
public class BoardCellEffectDictionary : MonoBehaviour
{
}
