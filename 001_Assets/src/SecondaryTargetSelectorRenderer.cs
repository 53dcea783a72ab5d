/*
 * Draws an animated dotted arc from an origin transform to a target transform, in edit mode as
 * well as play mode. SetupCurve flattens both ends to one z and builds a cubic Bezier whose
 * control points come from the left or right CurveSettings in viewport space. It ends the curve
 * short of the target so an arrow model fits there. Each Update deactivates all pooled pieces,
 * then walks the curve in arc-length steps of m_spacing from a scrolling offset. At each step it
 * places a pooled model instance and writes the curve parameter to its _Progress shader property.
 * Setup clears the cached curve when an endpoint moves, so the next Update rebuilds it.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class SecondaryTargetSelectorRenderer : MonoBehaviour {

	/// <summary>
	/// Pairs a spawned renderer with its own property block; busy is the GameObject's active flag,
	/// so deactivating a piece returns it to the pool.
	/// </summary>
	protected class Pooled {
		public MeshRenderer			meshRenderer;
		public MaterialPropertyBlock	materialPropertyBlock;

		public bool	busy {
			get { return meshRenderer.gameObject.activeSelf; }
			set { meshRenderer.gameObject.SetActive(value); }
		}

		public void	Destroy() {
			if ( null != meshRenderer ) {
				UnityEngine.Object.Destroy(meshRenderer.gameObject);
			}
			materialPropertyBlock = null;
		}
	}

	/// <summary>
	/// Tangent vectors hold x along the origin-to-target direction and y sideways, both as
	/// fractions of the on-screen distance, and z as a share of depth (see SetupCurve).
	/// </summary>
	[System.Serializable]
	protected class CurveSettings {
		[SerializeField]
		[Range(-180, 180)]
		protected float	m_originAngle;
		[SerializeField]
		[Range(-180, 180)]
		protected float	m_targetAngle;
		[SerializeField]
		protected float	m_depth;
		[SerializeField]
		protected Vector3	m_startTangent = new Vector3(0.25f, 1.0f, 0.25f);
		[SerializeField]
		protected Vector3	m_endTangent = new Vector3(0.75f, 1.0f, 0.75f);

		public Vector3	startTangent {
			get { return m_startTangent; }
		}

		public Vector3	endTangent {
			get { return m_endTangent; }
		}

		public float	originAngle {
			get { return m_originAngle; }
		}

		public float	targetAngle {
			get { return m_targetAngle; }
		}

		public float	depth {
			get { return m_depth; }
		}

		/// <summary>
		/// Rolls a piece about its tangent: a interpolates linearly from originAngle to
		/// targetAngle, e.g. -30 and 30 at t 0.5 give 0. The up vector is perpendicular to both
		/// tangent and forward and is rotated by a about the world X axis.
		/// </summary>
		public Quaternion	GetRotation(float t, Vector3 tangent, Vector3 forward) {
			float	a = m_originAngle + t * (m_targetAngle - m_originAngle);
			Vector3	x = Vector3.Cross(tangent, forward);
			Vector3	y = Quaternion.Euler(a, 0.0f, 0.0f) * x;
			return Quaternion.LookRotation(tangent, y);
		}
	}
	
	protected class BezierCurve {
		protected Vector3	m_origin;
		protected Vector3	m_target;
		protected Vector3	m_startTangent;
		protected Vector3	m_endTangent;
		protected float	m_length;
		protected Vector3	m_t1;
		protected Vector3	m_t2;
		protected Vector3	m_t3;
		protected Vector2[]	m_lut;

		public BezierCurve(Vector3 o, Vector3 t, Vector3 st, Vector3 et) {
			Setup(o, t, st, et);
		}

		public Vector3	origin {
			get { return m_origin; }
		}
		public Vector3	target {
			get { return m_target; }
		}
		public Vector3	startTangent {
			get { return m_startTangent; }
		}
		public Vector3	endTangent {
			get { return m_endTangent; }
		}
		public float	length {
			get { return m_length; }
		}

		public void	Setup(Vector3 o, Vector3 t, Vector3 st, Vector3 et) {
			m_origin = o;
			m_target = t;
			m_startTangent = st;
			m_endTangent = et;
			// m_t1, m_t2 and m_t3 are the derivative's coefficients, B'(t) = m_t1·t² + m_t2·t +
			// m_t3, which GetTangent evaluates.
			m_t1 = -3.0f * m_origin + 9.0f * m_startTangent - 9.0f * m_endTangent + 3.0f * m_target;
			m_t2 = 6.0f * m_origin - 12.0f * m_startTangent + 6.0f * m_endTangent;
			m_t3 = -3.0f * m_origin + 3.0f * m_startTangent;
			// Setup resets the length but not m_lut, so ComputeLength must follow before Advance
			// is used, as SetupCurve does.
			m_length = 0.0f;
		}

		/// <summary>
		/// Samples precision+1 evenly spaced parameters; each entry stores x as the cumulative
		/// chord length and y as the segment ending there. E.g. precision 10 gives m_lut[3] =
		/// (length from 0 to 0.3, length from 0.2 to 0.3).
		/// </summary>
		public void	ComputeLength(int precision = 100) {
			m_lut = new Vector2[precision + 1];

			float	t, l;
			float	total = 0.0f;
			float	step = 1.0f / precision;
			
			m_lut[0] = Vector2.zero;

			Vector3	prev = m_origin;
			for ( int i = 1; i <= precision; ++i ) {
				t = i * step;
				Vector3	p = GetPoint(t);
				l = (p - prev).magnitude;
				total += l;
				// Set changes the array element in place, because an array element of a struct
				// type is a variable rather than a copy.
				m_lut[i].Set(total, l);
				prev = p;
			}

			m_length = total;
		}

		public Vector3	GetPoint(float t) {
			float l = (1.0f - t);
			return	m_origin * (l * l * l) +
				m_startTangent * (3.0f * l * l * t) +
				m_endTangent * (3.0f * l * t * t) +
				m_target * (t * t * t);
		}

		public Vector3	GetTangent(float t) {
			// Normalized, so a near-zero derivative, such as an end control point coinciding with
			// its endpoint, gives a zero vector.
			return (m_t1 * t * t + m_t2 * t + m_t3).normalized;
		}

		/// <summary>
		/// Converts parameter t to a distance, moves d world units along the table and converts
		/// back, interpolating linearly inside segments. E.g. ten segments of 0.1 each: Advance(0,
		/// 0.25) overshoots at index 3 (0.3), overdist 0.05 and overt 0.5, so it returns 0.3 - 0.05
		/// = 0.25.
		/// </summary>
		public float	Advance(float t, float d) {
			if ( 0.0f == d )
				return t;
			float	step = 1.0f / (m_lut.Length - 1);
			int		index = (int)(t / step);
			float	base_d = index * step;
			float	current_d;

			// A t exactly on a sample uses the table value; otherwise the fraction of the next
			// segment's length is added.
			if ( t == base_d )
				current_d = m_lut[index].x;
			else
				current_d = m_lut[index].x + m_lut[index + 1].y * (t - base_d) / step;

			float	delta = 0.0f;
			while ( ++index < m_lut.Length ) {
				delta = m_lut[index].x - current_d;
				if ( delta > d ) {
					base_d = index * step;
					float	overdist = delta - d;
					float	overt = overdist / m_lut[index].y;
					base_d -= overt * step;
					return base_d;
				} else if ( delta == d ) {
					base_d = index * step;
					return base_d;
				}
			}
			// The distance runs past the curve's end, so the parameter is clamped to 1, which ends
			// Update's loop.
			return 1.0f;
		}
	}

	/// <summary>
	/// Spawned pieces and the arrow are hidden from the hierarchy and never saved, so running in
	/// edit mode writes no extra objects into the scene.
	/// </summary>
	protected const HideFlags	InstancedHideFlags = HideFlags.HideAndDontSave;

	/// <summary>
	/// m_spacing is the arc-length gap between pieces in world units and also the wrap length of
	/// m_start; its range keeps it above zero.
	/// </summary>
	[SerializeField]
	[Range(0.1f, 1.0f)]
	protected float	m_spacing = 0.6f;
	/// <summary>
	/// Number of table segments used by ComputeLength and Advance.
	/// </summary>
	[SerializeField]
	[Range(1, 100)]
	protected int	m_computingPrecision = 10;
	[SerializeField]
	protected float			m_speed = 1.0f;
	[SerializeField]
	protected Transform m_origin;
	[SerializeField]
	protected Transform	m_target;
	[SerializeField]
	[Header("Settings")]
	protected CurveSettings	m_leftSettings;
	[SerializeField]
	protected CurveSettings	m_rightSettings;
	[SerializeField]
	protected float	m_zPosition = -40.0f;
	[SerializeField]
	protected GameObject	m_cubeModel;
	[SerializeField]
	protected GameObject	m_arrowModel;
	[SerializeField]
	protected float	m_arrowLength = 0.5f;
	[SerializeField]
	[Header("Debug")]
	protected Color		m_color = Color.red;

	protected BezierCurve	m_curve;
	protected CurveSettings	m_settings;
	protected List<Pooled>	m_pool = new List<Pooled>();
	protected GameObject	m_arrow;
	/// <summary>
	/// Scroll offset of the first piece along the curve, kept in the range [0, m_spacing).
	/// </summary>
	protected float			m_start;

	public void	Setup(Vector3 start, Vector3 end) {
		// Only a moved endpoint clears the curve; Unity's Vector3 inequality is approximate, so
		// very small moves keep the cached curve.
		if ( m_origin.position != start || m_target.position != end ) {
			m_origin.position = start;
			m_target.position = end;
			m_curve = null;
		}
	}

	protected void	Update() {
		int	progressID = Shader.PropertyToID("_Progress");

		// The arrow is created once, on first Update, with _Progress 1, the value at the curve's
		// end.
		if ( null == m_arrow ) {
			m_arrow = Instantiate(m_arrowModel, transform, false) as GameObject;
			m_arrow.hideFlags = SecondaryTargetSelectorRenderer.InstancedHideFlags;
			MeshRenderer	renderer = m_arrow.GetComponent<MeshRenderer>();
			MaterialPropertyBlock	block = new MaterialPropertyBlock();
			renderer.GetPropertyBlock(block);
			block.SetFloat(progressID, 1.0f);
			renderer.SetPropertyBlock(block);
		}

		// force is always false here, so the curve and arrow are rebuilt only when m_curve is
		// null.
		bool	force = false;
		Vector3	viewDir = Camera.main.transform.forward;
		if ( null == m_curve || force ) {
			SetupCurve();
			// Both branches deactivate every pooled piece, freeing all of them before this frame's
			// pieces are taken again.
			for ( int i = 0, max = m_pool.Count; i < max; ++i )
				m_pool[i].meshRenderer.gameObject.SetActive(false);
			// The arrow is placed only on a rebuild, at the shortened end and facing along the end
			// tangent, so a camera turn alone does not reorient it.
			Vector3	tangent = m_curve.GetTangent(1.0f);
			Quaternion	rotation = m_settings.GetRotation(1.0f, tangent, viewDir);
			m_arrow.transform.position = m_curve.target;
			m_arrow.transform.rotation = rotation;
		} else {
			for ( int i = 0, max = m_pool.Count; i < max; ++i )
				m_pool[i].meshRenderer.gameObject.SetActive(false);
		}

		// E.g. spacing 0.6, m_start 0.55 and 0.1 of movement give 0.65, which wraps to 0.05; the
		// while loop also handles jumps of several spacings.
		m_start += Time.deltaTime * m_speed;
		while ( m_start >= m_spacing )
			m_start -= m_spacing;
		// Pieces sit at arc lengths m_start, m_start + m_spacing and so on, while the parameter
		// stays below 1.
		for ( float d = m_curve.Advance(0.0f, m_start); d < 1.0f; ) {
			Vector3	pos = m_curve.GetPoint(d);
			Vector3	tangent = m_curve.GetTangent(d);
			Quaternion	rotation = m_settings.GetRotation(d, tangent, viewDir);

			Pooled	instance = GetPooledObject();
			MeshRenderer	renderer = instance.meshRenderer;
			MaterialPropertyBlock	block = instance.materialPropertyBlock;
			float	t = d;
			renderer.GetPropertyBlock(block);
			// _Progress receives the curve parameter, not the arc length, running from 0 at the
			// origin toward 1 at the arrow.
			block.SetFloat(progressID, t);
			renderer.SetPropertyBlock(block);

			Transform	xform = renderer.transform;
			xform.position = pos;
			xform.rotation = rotation;
			d = m_curve.Advance(d, m_spacing);
		}
	}

	protected void	OnEnable() {
		// Only the renderers' enabled flag is toggled, leaving the active state alone, since that
		// state marks pool use.
		for ( int i = 0, max = m_pool.Count; i < max; ++i ) {
			m_pool[i].meshRenderer.enabled = true;
		}
		if ( null != m_arrow ) {
			m_arrow.SetActive(true);
		}
	}

	protected void	OnDisable() {
		for ( int i = 0, max = m_pool.Count; i < max; ++i ) {
			m_pool[i].meshRenderer.enabled = false;
		}
		if ( null != m_arrow ) {
			m_arrow.SetActive(false);
		}
	}

	protected void	OnDestroy() {
		for ( int i = 0, max = m_pool.Count; i < max; ++i )
			m_pool[i].Destroy();
	}

	/// <summary>
	/// First-fit scan; the pool grows when every piece is active and never shrinks.
	/// </summary>
	protected Pooled	GetPooledObject() {
		for ( int i = 0, max = m_pool.Count; i < max; ++i ) {
			Pooled	item = m_pool[i];
			if ( item.busy == false ) {
				item.busy = true;
				return item;
			}
		}

		// Pool exhausted, create new pooled object
		GameObject	instance = Instantiate(m_cubeModel, transform, false) as GameObject;
		// Activated at once so busy reads true until the next Update deactivates it.
		instance.SetActive(true);
		instance.hideFlags = SecondaryTargetSelectorRenderer.InstancedHideFlags;
		MeshRenderer	renderer = instance.GetComponent<MeshRenderer>();
		MaterialPropertyBlock	block = new MaterialPropertyBlock();
		Pooled	result = new Pooled();
		result.meshRenderer = renderer;
		result.materialPropertyBlock = block;
		m_pool.Add(result);

		// Return it
		return	result;
	}

	protected void	SetupCurve() {
		Camera	cam = Camera.main;
		Vector3	o = m_origin.position;
		Vector3	t = m_target.position;
		// Both endpoints are moved to the same z before any projection.
		o.z = m_zPosition;
		t.z = m_zPosition;

		// Viewport space makes tangent fractions scale with on-screen distance: at dist 0.5,
		// startTangent x 0.25 puts the first control point 0.125 along dir.
		Vector2	o2 = cam.WorldToViewportPoint(o);
		Vector2	t2 = cam.WorldToViewportPoint(t);
		Vector2	dir = t2 - o2;
		float	dist = dir.magnitude;
		dir.Normalize();
		Vector2	aspect = new Vector2(1.0f / cam.aspect, cam.aspect);
		// dirAngle is the cosine between dir and screen up; orth is dir turned clockwise and
		// scaled by 1 - cos², so a vertical arc gets no sideways bulge, a horizontal one the full
		// amount, and one at 45° half.
		float	dirAngle = Vector2.Dot(dir, Vector2.up);
		Vector2	orth = new Vector2(dir.y, -dir.x);
		orth *= 1.0f - dirAngle * dirAngle;

		// Origins on the left half of the viewport use the left settings.
		m_settings = (o2.x < 0.5f) ? m_leftSettings : m_rightSettings;
		Vector2	tangentScaleL = m_settings.startTangent;
		Vector2	tangentScaleR = m_settings.endTangent;
		tangentScaleL.Scale(aspect);
		tangentScaleR.Scale(aspect);
		tangentScaleL.Normalize();
		tangentScaleR.Normalize();

		Vector3	st = o2 + dist * (dir * m_settings.startTangent.x + orth * m_settings.startTangent.y);
		Vector3	et = o2 + dist * (dir * m_settings.endTangent.x + orth * m_settings.endTangent.y);
		Vector3	stw = Camera.main.ViewportToWorldPoint(st);
		Vector3	etw = Camera.main.ViewportToWorldPoint(et);
		Vector3	viewDir = cam.transform.forward;
		Vector3	depthOffset = viewDir * m_settings.depth;

		// Control points and target are brought onto the plane through o facing the camera, then
		// pushed along the view by depth, scaled by each tangent's z and by 1 for the target.
		stw = o + Vector3.ProjectOnPlane(stw - o, viewDir) + depthOffset * m_settings.startTangent.z;
		etw = o + Vector3.ProjectOnPlane(etw - o, viewDir) + depthOffset * m_settings.endTangent.z;
		t = o + Vector3.ProjectOnPlane(t - o, viewDir) + depthOffset;

		// The end moves back m_arrowLength toward the end control point, leaving room for the
		// arrow at the curve's end.
		Vector3	arrowOffset = ((t - etw).normalized) * m_arrowLength;
		t -= arrowOffset;

		// After the first build the same curve object is reused, and its table is recomputed each
		// time.
		if ( null == m_curve )
			m_curve = new BezierCurve(o, t, stw, etw);
		else
			m_curve.Setup(o, t, stw, etw);
		m_curve.ComputeLength(m_computingPrecision);
	}
}
