using System.Collections;
using Pelnerix.Framework.i18n;

/// <summary>
/// Reward tile for kamas; the short text is shown first, FullText switches to the long one.
/// </summary>
public class KamaRewardUI : AbstractRewardUI
{
	public IEnumerator setInfo(int quantity)
	{
		m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT_SHORT, quantity);
		m_longText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT, quantity);
		m_text.text = m_shortText;
		yield break;
	}
}
