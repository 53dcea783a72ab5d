/*
 * Describes one quest: its id, type, disabled and hidden flags, trigger, weight, tags and reward
 * items. Every field except the id, type and flags starts with a default, so the parameterless
 * constructor yields a quest with a WinGameQuestTrigger, a weight of 100 and empty tag and reward
 * lists. All members can be replaced through setters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Pelnerix.Core;
using com.pelnerix.omg.data;



namespace com.pelnerix.omg.data
{
    [EditionName("Quest")]
    public class QuestData
    {
        private QuestId m_id;
        private QuestType m_type;
        private bool m_disabled;
        private bool m_hidden;
        private QuestTrigger m_trigger = new WinGameQuestTrigger();
        private int m_weight = 100;

        private List<QuestTag> m_tags = new List<QuestTag>();

        [MaxSize(1)]
        private List<AbstractRewardItemData> m_rewards = new List<AbstractRewardItemData>();

        public QuestData()
        {

        }

        /// <summary>
        /// Sets every field except tags and rewards, which keep their empty lists. Passing a null
        /// trigger replaces the WinGameQuestTrigger default with null.
        /// </summary>
        public QuestData(QuestId id, QuestType type, bool disabled, bool hidden, QuestTrigger trigger, int weight)
        {
            m_id = id;
            m_type = type;
            m_disabled = disabled;
            m_hidden = hidden;
            m_trigger = trigger;
            m_weight = weight;
        }

        public QuestId Id
        {
            get { return this.m_id; }
            set { this.m_id = value; }
        }

        public QuestType Type
        {
            get { return this.m_type; }
            set { this.m_type = value; }
        }

        public bool Disabled
        {
            get { return this.m_disabled; }
            set { this.m_disabled = value; }
        }

        public bool Hidden
        {
            get { return m_hidden; }
            set { this.m_hidden = value; }
        }

        public QuestTrigger Trigger
        {
            get { return this.m_trigger; }
            set { this.m_trigger = value; }
        }

        public int Weight
        {
            get { return this.m_weight; }
            set { m_weight = value; }
        }

        public List<QuestTag> Tags
        {
            get { return this.m_tags; }
            set { m_tags = value; }
        }

        public List<AbstractRewardItemData> Rewards
        {
            get { return this.m_rewards; }
            set { this.m_rewards = value; }
        }
    }
}
