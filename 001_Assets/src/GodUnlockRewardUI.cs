using System.Collections;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;

/// <summary>
/// Reward tile for a newly unlocked god, named in both texts.
/// </summary>
public class GodUnlockRewardUI : AbstractRewardUI
{
	public IEnumerator setInfo(God god)
	{
		string godName = i18n.DisplayedText(god).ToUpper();
		m_shortText = godName;
		m_longText = GameSingleton.GetText(i18nTextKey.CHALLENGE_GAIN_GOD, godName);
		m_text.text = m_shortText;
		yield break;
	}
}
