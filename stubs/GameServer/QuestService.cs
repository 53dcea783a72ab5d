// Plain stand-in for the game's server, written for this project (not the real server): the
// account's quests (the quests of the data, their progress and state), claiming the reward of a
// done quest (the reward the quest's data names, its offerings included), marking quests seen, the daily reset of a
// running quest, and claiming a season's reward.
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.OMG.Quests;
using Pelnerix.Spin;
using UpdateReason = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason;
using QuestState = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState;

namespace Pelnerix.ServerStandIn
{
    public sealed class QuestService
    {
        private readonly GameData m_data;

        public QuestService(GameData data)
        {
            m_data = data;
        }

        public void Register(SpinServer server)
        {
            server.On<QuestsPublicProtocol.ClaimRewardForQuestCmd>(OnClaimReward);
            server.On<QuestsPublicProtocol.MarkQuestAsSeenCmd>(OnMarkSeen);
            server.On<QuestsPublicProtocol.ResetQuestCmd>(OnResetQuest);
            server.On<PlayerPublicProtocol.ClaimRewardForSeasonCmd>(OnClaimSeasonReward);
        }

        /// <summary>The given quests of the account, each with the reward its data gives.</summary>
        public static QuestsPublicProtocol.UpdatePlayerQuestEvent Quests(Account account, GameData data, UpdateReason reason, IEnumerable<uint> ids)
        {
            var builder = QuestsPublicProtocol.UpdatePlayerQuestEvent.CreateBuilder()
                .SetReason(reason)
                .SetDailyResetAvailable(account.DailyResetAvailable);
            foreach (uint id in ids.Distinct().OrderBy(i => i))
            {
                QuestRecord quest;
                GameData.QuestData questData = data.Quest(id);
                if (!account.Quests.TryGetValue(id, out quest) || questData == null) continue;
                builder.AddQuestInfos(QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.CreateBuilder()
                    .SetQuestId(id)
                    .SetState((QuestState)quest.State)
                    .SetValue(quest.Value)
                    .SetSeen(quest.Seen)
                    .SetReward(Reward(questData, data))
                    .Build());
            }
            return builder.Build();
        }

        /// <summary>The quest's currencies and its quest offerings (whose reward the client's reward screen adds); its other offerings come apart, obtained.</summary>
        private static RewardPublicProtocol.Reward Reward(GameData.QuestData quest, GameData data)
        {
            var reward = RewardPublicProtocol.Reward.CreateBuilder();
            if (quest.Kamas > 0) reward.SetKamas(quest.Kamas);
            if (quest.Fragments > 0) reward.SetFragments(quest.Fragments);
            if (quest.WheelTokens > 0) reward.SetWheelTokens(quest.WheelTokens);
            return reward.AddRangeOfferings(quest.Offerings.Where(o => data.Offerings.TryGetValue(o, out var offering) && offering.Kind.Contains("QuestOfferingDetailsData"))).Build();
        }

        /// <summary>
        /// Sets a quest's progress; it is done once the progress reaches its count (used by the admin
        /// commands and by whatever counts the player's games).
        /// </summary>
        public static void SetProgress(QuestRecord quest, GameData.QuestData data, int value)
        {
            if (quest.State != (int)QuestState.RUNNING) return;
            quest.Value = Math.Max(0, value);
            if (quest.Value >= data.Count) quest.State = (int)QuestState.DONE;
        }

        /// <summary>
        /// Counts a finished match for the session's account (for the match stand-in): its
        /// victories or defeats (a draw is neither), and the progress of its running quests triggered
        /// by playing or winning a game; the changed quests are sent.
        /// </summary>
        public static void RecordMatch(ClientSession session, GameData data, bool won, bool lost, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                if (won) account.Victories++;
                else if (lost) account.Defeats++;
                var changed = new List<uint>();
                foreach (var quest in account.Quests)
                {
                    GameData.QuestData questData = data.Quest(quest.Key);
                    if (questData == null || quest.Value.State != (int)QuestState.RUNNING) continue;
                    if (questData.Trigger == "PlayGameQuestTrigger" || won && questData.Trigger == "WinGameQuestTrigger")
                    {
                        SetProgress(quest.Value, questData, quest.Value.Value + 1);
                        changed.Add(quest.Key);
                    }
                }
                if (changed.Count > 0) session.Send(Quests(account, data, UpdateReason.UPDATE, changed), serviceId);
            }
        }

