/*
 * Converts between the protocol's quest states and the client's QuestStatus. RUNNING, DONE and
 * REWARDED map one to one in both directions, and PlayerQuest relies on ToStatus.
 */
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;

public static class QuestStatusExtension
{
    public static QuestStatus ToStatus(this UpdatePlayerQuestEvent.Types.QuestState state)
    {
        switch (state)
        {
            case UpdatePlayerQuestEvent.Types.QuestState.RUNNING:
                return QuestStatus.Started;
            case UpdatePlayerQuestEvent.Types.QuestState.DONE:
                return QuestStatus.Succeed;
            case UpdatePlayerQuestEvent.Types.QuestState.REWARDED:
                return QuestStatus.Rewarded;
            // Unknown protocol states fall back to Started.
            default:
                return QuestStatus.Started;
        }
    }

    /// <summary>
    /// Each of the three known statuses survives a round trip. For example, Succeed becomes DONE,
    /// and DONE becomes Succeed again through ToStatus.
    /// </summary>
    public static UpdatePlayerQuestEvent.Types.QuestState ToProtocolStatus(this QuestStatus status)
    {
        switch (status)
        {
            case QuestStatus.Started:
                return UpdatePlayerQuestEvent.Types.QuestState.RUNNING;
            case QuestStatus.Succeed:
                return UpdatePlayerQuestEvent.Types.QuestState.DONE;
            case QuestStatus.Rewarded:
                return UpdatePlayerQuestEvent.Types.QuestState.REWARDED;
            // Unknown client statuses map to DONE, so the mapping is not symmetric for
            // unknown values.
            default:
                return UpdatePlayerQuestEvent.Types.QuestState.DONE;
        }
    }
}
