/*
 * A memberless quest trigger edited as MatchVsFriend; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("MatchVsFriend")]
    [Description("Faire une partie avec un ami")]
    public class MatchVsFriendQuestTrigger : QuestTrigger
    {
    }
}
