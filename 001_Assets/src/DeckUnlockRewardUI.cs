using System.Collections;
using Pelnerix.Framework.i18n;

/// <summary>
/// Reward tile for a newly unlocked preset deck.
/// </summary>
public class DeckUnlockRewardUI : AbstractRewardUI
{
	public IEnumerator setInfo(Deck deck)
	{
		m_shortText = deck.Name;
		m_longText = GameSingleton.GetText(i18nTextKey.REWARD_DECK_TEXT, deck.Name);
		m_text.text = m_shortText;
		yield break;
	}
}
