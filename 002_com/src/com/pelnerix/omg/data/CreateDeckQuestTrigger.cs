/*
 * Quest trigger with no fields of its own; the subclass type alone identifies it.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("CreateDeck")]
[Description("Créer X deck")]
public class CreateDeckQuestTrigger : QuestTrigger
{
    public CreateDeckQuestTrigger()
    {}
}

}
