using UnityEngine;

/// <summary>
/// The rank pictures, one per rank level, and the text shown for a rank.
/// </summary>
[CreateAssetMenu(fileName = "RankPictos", menuName = "Pelnerix/OMG/Rank Pictos")]
public class RankPictos : ScriptableObject
{
	[SerializeField]
	private Sprite[] m_sprites = new Sprite[0];

	/// <summary>
	/// A player ranked on the leaderboard (ranking above 0) shows the ranking; the others their
	/// rank level.
	/// </summary>
	public static string getRank(int rank, long ranking)
	{
		return ranking > 0 ? "#" + ranking : rank.ToString();
	}

	/// <summary>
	/// Levels beyond the last picture use the last one; null when there is none.
	/// </summary>
	public Sprite getSprite(int rank)
	{
		if (m_sprites == null || m_sprites.Length == 0)
		{
			return null;
		}
		return m_sprites[Mathf.Clamp(rank, 0, m_sprites.Length - 1)];
	}
}
