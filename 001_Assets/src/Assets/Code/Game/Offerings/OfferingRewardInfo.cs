using System;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Game.Offerings
{
	/// <summary>
	/// What an offering reward (a treasure, a quest offering or a sheet completion) shows: a text,
	/// a quantity, the cards it gives if any, and its picture.
	/// </summary>
	public class OfferingRewardInfo
	{
		private const string k_rewardBundle = "ui/quests";

		public string Text { get; private set; }

		public int Quantity { get; private set; }

		/// <summary>
		/// Null unless the reward gives cards.
		/// </summary>
		public IEnumerable<TradingCardId> TradingCardIds { get; private set; }

		private BoosterId? m_boosterId;
		private string m_spriteAssetName;

		public static OfferingRewardInfo GetRewardInfo(AbstractRewardItemData reward)
		{
			var info = new OfferingRewardInfo();
			switch (reward)
			{
				case KamaRewardItemData kama:
					// A range shows its middle, as the quest panels do.
					info.Quantity = (kama.MinQuantity + kama.MaxQuantity) / 2;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT, info.Quantity);
					info.m_spriteAssetName = "kama";
					break;
				case FragmentRewardItemData fragment:
					info.Quantity = (fragment.MinQuantity + fragment.MaxQuantity) / 2;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_FRAGMENT_TEXT, info.Quantity);
					info.m_spriteAssetName = "fragment";
					break;
				case WheelTokenRewardItemData token:
					info.Quantity = (token.MinQuantity + token.MaxQuantity) / 2;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_WHEEL_TOKEN_TEXT, info.Quantity);
					info.m_spriteAssetName = "wheel_token";
					break;
				case BoosterRewardItemData booster:
					info.Quantity = booster.Quantity;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_BOOSTER_TEXT, info.Quantity);
					info.m_boosterId = booster.BoosterId;
					break;
				case CardListRewardItemData cards:
					info.Quantity = cards.TradingCardIds.Count;
					info.TradingCardIds = cards.TradingCardIds;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_NEUTRAL, info.Quantity);
					break;
				case CardsRandomInListRewardItemData randomCards:
					info.Quantity = randomCards.Quantity;
					info.TradingCardIds = randomCards.TradingCardIds;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_NEUTRAL, info.Quantity);
					break;
				case CardBacksRewardItemData _:
					info.Quantity = 1;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_CARD_BACK_TEXT);
					info.m_spriteAssetName = "card_back";
					break;
				case CustomisationRewardItemData _:
					info.Quantity = 1;
					info.Text = GameSingleton.GetText(i18nTextKey.REWARD_CUSTOMISATION_TEXT);
					info.m_spriteAssetName = "customisation";
					break;
				default:
					UnityEngine.Debug.LogError("[OfferingRewardInfo] Reward not handled: " + (reward == null ? "null" : reward.GetType().Name));
					info.Quantity = 0;
					info.Text = string.Empty;
					break;
			}
			return info;
		}

		/// <summary>
		/// Calls onLoaded with the reward's picture once it is loaded; nothing for a reward without
		/// one (cards are shown as card views).
		/// </summary>
		public void LoadSpriteAsync(MonoBehaviour host, Action<Sprite> onLoaded)
		{
			if (m_boosterId.HasValue)
			{
				BoosterAsset booster = GameSingleton.Instance.GetBooster(m_boosterId.Value);
				if (booster != null)
				{
					onLoaded(booster.GetQuestRewardSprite());
				}
				return;
			}
			if (m_spriteAssetName == null)
			{
				return;
			}
			string assetName = "Assets/Art/UI/Quests/reward_" + m_spriteAssetName + ".png";
			AssetBundleUtility.LoadBundle(host, k_rewardBundle, () =>
			{
				onLoaded(AssetBundleManager.LoadAssetImmediate<Sprite>(k_rewardBundle, assetName));
			});
		}
	}
}
