using System.Collections;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;

/// <summary>
/// Reward tile for an unlocked customisation (pedestal, trophy, dialog or emote).
/// </summary>
public class CustomisationRewardUI : AbstractRewardUI
{
	public IEnumerator setInfo(CustomisationId customisationId)
	{
		m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CUSTOMISATION_SHORT_TEXT);
		m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CUSTOMISATION_TEXT);
		m_text.text = m_shortText;
		yield break;
	}
}
