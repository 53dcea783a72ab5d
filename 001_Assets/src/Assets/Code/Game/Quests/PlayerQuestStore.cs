/*
 * Maps each quest id to that quest's latest PlayerQuest snapshot.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Quests
{
    public class PlayerQuestStore : Dictionary<QuestId, PlayerQuest>
    {
    }
}
