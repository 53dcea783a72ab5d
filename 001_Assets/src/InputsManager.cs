using UnityEngine;

/// <summary>
/// One pointer on the screen (the mouse, or a finger): whether it is down, whether it went down
/// this frame, and where it is.
/// </summary>
public class InputScreen
{
	public bool IsDown { get; private set; }

	public bool OnDown { get; private set; }

	public Vector2 Position { get; private set; }

	public void Set(bool isDown, Vector2 position)
	{
		OnDown = isDown && !IsDown;
		IsDown = isDown;
		if (isDown)
		{
			Position = position;
		}
	}
}

/// <summary>
/// The two screen pointers the board camera follows: the mouse or first finger, and a second
/// finger. Read once a frame.
/// </summary>
public class InputsManager : MonoBehaviour
{
	private static InputsManager s_instance;

	private readonly InputScreen m_inputScreen0 = new InputScreen();
	private readonly InputScreen m_inputScreen1 = new InputScreen();

	public static InputsManager Instance
	{
		get
		{
			if (null == s_instance)
			{
				s_instance = new GameObject("InputsManager").AddComponent<InputsManager>();
			}
			return s_instance;
		}
	}

	public InputScreen InputScreen0
	{
		get { return m_inputScreen0; }
	}

	public InputScreen InputScreen1
	{
		get { return m_inputScreen1; }
	}

	private void Awake()
	{
		s_instance = this;
	}

	private void Update()
	{
		if (Input.touchCount > 0)
		{
			m_inputScreen0.Set(true, Input.GetTouch(0).position);
			if (Input.touchCount > 1)
			{
				m_inputScreen1.Set(true, Input.GetTouch(1).position);
			}
			else
			{
				m_inputScreen1.Set(false, m_inputScreen1.Position);
			}
		}
		else
		{
			m_inputScreen0.Set(Input.GetMouseButton(0), Input.mousePosition);
			m_inputScreen1.Set(false, m_inputScreen1.Position);
		}
	}
}

/// <summary>
/// The game's cursor, hidden while the board camera is dragged.
/// </summary>
public class CursorManager : MonoBehaviour
{
	private static CursorManager s_instance;

	public static bool HasInstance
	{
		get { return null != s_instance; }
	}

	public static CursorManager Instance
	{
		get { return s_instance; }
	}

	private void Awake()
	{
		s_instance = this;
	}

	private void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	public void Enable()
	{
		Cursor.visible = true;
	}

	public void Disable()
	{
		Cursor.visible = false;
	}
}
