using System.Collections;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reward tile for a card gained by an evolutive card's level-up: the card itself, titled with the
/// evolutive card and its new level.
/// </summary>
public class EvolutiveCardCardRewardUI : AbstractRewardUI
{
	[SerializeField]
	private Transform m_cardDummy;

	[SerializeField]
	private Text m_titleText;

	public IEnumerator setInfo(TradingCardId cardId, EvolutiveCardAsset evolutiveCard, int level)
	{
		TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(cardId);
		CardView cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, tradingCard));
		cardView.transform.SetParent(m_cardDummy, false);
		cardView.transform.localPosition = Vector3.zero;
		cardView.EnableCollider(false);

		string cardName = i18n.DisplayedName(tradingCard);
		m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_TEXT_SHORT, cardName);
		m_longText = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_TEXT, cardName);
		m_text.text = m_shortText;
		// The title shows the level reached, counted from 1.
		m_titleText.text = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_LEVEL_GAIN_TITLE, i18n.DisplayedName(evolutiveCard).ToUpper(), level + 1);
		yield break;
	}
}
