/*
 * Handles touch panning and pinch zooming of an orthographic camera on mobile, then returns the
 * view to centre and full zoom-out after all fingers lift. ManualUpdate reads input and sets
 * targets: two fingers zoom and aim at their midpoint, one finger drags from the last pinch
 * centre, and no fingers let a timer run out so the targets reset to the origin and ZoomMax.
 * LateUpdate eases size and position toward those targets, then clamps the position to a band that
 * narrows to zero at ZoomMax. Initialize must run first, because zooming writes to the UI camera
 * it stores.
 */
using UnityEngine;

public class CameraPlayground
{
	const float ZoomMin = 5f;

	float ZoomMax = 7.68f;

	const float ZoomSpeedMax = 20f;

	/// <summary>
	/// Normal +z with distance -10 describes the plane z = 10; pinch rays are cast onto it so
	/// finger spacing is measured in world units.
	/// </summary>
	Plane m_plane = new Plane(new Vector3(0, 0, 1), -10);


	/// <summary>
	/// Null when no zoom is pending; UpdateZoom clears it once the size reaches the target.
	/// </summary>
	float? m_zoomDestination = null;
	/// <summary>
	/// Finger spacing at the start of a pinch, cleared on release so the next pinch takes a new
	/// baseline.
	/// </summary>
	float? m_fingersDistance = null;
	Vector3 m_destination = Vector3.zero;
	/// <summary>
	/// Target that UpdateTranslation eases toward; only x and y are used.
	/// </summary>
	Vector3 m_newDestination = Vector3.zero;
	/// <summary>
	/// Reset to 0.01 during a pinch and decremented once when fingers lift. Once negative, every
	/// idle frame retargets the origin and ZoomMax.
	/// </summary>
	float m_dontZoomBackTimer = 0f;
	/// <summary>
	/// True while no finger is down, so release handling runs once per release and the zoom return
	/// runs faster.
	/// </summary>
	bool m_comeBack = false;

	Camera m_camera = null;
	Camera m_cameraUI = null;

	// Dragging datas
	Vector2? m_lastInputPositions;
	Vector2 m_lastCenter;

	public void ForceZoom(float zoom)
	{
		m_camera.orthographicSize = zoom;
		m_zoomDestination = zoom;
	}

	public void SetDestination( Vector3 position )
	{
		m_destination = position;
	}

	public void SetPosition( Vector3 position )
	{
		m_destination = position;
		m_camera.transform.position = m_destination;
	}

	public void SetZoomDestination( float zoom )
	{
		m_zoomDestination = zoom;
	}

	internal void Initialize(Camera camera, Camera cameraUI)
	{
		m_camera = camera;
		m_cameraUI = cameraUI;

        // The mobile UI lowers the zoom-out limit, which also moves the recentre zoom and the
        // point where the clamp band reaches zero.
        if (PlayerPreferences.UseMobileUI)
        {
            ZoomMax = 6.9f;
        }
      
	}

	public void ManualUpdate()
	{
		if (!Application.isMobilePlatform)
		{
			return;
		}

		// Falls back to the main camera and skips input for that frame.
		if (m_camera == null)
		{
			m_camera = Camera.main;
			return;
		}

		UpdateCameraInput();
	}

