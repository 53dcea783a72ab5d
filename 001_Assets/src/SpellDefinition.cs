using UnityEngine;

/// <summary>
/// A spell's look when played: which spell animation its god plays, and whether the other gods
/// play their default spell animation.
/// </summary>
public class SpellDefinition : CardModelDefinition
{
	[SerializeField]
	private int m_godAnimationIndex;

	[SerializeField]
	private bool m_otherGodsPlayDefaultAnimation = true;

	public int GodAnimationIndex
	{
		get { return m_godAnimationIndex; }
	}

	public bool OtherGodsPlayDefaultAnimation
	{
		get { return m_otherGodsPlayDefaultAnimation; }
	}
}
