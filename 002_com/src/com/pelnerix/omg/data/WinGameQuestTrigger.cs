using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// A memberless quest trigger edited as WinGame; it inherits Count and Conditions.
    /// </summary>
    [EditionName("WinGame")]
    [Description("Gagner X parties")]
    public class WinGameQuestTrigger : QuestTrigger
    {
    }
}
