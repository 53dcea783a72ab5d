using UnityEngine;

/// <summary>
/// The board's isometric frame: iso x is the column, iso y the line and iso z the height. The
/// board sets the origin and the axes; reversed mirrors the lines for the second player.
/// </summary>
public static class IsoWorld
{
	public static Vector3 origin = Vector3.zero;
	public static Vector3 columnAxis = new Vector3(1f, 0.5f, 0f);
	public static Vector3 lineAxis = new Vector3(-1f, 0.5f, 0f);
	public static Vector3 heightAxis = new Vector3(0f, 1f, 0f);

	public static bool reversed;
	public static int lineOffset;
	public static int lineCountOffset;
	public static Collider activeCollider;

	public static Vector3 IsoToWorld(Vector3 iso)
	{
		return origin + iso.x * columnAxis + iso.y * lineAxis + iso.z * heightAxis;
	}

	/// <summary>
	/// The iso position (at height 0) of a world point of the board's plane.
	/// </summary>
	public static Vector3 WorldPositionToIso(Vector3 world)
	{
		Vector3 d = world - origin;
		float det = columnAxis.x * lineAxis.y - columnAxis.y * lineAxis.x;
		if (Mathf.Approximately(det, 0f))
		{
			return Vector3.zero;
		}
		float x = (d.x * lineAxis.y - d.y * lineAxis.x) / det;
		float y = (columnAxis.x * d.y - columnAxis.y * d.x) / det;
		return new Vector3(x, y, 0f);
	}
}

/// <summary>
/// An object placed on the board by its iso position; its transform follows the position.
/// </summary>
public class IsoObject : MonoBehaviour
{
	[SerializeField]
	protected Vector3 m_localIsoPosition;

	/// <summary>
	/// Sorting layer given to what is spawned on the object; 0 keeps the spawned renderers' own.
	/// </summary>
	[SerializeField]
	public int sortingLayerId;

	protected bool m_dirty;

	public Vector3 LocalIsoPosition
	{
		get { return m_localIsoPosition; }
		set
		{
			m_localIsoPosition = value;
			m_dirty = true;
			UpdateIfDirty();
		}
	}

	/// <summary>
	/// The cell under the object: x rounded to the nearest column, y truncated.
	/// </summary>
	public Coords Coords
	{
		get { return new Coords(Mathf.RoundToInt(m_localIsoPosition.x), (int)m_localIsoPosition.y); }
	}

	/// <summary>
	/// The object's world position.
	/// </summary>
	public Vector3 position
	{
		get { return transform.position; }
	}

	/// <summary>
	/// Moves the transform to the iso position when it changed.
	/// </summary>
	public void UpdateIfDirty()
	{
		if (!m_dirty)
		{
			return;
		}
		m_dirty = false;
		transform.localPosition = IsoWorld.IsoToWorld(m_localIsoPosition);
	}
}

/// <summary>
/// A board decoration that never moves (cells, props).
/// </summary>
public class StaticIsoObject : IsoObject
{
}

/// <summary>
/// A fight object standing in a board cell (summon, AOE, Dofus).
/// </summary>
public abstract class BoardObject : FightObject
{
	private bool m_highlighted;
	private Vector3 m_baseScale = Vector3.one;

	protected BoardCell m_parent;

	public BoardCell Parent
	{
		get { return m_parent; }
		set { m_parent = value; }
	}

	/// <summary>
	/// Scales the object up by the parameters' highlight scale while highlighted.
	/// </summary>
	public override void Highlight(bool value, FightObjectTooltipParameters parameters)
	{
		if (value == m_highlighted)
		{
			return;
		}
		m_highlighted = value;

		if (value)
		{
			m_baseScale = transform.localScale;
			Vector3 scale = null != parameters ? parameters.highlightScaleValue : Vector3.one;
			transform.localScale = Vector3.Scale(m_baseScale, scale == Vector3.zero ? Vector3.one : scale);
		}
		else
		{
			transform.localScale = m_baseScale;
		}
	}
}
