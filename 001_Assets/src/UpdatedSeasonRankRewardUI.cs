/*
 * Shows a season rank reward. setInfo picks one of five chest sprites by level, stores whether the
 * season has ended, and sets the season-update or end-of-season text. The explosion effect is
 * hidden on Awake, and Explosion plays it only for end-of-season rewards.
 */
using JetBrains.Annotations;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpdatedSeasonRankRewardUI : AbstractRewardUI
{
	[SerializeField]
	private Sprite m_chest1;

	[SerializeField]
	private Sprite m_chest2;

	[SerializeField]
	private Sprite m_chest3;

	[SerializeField]
	private Sprite m_chest4;

	[SerializeField]
	private Sprite m_chest5;

	[SerializeField]
	private Image m_image;

	[SerializeField]
	private ParticleSystem m_explosionFX;

	private bool m_endOfSeason;

	[UsedImplicitly]
	private void Awake()
	{
		if ((bool)m_explosionFX)
		{
			m_explosionFX.gameObject.SetActive(value: false);
		}
	}

	[UsedImplicitly]
	public void Explosion()
	{
		if (m_endOfSeason && (bool)m_explosionFX)
		{
			m_explosionFX.gameObject.SetActive(value: true);
			m_explosionFX.Play();
		}
	}

	public IEnumerator setInfo(int level, bool endOfSeason)
	{
		m_endOfSeason = endOfSeason;
		// Thresholds step by five: levels up to 10 get chest1, 11–15 chest2, 16–20 chest3, 21–25
		// chest4, and 26 or more chest5.
		if (level >= 26)
		{
			m_image.sprite = m_chest5;
		}
		else if (level >= 21)
		{
			m_image.sprite = m_chest4;
		}
		else if (level >= 16)
		{
			m_image.sprite = m_chest3;
		}
		else if (level >= 11)
		{
			m_image.sprite = m_chest2;
		}
		else
		{
			m_image.sprite = m_chest1;
		}
		// Both texts take the level as their argument; only the key depends on endOfSeason.
		m_longText = ((!endOfSeason) ? GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_UPDATED_SEASON_REWARD_TEXT, level) : GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_END_OF_SEASON_REWARD_TEXT, level));
		m_text.text = m_longText;
		yield break;
	}

	[UsedImplicitly]
	public void OnClose()
	{
	}
}
