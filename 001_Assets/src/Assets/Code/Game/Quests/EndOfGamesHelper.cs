/*
 * Turns server reward messages into EndOfGameGains, and expands quest offerings into the rewards
 * they contain. CreateEndOfGameGains copies every field of a Reward into a new gains object.
 * AddOfferingGains looks up each offering through OmgMain.OfferingsManager. For a quest offering,
 * it rebuilds a Reward from the offering's reward item data with ToProto and FillWith, passes it
 * through CreateEndOfGameGains, and merges the result into the caller's gains. Offerings that are
 * missing or not of type Quest are logged and skipped.
 */
using System;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Offerings;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Assets.Code.Game.Quests
{
    public static class EndOfGamesHelper
    {
        public static EndOfGameGains CreateEndOfGameGains(Reward reward)
        {
            var endOfGameGains = new EndOfGameGains();

            endOfGameGains.AddKamas(reward.Kamas);
            endOfGameGains.AddCards(reward.TradingCardIdsList.Select(c => new TradingCardId(c)));
            endOfGameGains.AddBoosters(reward.BoosterUUIDList.Select(id => new BoosterId(id)));
            endOfGameGains.AddCardBacks(reward.CardBackList.Select(id => new CardBackId(id)));
            endOfGameGains.AddCustomisations(reward.CustomisationsList.Select(id => new CustomisationId(id)));
            // Gods arrive as plain ints in the message and are cast straight to the God enum.
            endOfGameGains.AddGodsUnlocked(reward.GodUnlockedList.Select(g => (God) g));
            endOfGameGains.AddFragments(reward.Fragments);
            endOfGameGains.AddWheelToken(reward.WheelTokens);

            return endOfGameGains;
        }

        public static void AddOfferingGains(EndOfGameGains gainRewards, System.Collections.Generic.IEnumerable<OfferingId> OfferingsList)
        {
            // Each offering id is resolved on its own, so one missing offering only logs and the
            // remaining ones are still added.
            OfferingsList.ForEach(offeringId => AddOfferingGains(gainRewards, offeringId));
        }

        private static void AddOfferingGains(EndOfGameGains gainRewards, OfferingId offeringId)
        {
            var offering = OmgMain.OfferingsManager.Get(offeringId);
            if (offering == null)
            {
                UnityEngine.Debug.LogError("offering not found: " + offeringId);
                return;
            }

            switch (offering.Type)
            {
                case OfferingType.Quest:
                    var questData = offering.Asset.Data.Details as QuestOfferingDetailsData;
                    // The quest's reward item data is round-tripped into a protocol Reward so that
                    // it goes through the same conversion as rewards received from the server.
                    var endOfGameGains = CreateEndOfGameGains(questData.Reward.ToProto());
                    gainRewards.Concat(endOfGameGains);
                    break;

                default:
                    UnityEngine.Debug.LogError("Offering not handle " + offering.Type + " " + offeringId);
                    break;
            }
        }

        /// <summary>
        /// Builds a Reward holding only the single item that FillWith writes.
        /// </summary>
        private static Reward ToProto(this AbstractRewardItemData reward)
        {
            var rewardsBuilder = Reward.CreateBuilder();
            rewardsBuilder.FillWith(reward);
            return rewardsBuilder.Build();
        }

        /// <summary>
        /// Writes one reward item into the builder by testing its runtime type in order; the first
        /// matching branch wins. Kamas use SetKamas, so a later kama item replaces the amount
        /// rather than adding to it. The amount is drawn at random from MinQuantity and MaxQuantity
        /// each time this runs. Tutorial steps and any unlisted item type leave the builder
        /// unchanged.
        /// </summary>
        public static void FillWith(this Reward.Builder rewardsBuilder, AbstractRewardItemData abstractReward)
        {
            if (abstractReward is GodUnlockedRewardItemData)
            {
                rewardsBuilder.AddGodUnlocked((int)(abstractReward as GodUnlockedRewardItemData).God);
            }
            else if (abstractReward is BoosterRewardItemData)
            {
                var booster = abstractReward as BoosterRewardItemData;
                rewardsBuilder.AddBoosterUUID(booster.BoosterId.Value);
            }
            else if (abstractReward is CardBacksRewardItemData)
            {
                rewardsBuilder.AddCardBack((abstractReward as CardBacksRewardItemData).BackUID.Value);
            }
            else if (abstractReward is KamaRewardItemData)
            {
                var kama = abstractReward as KamaRewardItemData;
                rewardsBuilder.SetKamas(UnityEngine.Random.Range(kama.MinQuantity, kama.MaxQuantity));
            }
            else if (abstractReward is CustomisationRewardItemData)
            {
                var custom = abstractReward as CustomisationRewardItemData;
                rewardsBuilder.AddCustomisations(custom.Custom.Value);
            }
            else if (abstractReward is TutorialStepRewardItemData)
            {
                //shoudn't appear in endoffights
            }
        }
    }
}
