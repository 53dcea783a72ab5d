/*
 * Shows a card-back reward: setInfo sets the back's sprite from the deck configuration, stores
 * short and long texts and shows the short one, completing as a coroutine on its first step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CardBackRewardUI: AbstractRewardUI
{
	[SerializeField] protected Image m_cardBackImage;

	public IEnumerator setInfo(com.pelnerix.omg.data.CardBackId backId, bool shortText = false)
	{
		CardBackAsset cardbackAsset = OmgMain.DeckConfiguration.GetCardBack(backId);

		m_cardBackImage.sprite = cardbackAsset.BackSprite;
        m_shortText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_CARD_BACK_TEXT_SHORT);
        m_longText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_CARD_BACK_TEXT);

        m_text.text = m_shortText;

        yield break;
	}
}
