using UnityEngine;

/// <summary>
/// Pushes each layer by its own movement divided by its z-distance to the UI camera, so nearer
/// layers shift more, and shrinks layers that move farther away than they started.
/// </summary>
public class fakeParalaxOnChildren : MonoBehaviour {

	[SerializeField]
	// Layers composing the illustration to be "parallaxed"
	protected GameObject[] m_layers;

	[SerializeField]
	// This numbers influences the move effect. The higher, the faster it will move 
	protected float m_moveFactor = 1f;

	[SerializeField]
	// This numbers influences the scalling effect. The higher, the faster it will scale
	protected float m_scaleFactor = 1f;

	// Camera that will detect the movement
	protected Transform m_camera;

	// The cameras position on the last frame
	protected Vector3 m_previousCameraPos;
	// The layers position on the last frame
	protected Vector3 m_previousPos;

	// Scale of the lyers on the first frame
	protected Vector3[] m_layerTinitialScale;
	// Position of the layers on the first frame
	protected Vector3[] m_layerInitialPosition;
	// Position of the layers on the last frame
	protected Vector3[] m_previousLayerPosition;

	// Distance between the camera and the layer on the first frame
	protected float[] m_initialDistance;
	// Layers center
	protected Vector2[] m_center;

	protected enum Axis{
		x, y, z
	}

	// Use this for initialization
	void Start () {
		// Needs the UI camera to exist before Start; m_previousLayerPosition starts at each layer's
		// position, so the first move measures from where the layer was placed.
		m_camera = GameSingleton.Instance.CameraUI.transform;
		m_previousLayerPosition = new Vector3[m_layers.Length];

		InitialDistance ();
		InitialScale ();
		InitialPosition ();
	}

	// Update is called once per frame
	private void Update () {
		// Scale and move only run on frames where this object or the camera moved, which saves
		// work while both are still.
		if (PositionHasChanged ()) {
			ScaleChildren();
			MoveChildren ();
		}
		m_previousPos = transform.position;
		m_previousCameraPos = m_camera.transform.position;
	}

	// Calculate the move of all layers
	protected void MoveChildren(){
		for(int i = 0; i < m_layers.Length; i++){
			// A layer at the camera's z gives a distance of 0 and a division by zero.
			float layerDistance = Distance(Axis.z, m_layers[i].transform.position, m_camera.transform.position);

			// Example: a layer that moved by (2, 0, 0) at distance 4 gets (0.5, 0, 0), times
			// m_moveFactor, added again.
			Vector3 layerMove =  (m_layers [i].transform.position - m_previousLayerPosition [i]) / layerDistance;
			// Depth is kept, so the z-distance used by the scale pass does not drift.
			layerMove.Set(layerMove.x, layerMove.y, 0);
			m_previousLayerPosition[i] = m_layers[i].transform.position;

			m_layers[i].transform.position += layerMove * m_moveFactor;
		}
	}

	// Calculate the scale of all layerrs
	protected void ScaleChildren(){
		for(int i = 0; i < m_layers.Length; i++){
			float layerDistance = Distance(Axis.z, m_layers[i].transform.position, m_camera.transform.position);
			// Example: initial distance 10, now 12, factor 1 gives (12 - 10) / 12 ≈ 0.17 taken off
			// each scale component; closer than at start gives a negative value and the layer
			// grows.
			float layerScaleFactor = ((layerDistance - m_initialDistance[i]) * m_scaleFactor) / layerDistance;

			m_layers[i].transform.localScale = m_layerTinitialScale[i] - new Vector3(layerScaleFactor, layerScaleFactor, layerScaleFactor);
		}
	}

	// Has this object or the camera moved since last frame?
	protected bool PositionHasChanged(){
		// Exact vector comparison, so any change at all counts as movement.
		bool has_changed = m_previousPos != transform.position || m_previousCameraPos != m_camera.transform.position;
		return has_changed;
	}

	// Calculate the distance alongside an axis
	protected float Distance(Axis axis, Vector3 v1, Vector3 v2){
		float result;

		switch (axis) {
		case Axis.x:
			result = Mathf.Abs (v1.x - v2.x);
			break;
		case Axis.y:
			result = Mathf.Abs (v1.y - v2.y);
			break;
		case Axis.z:
			result = Mathf.Abs (v1.z - v2.z);
			break;
		default:
			// Unreachable with the three defined axes.
			result = 0f;
			break;
		}

		return result;
	}

	// Distance between the camera and the layer on the first frame
	protected void InitialDistance(){
		m_initialDistance = new float[m_layers.Length];
		for(int i = 0; i < m_layers.Length; i++){
			m_initialDistance[i] = Distance(Axis.z, m_camera.transform.position, m_layers[i].transform.position);
		}
	}

	// Scale of the lyers on the first frame
	protected void InitialScale(){
		m_layerTinitialScale = new Vector3[m_layers.Length];
		for(int i = 0; i < m_layers.Length; i++){
			m_layerTinitialScale[i] = m_layers[i].transform.localScale;
		}
	}

	// Position of the layers on the first frame
	protected void InitialPosition(){
		m_layerInitialPosition = new Vector3[m_layers.Length];
		for(int i = 0; i < m_layers.Length; i++){
			m_layerInitialPosition[i] = m_layers[i].transform.position;
			m_previousLayerPosition[i] = m_layers[i].transform.position;
		}
	}
}
