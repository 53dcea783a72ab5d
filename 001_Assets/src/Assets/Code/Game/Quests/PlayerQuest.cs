/*
 * Holds an immutable snapshot of one quest's progress for the player, combining the server's
 * QuestInfo with the static Quest definition. Equality, hashing and both operators compare only
 * the quest Uuid, so two snapshots of the same quest at different progress are equal.
 */
using System;
using System.Linq;
using UnityEngine;

using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Quests
{
    public class PlayerQuest
    {
        private readonly Quest _data;
        private readonly int _value;
        private readonly QuestStatus _questState;
        private readonly bool _seen;

        public readonly long LastUpdate;

        public PlayerQuest(UpdatePlayerQuestEvent.Types.QuestInfo questInfo, Quest data)
        {
            _data = data;
            // The server's value is used only while the quest is RUNNING. DONE and REWARDED quests
            // report QuestManager.GetMax, so they always show full progress.
            _value = questInfo.State == UpdatePlayerQuestEvent.Types.QuestState.RUNNING ?
                questInfo.Value : QuestManager.GetMax(data);
            _questState = questInfo.State.ToStatus();
            // A rewarded quest counts as seen whatever its Seen flag says.
            _seen = questInfo.State == UpdatePlayerQuestEvent.Types.QuestState.REWARDED || questInfo.Seen;
            // QuestManager sorts by this tick stamp, so snapshots created earlier come first.
            LastUpdate = DateTime.UtcNow.Ticks;
        }

        public QuestType QuestType
        {
            get { return _data.Data.Type; }
        }

        public QuestId Uuid
        {
            get { return _data.Data.Id; }
        }

        public QuestStatus QuestState
        {
            get { return _questState; }
        }

        public int CurrentValue
        {
            get { return _value; }
        }

        public bool Seen
        {
            get { return _seen; }
        }

        public AbstractRewardItemData FirstReward()
        {
            // Skips tutorial step rewards. Returns null when the quest has no other reward, and
            // QuestManager uses that to exclude such quests from succeeded lists.
            return _data.Data.Rewards
                .FirstOrDefault(data => !(data is TutorialStepRewardItemData));
        }

        public string DisplayedName()
        {
            return i18n.DisplayedName(_data);
        }

        public string DisplayedDescription()
        {
            return i18n.DisplayedDescription(_data);
        }

        public bool IsHidden()
        {
            return _data.Data.Hidden;
        }

        public Sprite GetIllu()
        {
            return _data.Sprite.LoadImmediate("ui/quests");
        }

        public bool HasQuestTag(QuestTag tag)
        {
            return _data.Data.Tags.Contains(tag);
        }

        protected bool Equals(PlayerQuest other)
        {
            return Uuid.Equals(other.Uuid);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type must match, so a subclass instance never equals a PlayerQuest with
            // the same Uuid.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((PlayerQuest)obj);
        }

        public override int GetHashCode()
        {
            return Uuid.GetHashCode();
        }

        public static bool operator ==(PlayerQuest left, PlayerQuest right)
        {
            // The static object.Equals handles nulls on either side before calling the overridden
            // Equals.
            return Equals(left, right);
        }

        public static bool operator !=(PlayerQuest left, PlayerQuest right)
        {
            return !Equals(left, right);
        }
    }
}
