using UnityEngine;

/// <summary>
/// Animated menu of the game's UI: while open it counts as an open menu (OmgMain.OpenedMenuCount,
/// which blocks board input) and, when asked with UseBlur, blurs the board behind it.
/// </summary>
public class BaseMenu : AnimatedMenu
{
	[SerializeField]
	[Header("Base menu")]
	protected bool m_blurBoard;

	private bool m_countedOpen;
	private bool m_blurApplied;

	/// <summary>
	/// Blur the board while this menu is open; applied at once when it already is.
	/// </summary>
	public void UseBlur(bool b)
	{
		m_blurBoard = b;
		if (IsOpen)
		{
			ApplyBlur(b);
		}
	}

	public override void Open()
	{
		base.Open();

		if (!m_countedOpen)
		{
			m_countedOpen = true;
			OmgMain.setBaseMenuOpen(true);
		}
		ApplyBlur(m_blurBoard);
	}

	public override void OnCloseAnimationComplete()
	{
		Release();
		base.OnCloseAnimationComplete();
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		Release();
	}

	protected virtual void OnDestroy()
	{
		Release();
	}

	/// <summary>
	/// Gives back the open-menu count and the blur, once per open.
	/// </summary>
	private void Release()
	{
		ApplyBlur(false);
		if (m_countedOpen)
		{
			m_countedOpen = false;
			OmgMain.setBaseMenuOpen(false);
		}
	}

	private void ApplyBlur(bool blur)
	{
		if (blur == m_blurApplied || !GameSingleton.HasInstance)
		{
			return;
		}
		m_blurApplied = blur;
		GameSingleton.Instance.BlurBoard(blur, gameObject);
	}
}
