/*
 * A memberless quest trigger edited as SessionOpenedTrigger; it inherits Count and Conditions.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("SessionOpenedTrigger")]
    [Description("Se logger")]
    public class SessionOpenedTrigger : QuestTrigger
    {
    }
}
