using System.Collections.Generic;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;

/// <summary>
/// The leaderboard panel of the main menu: a season tab and a lifetime tab, each with its ladder
/// and the player's own row. Opening it or switching tab asks the server for that leaderboard.
/// </summary>
public class LadderUI : AnimatedMenu
{
	[SerializeField] private Toggle m_seasonTab = null;
	[SerializeField] private Toggle m_lifetimeTab = null;
	[SerializeField] private Ladder m_ladder = null;
	[SerializeField] private LadderPlayer m_personalEntry = null;
	[SerializeField] private Text m_messageText = null;

	private LeaderboardTypes m_currentType = LeaderboardTypes.Season;

	protected override void Awake()
	{
		base.Awake();
		m_seasonTab.onValueChanged.AddListener(on => { if (on) SelectTab(LeaderboardTypes.Season); });
		m_lifetimeTab.onValueChanged.AddListener(on => { if (on) SelectTab(LeaderboardTypes.Lifetime); });
	}

	public override void Open()
	{
		base.Open();
		SelectTab(m_currentType);
	}

	private void SelectTab(LeaderboardTypes type)
	{
		m_currentType = type;
		m_ladder.setInfos(new List<LeaderboardEntryData>());
		m_personalEntry.gameObject.SetActive(false);
		m_messageText.text = string.Empty;
		OmgMain.PlayerProfile.LeaderboardsManager.RequestLeaderboardEntries(type);
	}

	public void setLadder(LeaderboardTypes type, IList<LeaderboardEntryData> entries)
	{
		if (type != m_currentType)
		{
			return;
		}
		m_ladder.setInfos(entries);
		m_messageText.text = entries.Count == 0 ? GameSingleton.GetText(i18nTextKey.LADDER_NO_PLAYER) : string.Empty;
	}

	/// <summary>
	/// A null entry means the player is not on this leaderboard: the row is hidden and the reason
	/// (level or fights missing) shown instead.
	/// </summary>
	public void setPersonnalLadder(LeaderboardTypes type, LeaderboardEntryData entry)
	{
		if (type != m_currentType)
		{
			return;
		}
		if (entry == null)
		{
			m_personalEntry.gameObject.SetActive(false);
			var leaderboards = OmgMain.PlayerProfile.LeaderboardsManager;
			m_messageText.text = type == LeaderboardTypes.Season
				? GameSingleton.GetText(i18nTextKey.LADDER_LEVEL_TO_LOW, leaderboards.MinimumLevel)
				: GameSingleton.GetText(i18nTextKey.LADDER_NOT_ENOUGHT_FIGHT, leaderboards.MinimumMatchInLifetime);
			return;
		}
		m_personalEntry.setInfos(entry);
	}
}
