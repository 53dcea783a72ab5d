using System.Collections;
using Pelnerix.Framework.i18n;

/// <summary>
/// Reward tile for fragments (the crafting currency).
/// </summary>
public class FragmentRewardUI : AbstractRewardUI
{
	public IEnumerator setInfo(int quantity)
	{
		m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_FRAGMENT_TEXT_SHORT, quantity);
		m_longText = GameSingleton.GetText(i18nTextKey.REWARD_FRAGMENT_TEXT, quantity);
		m_text.text = m_shortText;
		yield break;
	}
}