        /// <summary>The done quests among those asked are rewarded; the answer lists them.</summary>
        private void OnClaimReward(ClientSession session, QuestsPublicProtocol.ClaimRewardForQuestCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                var rewarded = new List<uint>();
                foreach (uint id in msg.QuestsUuidList.Distinct())
                {
                    QuestRecord quest;
                    GameData.QuestData data = m_data.Quest(id);
                    if (data == null || !account.Quests.TryGetValue(id, out quest) || quest.State != (int)QuestState.DONE) continue;
                    quest.State = (int)QuestState.REWARDED;
                    quest.Seen = true;
                    data.CreditTo(account);
                    foreach (uint offering in data.Offerings) OfferingsService.Obtain(session, offering, serviceId, m_data);
                    rewarded.Add(id);
                }
                var answer = Quests(account, m_data, UpdateReason.CLAIM_REWARD, rewarded).ToBuilder().AddRangeQuestRewarded(rewarded.Select(id => (int)id)).Build();
                session.Send(answer, serviceId);
                session.Send(ProfileService.Balance(account), serviceId);
                session.Send(PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder().SetWheelTokens(account.WheelTokens).SetFromReward(true).Build(), serviceId);
            }
        }

        private void OnMarkSeen(ClientSession session, QuestsPublicProtocol.MarkQuestAsSeenCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                var seen = msg.QuestsUuidList.Where(id => account.Quests.ContainsKey(id)).ToList();
                foreach (uint id in seen) account.Quests[id].Seen = true;
                session.Send(Quests(account, m_data, UpdateReason.MARK_SEEN, seen), serviceId);
            }
        }

        /// <summary>
        /// Once a day's reset: a running daily quest gives way to another daily quest of the data the
        /// account does not hold (or starts again from 0 when there is none); the whole list is sent.
        /// </summary>
        private void OnResetQuest(ClientSession session, QuestsPublicProtocol.ResetQuestCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                QuestRecord quest;
                GameData.QuestData data = m_data.Quest(msg.QuestUuid);
                if (account.DailyResetAvailable && data != null && string.Equals(data.Type, "Daily", StringComparison.OrdinalIgnoreCase)
                    && account.Quests.TryGetValue(msg.QuestUuid, out quest) && quest.State == (int)QuestState.RUNNING)
                {
                    GameData.QuestData other = m_data.Quests.FirstOrDefault(q => string.Equals(q.Type, data.Type, StringComparison.OrdinalIgnoreCase) && !account.Quests.ContainsKey(q.Id));
                    account.Quests.Remove(msg.QuestUuid);
                    account.Quests[other == null ? data.Id : other.Id] = new QuestRecord();
                    account.DailyResetAvailable = false;
                }
                session.Send(Quests(account, m_data, UpdateReason.INIT, account.Quests.Keys), serviceId);
            }
        }

        /// <summary>A season waiting for its reward gives it once; any other claim is an error.</summary>
        private void OnClaimSeasonReward(ClientSession session, PlayerPublicProtocol.ClaimRewardForSeasonCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                SeasonReward reward;
                if (!account.SeasonsToReward.TryGetValue(msg.SeasonId, out reward))
                {
                    session.Send(PlayerPublicProtocol.RewardForSeasonErrorEvent.DefaultInstance, serviceId);
                    return;
                }
                account.SeasonsToReward.Remove(msg.SeasonId);
                account.Kamas += reward.Kamas;
                var given = RewardPublicProtocol.Reward.CreateBuilder();
                if (reward.Kamas > 0) given.SetKamas(reward.Kamas);
                session.Send(PlayerPublicProtocol.RewardsForSeasonEvent.CreateBuilder()
                    .SetSeasonId(msg.SeasonId).SetLevel(reward.Level).SetReward(given.Build()).Build(), serviceId);
                session.Send(ProfileService.Balance(account), serviceId);
            }
        }
    }
}
