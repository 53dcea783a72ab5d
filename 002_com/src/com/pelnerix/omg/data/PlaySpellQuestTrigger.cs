/*
 * A memberless quest trigger edited as PlaySpell; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("PlaySpell")]
    [Description("Utiliser X sorts")]
    public class PlaySpellQuestTrigger : QuestTrigger
    {
    }
}
