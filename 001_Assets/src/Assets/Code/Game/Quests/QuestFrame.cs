using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;

namespace Assets.Code.Game.Quests
{
    /// <summary>
    /// Hands the player's quest updates to the quest manager and tells the server which quests
    /// the player has seen.
    /// </summary>
    public class QuestFrame : MessageFrame
    {
        public QuestFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<UpdatePlayerQuestEvent>(OnUpdatePlayerQuestEvent);
        }

        public void MarkQuestAsSeenCmd(IEnumerable<QuestId> questIds)
        {
            var msg = Pelnerix.OMG.Quests.QuestsPublicProtocol.MarkQuestAsSeenCmd.CreateBuilder()
                .AddRangeQuestsUuid(questIds.Select(q => q.Value)).Build();
            m_connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID);
        }

        private IEnumerator OnUpdatePlayerQuestEvent(UpdatePlayerQuestEvent msg)
        {
            // The first list of a session replaces the known quests; later ones update them.
            bool forceListReset = msg.Reason == UpdatePlayerQuestEvent.Types.UpdateReason.INIT;
            OmgMain.QuestManager.Update(msg.QuestInfosList, forceListReset, msg.DailyResetAvailable);
            yield break;
        }
    }
}
