/*
 * Keeps the quest definitions from a QuestDictionnary and the player's quest snapshots, which are
 * refreshed from server updates. Initialize must run before any query, lookup or refresh, because
 * m_questDictionnary is null until then. Update hands the refresh to WhenDataLoaded. The refresh
 * rebuilds snapshots from the QuestInfo list, stores the daily reset flag and raises
 * OnUpdateQuests with it. The player quest queries filter the snapshots and return them oldest
 * LastUpdate first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;

using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Core.Extensions;

using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.Quests
{
    public struct QuestProgression
    {
        public readonly int Current;
        public readonly int Max;

        public QuestProgression(int current, int max)
        {
            Current = current;
            Max = max;
        }

        public bool IsCompleted
        {
            // Requires exact equality. A Current above Max reads as not completed, and the default
            // value of 0 of 0 reads as completed.
            get { return Current == Max; }
        }
    }

    public class QuestManager
    {
        public event Action<bool> OnUpdateQuests;

        private readonly PlayerQuestStore m_playerQuests = new PlayerQuestStore();

        private bool m_dailyResetAvailable;

        private QuestDictionnary m_questDictionnary;

        public void Initialize(QuestDictionnary questDictionnary)
        {
            m_questDictionnary = questDictionnary;
        }

        public IEnumerable<Quest> GetQuests(Func<Quest, bool> predicate)
        {
            return m_questDictionnary.Where(predicate);
        }

        public Quest GetQuestData(QuestId guid)
        {
            return m_questDictionnary.GetQuest(guid);
        }

        public IEnumerable<PlayerQuest> GetPlayerQuests(QuestType type)
        {
            return GetPlayerQuests(q => q.QuestType == type);
        }

        public PlayerQuest[] GetSucceedPlayerQuests()
        {
            // Keeps only succeeded quests that have a non-tutorial reward, which is the set
            // QuestRewardDisplay can claim.
            return GetPlayerQuests(q => q.QuestState == QuestStatus.Succeed && q.FirstReward() != null).ToArray();
        }

        public PlayerQuest[] GetNewPlayerQuests()
        {
            // Started quests that the player has not seen and that are not hidden.
            return GetPlayerQuests(q => q.QuestState == QuestStatus.Started && !q.Seen && !q.IsHidden()).ToArray();
        }

        private IEnumerable<PlayerQuest> GetPlayerQuests(Func<PlayerQuest, bool> predicate)
        {
            // Sorted ascending on LastUpdate, so quests refreshed earlier are listed first.
            return m_playerQuests.Values.Where(predicate).OrderBy(q => q.LastUpdate);
        }

        public void Update(IList<UpdatePlayerQuestEvent.Types.QuestInfo> questInfosList, bool forceListReset,
            bool dailyResetAvailable)
        {
            WhenDataLoaded.Execute(() => RefreshPlayerQuests(questInfosList, dailyResetAvailable, forceListReset));
        }

        private void RefreshPlayerQuests(IList<UpdatePlayerQuestEvent.Types.QuestInfo> quests, bool dailyResetAvailable, bool forceListReset)
        {
            if (forceListReset)
            {
                // Without a forced reset, quests missing from the incoming list keep their old
                // snapshot.
                m_playerQuests.Clear();
            }

            foreach (UpdatePlayerQuestEvent.Types.QuestInfo questInfo in quests)
            {
                uint questIntId = questInfo.QuestId;
                // The uint id is passed where a QuestId is expected and is used again as the store
                // key.
                Quest data = GetQuestData(questIntId);
                if (data == null)
                {
                    UnityEngine.Debug.LogError("Cannot find quest " + questIntId);
                }
                else
                {
                    // Replaces any earlier snapshot of the same quest.
                    m_playerQuests[questIntId] = new PlayerQuest(questInfo, data);
                }
            }
            // The flag is kept so that a later call to DispatchOnUpdateQuests sends the same value
            // again.
            m_dailyResetAvailable = dailyResetAvailable;
            DispatchOnUpdateQuests();
        }

        public void DispatchOnUpdateQuests()
        {
            OnUpdateQuests.SafeInvoke(m_dailyResetAvailable);
        }

        public QuestProgression GetPlayerProgression(QuestId questId)
        {
            Quest quest = m_questDictionnary.GetQuest(questId);
            if (quest == null)
            {
                UnityEngine.Debug.LogError("No quest id = " + questId);
                // An unknown quest yields the default 0 of 0.
                return default(QuestProgression);
            }
            PlayerQuest playerQuest = m_playerQuests.GetIfExists(questId, null);
            // A quest the player has no snapshot for counts as 0 progress.
            int current = playerQuest == null ? 0 : playerQuest.CurrentValue;
            int max = GetMax(quest);
            return new QuestProgression(current, max);
        }

        /// <summary>
        /// If any trigger condition is a UsingEachGodCondition, the maximum is the number of God
        /// values other than None. For example, an enum of None plus five gods gives 5. Otherwise
        /// the maximum is the trigger's Count.
        /// </summary>
        public static int GetMax(Quest quest)
        {
            bool usingEachGodCondition =
                quest.Data.Trigger.Conditions.OfType<UsingEachGodCondition>().Any();
            int max = usingEachGodCondition
                ? Enums.GetValues<God>().Count(g => g != God.None)
                : quest.Data.Trigger.Count;
            return max;
        }
    }
}
