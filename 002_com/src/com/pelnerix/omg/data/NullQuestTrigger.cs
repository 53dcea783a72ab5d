/*
 * A memberless quest trigger edited as Null; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("Null")]
    [Description("Ne se déclenche pas (utile pour les Once)")]
    public class NullQuestTrigger : QuestTrigger
    {
    }
}
