using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.Quests;
using Assets.Code.Game.UI.Reward;
using com.pelnerix.omg.data;
using UnityEngine;

public partial class RewardUI
{
	/// <summary>
	/// Builds the pages of rewards for the gains: one tile per kind of gain, at most
	/// maxDisplayRewards per page; the rank gain (shown only after a match, when endFight is given)
	/// and the evolutive cards each get pages of their own. A quest, when given, is shown above
	/// the rewards. With closeBetweenList the screen closes and reopens between pages.
	/// </summary>
	public IEnumerator setInfo(EndOfGameGains gains, EndFight? endFight = null, PlayerQuest quest = null, int maxDisplayRewards = MAX_DISPLAYED_REWARDS, bool closeBetweenList = false)
	{
		ClearRewards();
		m_maxDisplayRewards = maxDisplayRewards;
		m_closeBetweenList = closeBetweenList;

		bool hasQuest = quest != null;
		m_challenge.gameObject.SetActive(hasQuest);
		if (hasQuest)
		{
			m_challenge.setInfo(quest, false);
		}
		Transform layoutPosition = hasQuest ? m_rewardDummyQuestPosition : m_rewardDummyBasePosition;
		m_rewardLayout.localPosition = layoutPosition.localPosition;

		if (gains.HasRank && endFight.HasValue)
		{
			if (gains.NewRank.Ranking > 0)
			{
				AddRewardUI(VeteranLevelRewardUI, newList: true).setInfo(m_rain, m_background, gains, endFight.Value, true);
			}
			else
			{
				AddRewardUI(LevelRewardUI, newList: true).setInfo(m_rain, m_background, gains, endFight.Value, true);
			}
		}
		if (gains.HasEndOfSeasonLevel)
		{
			yield return AddRewardUI(UpdatedSeasonRewardUI).setInfo(gains.EndOfSeasonLevel, true);
		}
		if (gains.HasDailyWins)
		{
			EndOfGameGains.DailyWinsInfo dailyWins = gains.DailyWins;
			yield return AddRewardUI(VictoryKamaRewardUI).setInfo(dailyWins.Kamas, dailyWins.WinCount, dailyWins.WinCountMax);
		}
		else if (gains.HasKama)
		{
			yield return AddRewardUI(KamaRewardUI).setInfo(gains.Kamas);
		}
		if (gains.HasWheelToken)
		{
			yield return AddRewardUI(WheelTokenRewardUI).setInfo(gains.WheelToken);
		}
		if (gains.HasFragment)
		{
			yield return AddRewardUI(FragmentRewardUI).setInfo(gains.Fragments);
		}
		foreach (KeyValuePair<TradingCardId, int> card in gains.Cards)
		{
			yield return AddRewardUI(CardRewardUI).setInfo(card.Key, card.Value);
		}
		foreach (CardBackId cardBack in gains.CardBacks)
		{
			yield return AddRewardUI(CardBackRewardUI).setInfo(cardBack);
		}
		foreach (CustomisationId customisation in gains.Customisations)
		{
			yield return AddRewardUI(CustomisationRewardUI).setInfo(customisation);
		}
		foreach (KeyValuePair<BoosterId, int> booster in gains.Boosters)
		{
			yield return AddRewardUI(BoosterRewardUI).setInfo(booster.Key, booster.Value);
		}
		foreach (God god in gains.GodsUnlocked)
		{
			yield return AddRewardUI(GodUnlockRewardUI).setInfo(god);
		}
		foreach (Deck deck in gains.DecksUnlocked)
		{
			yield return AddRewardUI(DeckUnlockRewardUI).setInfo(deck);
		}
		if (gains.HasEvolutiveCardReward)
		{
			yield return AddEvolutiveCardRewards(gains);
		}
	}

	private IEnumerator AddEvolutiveCardRewards(EndOfGameGains gains)
	{
		EvolutiveCardsModifications modifications = gains.EvolutiveCards;
		// In offering-only mode the xp gains are not shown, only what the level-ups unlock.
		if (!gains.OnlyUseForOfferings)
		{
			if (modifications.Count == 1)
			{
				yield return AddRewardUI(SingleEvolutiveCardRewardUI, newList: true).SetEvolutiveCard(modifications);
			}
			else
			{
				yield return AddRewardUI(MultipleEvolutiveCardRewardUI, newList: true).SetEvolutiveCard(modifications);
			}
		}
		foreach (EvolutiveCardReward<TradingCardId> card in modifications.UnlockedTradingCardIds)
		{
			yield return AddRewardUI(EvolutiveCardCardRewardUI, newList: true).setInfo(card.Data, card.EvolutiveCard, card.Level);
		}
		foreach (EvolutiveCardReward<Offering> offering in modifications.UnlockedOfferings)
		{
			yield return AddRewardUI(OfferingRewardUI, newList: true).setInfo(offering.Data, offering.EvolutiveCard, offering.Level);
		}
	}

	/// <summary>
	/// Removes the tiles of a previous setInfo.
	/// </summary>
	private void ClearRewards()
	{
		foreach (List<AbstractRewardUI> page in m_rewards)
		{
			foreach (AbstractRewardUI reward in page)
			{
				if (reward != null)
				{
					Destroy(reward.gameObject);
				}
			}
		}
		m_rewards.Clear();
		m_currentRewardsListIndex = 0;
	}
}
