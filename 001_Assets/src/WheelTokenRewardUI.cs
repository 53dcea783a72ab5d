/*
 * Fills the inherited short and long reward texts with localized wheel-token messages for the
 * quantity and shows the short one.
 */
using System.Collections;
using Pelnerix.Framework.i18n;

public class WheelTokenRewardUI : AbstractRewardUI
{
    public IEnumerator setInfo(int quantity, bool shortText = false)
    {
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_WHEEL_TOKEN_TEXT_SHORT, quantity);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_WHEEL_TOKEN_TEXT, quantity);
        m_text.text = m_shortText;
        yield break;
    }
}
