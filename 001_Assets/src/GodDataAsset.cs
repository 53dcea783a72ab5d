using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Game data of one god, one asset per god in the "data/gods" bundle.
/// </summary>
public class GodDataAsset : ScriptableObject
{
	[SerializeField]
	private God m_god;

	/// <summary>
	/// Picks the grammatical gender of the texts that name the god.
	/// </summary>
	[SerializeField]
	private bool m_isMan;

	public God God
	{
		get { return m_god; }
	}

	public bool isMan
	{
		get { return m_isMan; }
	}
}
