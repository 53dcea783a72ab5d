/*
 * Fills one leaderboard row from a server entry; it shows the row itself, so a caller only needs
 * to call setInfos. Numbers are formatted with the invariant culture, so they read the same on
 * every device.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;

/// <summary>
/// One row of the leaderboard: rank, nickname, level, victories, defeats and score.
/// </summary>
public class LadderPlayer : MonoBehaviour
{
	[SerializeField] private Text m_rankText = null;
	[SerializeField] private Text m_nicknameText = null;
	[SerializeField] private Rank m_level = null;
	[SerializeField] private Text m_victoriesText = null;
	[SerializeField] private Text m_defeatsText = null;
	[SerializeField] private Text m_scoreText = null;

	public virtual void setInfos(LeaderboardEntryData entry)
	{
		// LadderUI hides the personal row while a leaderboard loads, so the row must be shown
		// again here.
		gameObject.SetActive(true);
		m_rankText.text = entry.Rank.ToString(CultureInfo.InvariantCulture);
		m_nicknameText.text = entry.Nickname;
		// A row may have no level badge; the level is then skipped.
		if (m_level != null)
		{
			m_level.setRank(entry.Level, 0);
		}
		m_victoriesText.text = entry.Victories.ToString(CultureInfo.InvariantCulture);
		m_defeatsText.text = entry.Defeats.ToString(CultureInfo.InvariantCulture);
		m_scoreText.text = entry.Score.ToString(CultureInfo.InvariantCulture);
	}
}
