/*
 * A memberless quest trigger edited as PlayGame; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("PlayGame")]
    [Description("Jouer X parties")]
    public class PlayGameQuestTrigger : QuestTrigger
    {
    }
}
