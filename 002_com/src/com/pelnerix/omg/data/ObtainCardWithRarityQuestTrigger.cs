/*
 * Quest trigger configured by a card rarity and a flag that limits counting to the first time a
 * card is obtained.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{

[EditionName("ObtainCardWithRarity")]
[Description("Obtenir X cartes de rareté Y")]
public class ObtainCardWithRarityQuestTrigger : QuestTrigger
{
    /// <summary>
    /// Rarity starts at the CardRarity default unless it is passed in or edited.
    /// </summary>
    private CardRarity m_rarity;

    [Description ("Si 'true', le trigger est déclenché uniquement une fois par carte.")]
    private bool m_firstOccurenceOnly;

    /// <summary>
    /// With the parameterless constructor, firstOccurenceOnly is false, so repeated occurrences of
    /// a card are not filtered out.
    /// </summary>
    public ObtainCardWithRarityQuestTrigger()
    {}

    public ObtainCardWithRarityQuestTrigger(CardRarity rarity, bool firstOccurenceOnly)
    {
            m_rarity = rarity;
            m_firstOccurenceOnly = firstOccurenceOnly;
    }

    public CardRarity Rarity
    {
        get { return m_rarity; }
        set { m_rarity = value; }
    }

    public bool FirstOccurenceOnly
    {
        get { return m_firstOccurenceOnly; }
        set { m_firstOccurenceOnly = value; }
    }
}

}
