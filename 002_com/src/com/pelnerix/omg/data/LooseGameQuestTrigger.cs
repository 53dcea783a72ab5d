/*
 * A memberless quest trigger edited as LooseGame; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("LooseGame")]
    [Description("Loose parties")]
    public class LooseGameQuestTrigger : QuestTrigger
    {
    }
}
