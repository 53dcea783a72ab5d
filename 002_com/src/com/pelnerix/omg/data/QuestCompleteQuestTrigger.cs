using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// A memberless quest trigger edited as QuestComplete; it inherits Count and Conditions.
    /// </summary>
    [EditionName("QuestComplete")]
    [Description("Terminer la quête X")]
    public class QuestCompleteQuestTrigger : QuestTrigger
    {
    }
}
