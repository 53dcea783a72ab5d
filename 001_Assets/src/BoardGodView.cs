using UnityEngine;

/// <summary>
/// The place of a god on the board: holds the god's avatar and lights it when targeted.
/// </summary>
public class BoardGodView : MonoBehaviour
{
	protected GodView m_godView;

	/// <summary>
	/// Puts a copy of the avatar on this place and returns it.
	/// </summary>
	public GodView Initialize(GodView avatar, bool isMine)
	{
		m_godView = Instantiate(avatar);
		m_godView.Initialize(transform, isMine);
		return m_godView;
	}

	public void SetTargetHighlight(Color color, bool target)
	{
		if (null != m_godView)
		{
			m_godView.SetTargetHighlight(color, target);
		}
	}
}
