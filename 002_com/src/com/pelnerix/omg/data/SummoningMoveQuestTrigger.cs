using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// A memberless quest trigger edited as SummoningMove; it inherits Count and Conditions.
    /// </summary>
    [EditionName("SummoningMove")]
    [Description("Faire parcourir X cases à vos invocations")]
    public class SummoningMoveQuestTrigger : QuestTrigger
    {
    }
}