	private void UpdateCameraInput()
	{
		// Pinch branch, skipped while PlayerHandView.AnyCardInteraction is true.
		if (InputsManager.Instance.InputScreen0.IsDown
		    && InputsManager.Instance.InputScreen1.IsDown
		    && !OmgMain.FrontGameUI.PlayerHandView.AnyCardInteraction)
		{
			m_comeBack = false;
			m_dontZoomBackTimer = 0.01f;

			CheckZoomInput();
			Vector2 cameraCenter = (InputsManager.Instance.InputScreen1.Position + InputsManager.Instance.InputScreen0.Position) / 2f;
			if (InputsManager.Instance.InputScreen0.OnDown
			    || InputsManager.Instance.InputScreen1.OnDown)
			{
				if (OmgMain.MatchTooltipFactory != null)
				{
					OmgMain.MatchTooltipFactory.ShowTooltips = false;
				}

				if (CursorManager.HasInstance)
				{
					CursorManager.Instance.Disable();
				}

				// On the first frame of a pinch, tooltips and cursor are hidden and the target
				// becomes half the world point under the finger midpoint. That midpoint is kept as
				// the reference for later one-finger drags.
				m_newDestination = m_camera.ScreenToWorldPoint(new Vector3(cameraCenter.x, cameraCenter.y, 0f)) / 2f;
				m_lastCenter = cameraCenter;
			}

			// Clearing the drag anchor makes the next one-finger drag use its starting position as
			// the reference.
			m_lastInputPositions = null;
		}
		else if (InputsManager.Instance.InputScreen0.IsDown)
		{
			if (!m_lastInputPositions.HasValue)
			{
				m_lastInputPositions = InputsManager.Instance.InputScreen0.Position;
			}
			Vector2 savedLastInputPosition = m_lastInputPositions.Value;

			Vector2 savedOldScreenCenter = m_lastCenter;
			Vector2 curInputPosition = InputsManager.Instance.InputScreen0.Position;
			Vector2 inputOffset = curInputPosition - savedLastInputPosition;

			// The offset is measured from where this finger first touched and added to the last
			// pinch centre, so the target follows the total drag, not per-frame motion.
			Vector2 offsetDest = savedOldScreenCenter + inputOffset;

			m_newDestination = m_camera.ScreenToWorldPoint(new Vector3(offsetDest.x, offsetDest.y, 0f)) / 2f;
		}
		else
		{
			if (!m_comeBack)
			{
				if (OmgMain.MatchTooltipFactory != null)
				{
					OmgMain.MatchTooltipFactory.ShowTooltips = true;
				}

				if (CursorManager.HasInstance)
				{
					CursorManager.Instance.Enable();
				}

				m_comeBack = true;
				m_dontZoomBackTimer -= Time.deltaTime;
				m_fingersDistance = null;
			}

			if (m_dontZoomBackTimer < 0f)
			{
				m_newDestination = new Vector3(0f, 0f, 0f);
				m_zoomDestination = ZoomMax;
			}
		}
	}

	private void CheckZoomInput()
	{
		Vector3 horloger1Position = new Vector3(
			                            InputsManager.Instance.InputScreen0.Position.x,
			                            InputsManager.Instance.InputScreen0.Position.y,
			                            0f);

		Ray ray = m_camera.ScreenPointToRay(horloger1Position);
		float rayDistance;
		Vector3 pointonPlane1 = new Vector3();
		// If a ray misses the plane, that point stays at zero.
		if (m_plane.Raycast(ray, out rayDistance))
		{
			pointonPlane1 = ray.GetPoint(rayDistance);
		}

		Vector3 horloger2Position = new Vector3(
			                            InputsManager.Instance.InputScreen1.Position.x,
			                            InputsManager.Instance.InputScreen1.Position.y,
			                            0f);

		ray = m_camera.ScreenPointToRay(horloger2Position);
		Vector3 pointonPlane2 = new Vector3();
		if (m_plane.Raycast(ray, out rayDistance))
		{
			pointonPlane2 = ray.GetPoint(rayDistance);
		}

		float distance = Vector3.Distance(pointonPlane1, pointonPlane2);

		if (m_fingersDistance.HasValue)
		{
			// Changes under 0.025 world units are ignored. Example: baseline 2 and current 1.5
			// give diff 0.5 and zoomSpeed 7.5, so at 60 fps the target is the size plus 0.125,
			// clamped to [ZoomMin, ZoomMax]. Fingers moving together zoom out.
			if (Mathf.Abs(m_fingersDistance.Value - distance) > 0.025f && distance > 0f)
			{
				float diff = m_fingersDistance.Value - distance;
				float zoomSpeed = diff * 15f;
				m_zoomDestination = m_camera.orthographicSize + zoomSpeed * Time.deltaTime;

				if (m_zoomDestination.Value < ZoomMin)
				{
					m_zoomDestination = ZoomMin;
				}

				if (m_zoomDestination.Value > ZoomMax)
				{
					m_zoomDestination = ZoomMax;
				}
			}
		}
		else
		{
			m_fingersDistance = distance;
		}
	}

