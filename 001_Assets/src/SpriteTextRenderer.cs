using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A UI text drawn with the font's sprites (card costs and stats).
/// </summary>
public class UISpriteTextRenderer : Text
{
}

/// <summary>
/// A text drawn with sprites in the board's world (flying damage numbers).
/// </summary>
public class SpriteTextRenderer : MonoBehaviour
{
	[SerializeField]
	protected string m_text = string.Empty;

	[SerializeField]
	protected Color m_color = Color.white;

	public string text
	{
		get { return m_text; }
		set { m_text = value ?? string.Empty; }
	}

	public Color color
	{
		get { return m_color; }
		set { m_color = value; }
	}
}

/// <summary>
/// A side of the fight an object belongs to.
/// </summary>
public interface TeamMembership
{
	bool IsMine { get; }

	FightSide FightSide { get; }
}
