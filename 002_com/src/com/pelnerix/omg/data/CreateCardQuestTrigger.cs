/*
 * Quest trigger with no fields of its own; the subclass type alone identifies it.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("CreateCard")]
[Description("Créer X carte")]
public class CreateCardQuestTrigger : QuestTrigger
{
    public CreateCardQuestTrigger()
    {}
}

}
