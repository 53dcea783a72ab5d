/*
 * A memberless quest trigger edited as KillSummoning; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("KillSummoning")]
    [Description("Tuer X invocations adverses")]
    public class KillSummoningQuestTrigger : QuestTrigger
    {
    }
}
