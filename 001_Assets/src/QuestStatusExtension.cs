using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;

/// <summary>
/// Maps between the protocol quest state and the client status.
/// </summary>
public static class QuestStatusExtension
{
    public static QuestStatus ToStatus(this UpdatePlayerQuestEvent.Types.QuestState state)
    {
        switch (state)
        {
            case UpdatePlayerQuestEvent.Types.QuestState.STATE_EVOLVING:
                return QuestStatus.INCOMPLETE;
            case UpdatePlayerQuestEvent.Types.QuestState.STATE_COMPLETED:
                return QuestStatus.SUCCEED;
            case UpdatePlayerQuestEvent.Types.QuestState.STATE_CLAIMED:
                return QuestStatus.CLAIMED;
            // Unknown protocol states fall back to INCOMPLETE.
            default:
                return QuestStatus.INCOMPLETE;
        }
    }

    public static UpdatePlayerQuestEvent.Types.QuestState ToProtocolStatus(this QuestStatus status)
    {
        switch (status)
        {
            case QuestStatus.INCOMPLETE:
                return UpdatePlayerQuestEvent.Types.QuestState.STATE_EVOLVING;
            case QuestStatus.SUCCEED:
                return UpdatePlayerQuestEvent.Types.QuestState.STATE_COMPLETED;
            case QuestStatus.CLAIMED:
                return UpdatePlayerQuestEvent.Types.QuestState.STATE_CLAIMED;
            // Unknown client statuses map to STATE_COMPLETED, so the mapping is not symmetric for
            // unknown values.
            default:
                return UpdatePlayerQuestEvent.Types.QuestState.STATE_COMPLETED;
        }
    }
}