	public void LateUpdate()
	{
		if (!Application.isMobilePlatform)
		{
			return;
		}

		if (m_camera == null)
		{
			m_camera = Camera.main;
			return;
		}

		UpdateZoom();
		UpdateTranslation();
		ClampCamera();
	}

	private void UpdateZoom()
	{
		if (m_camera == null)
		{
			return;
		}

		if (m_zoomDestination.HasValue)
		{
			float zoomDiff = m_zoomDestination.Value - m_camera.orthographicSize;
			// Speed is 12 times the remaining gap, held between 2 and ZoomSpeedMax, and 1.2 times
			// higher while returning. Example: a gap of 1 gives 12 per second, about 0.2 per frame
			// at 60 fps.
			float speed = Mathf.Abs(zoomDiff) * 12f;
			speed = Mathf.Clamp(speed, 2f, ZoomSpeedMax);

			if (m_comeBack)
			{
				speed *= 1.2f;
			}

			float distanceOfFrame = speed * Time.deltaTime;
			// Snaps when the step would overshoot, then clears the target so zoom stops updating.
			if (Mathf.Abs(distanceOfFrame) > Mathf.Abs(zoomDiff))
			{
				m_camera.orthographicSize = m_zoomDestination.Value;
				m_zoomDestination = null;
			}
			else
			{
				m_camera.orthographicSize += Mathf.Sign(zoomDiff) * distanceOfFrame;
			}

			// The UI camera copies the main camera's size only while a zoom target is active.
			m_cameraUI.orthographicSize = m_camera.orthographicSize;
		}
	}

	private void UpdateTranslation()
	{
		Vector3 localDestTransformWithZ = m_newDestination;
		localDestTransformWithZ.z = 0f;
		Vector3 destination = localDestTransformWithZ - m_camera.transform.position;
		destination.z = 0f;
		if (destination.magnitude > 0f)
		{
			float destMagnitude = destination.magnitude;
			destination /= destMagnitude;
			// Speed is the remaining distance, at least 1, times 16 per second. Example: 2 units
			// away at 60 fps moves about 0.53 units this frame.
			float speed = Mathf.Max(1f, destMagnitude);
			float distanceOfFrame = speed * Time.deltaTime * 16f;

			if (m_comeBack)
			{
				speed *= 10f;
			}

			// Snaps to the target x and y, keeping the camera's own z, when the step would
			// overshoot.
			if (distanceOfFrame > destMagnitude)
			{
				m_camera.transform.position = new Vector3(localDestTransformWithZ.x, 
				                                          localDestTransformWithZ.y, 
				                                          m_camera.transform.position.z);
			}
			else
			{
				m_camera.transform.position += distanceOfFrame * destination;
			}
		}
	}

	private void ClampCamera()
	{
		float ratio = Mathf.InverseLerp(ZoomMin, ZoomMax, m_camera.orthographicSize);
		// The allowed offset on each axis runs from 2.5 at ZoomMin to 0 at ZoomMax. Example: with
		// ZoomMax 7.68, size 6.34 gives ratio 0.5 and a limit of 1.25.
		float max = Mathf.Lerp(2.5f, 0f, ratio);

		if (Mathf.Abs(m_camera.transform.position.y) > max)
		{
			m_camera.transform.SetY(Mathf.Sign(m_camera.transform.position.y) * max);
		}

		if (Mathf.Abs(m_camera.transform.position.x) > max)
		{
			m_camera.transform.SetX(Mathf.Sign(m_camera.transform.position.x) * max);
		}
	}
}
