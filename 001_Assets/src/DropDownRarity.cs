/*
 * Fills the attached DropDownUI with an all-rarities entry and one entry per CardRarity value,
 * each drawn with the gem sprite and color from the deck configuration. Choosing an entry sets
 * Predicate to keep only cards of that rarity, or every card for the default entry. Entries are
 * stored by rarity so SelectGod can choose one from code, while SelectDefault picks the
 * all-rarities entry.
 */
using Pelnerix.Framework.i18n;
using System.Linq;
using com.pelnerix.omg.data;
using System.Collections.Generic;
using com.pelnerix.omg.configuration;

[UnityEngine.RequireComponent(typeof(DropDownUI))]
public class DropDownRarity : DropDownCardFiltrer
{
    protected DropDownUI m_dropDown;
    readonly Dictionary<CardRarity, DropDownElementUI> m_elementsByRarity = new Dictionary<CardRarity, DropDownElementUI>();
    DropDownElementUI m_defaultSelection;
    
    public void SelectDefault()
    {
        if(m_defaultSelection)
        {
            m_defaultSelection.Select();
        }
    }

    public void SelectGod(CardRarity rarity)
    {
        DropDownElementUI element;
        if (m_elementsByRarity.TryGetValue(rarity, out element))
        {
            element.Select();
        }
    }

    void Awake()
    {
        m_dropDown = GetComponent<DropDownUI>();
        // Cleared before any entry is added, so the all-rarities entry becomes the list's first
        // entry and shows the placeholder when chosen.
        m_dropDown.clearElements();

        CardFilterPredicate allRaritiesPredicate = card => true;
        m_predicate = allRaritiesPredicate;

        RarityGemData gemData = OmgMain.DeckConfiguration.GetAllRarityGemData();
        m_defaultSelection = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_RARITIES), gemData.Sprite, gemData.Color);
        m_defaultSelection.OnSelect += () => Predicate = allRaritiesPredicate;

        // Enum.GetValues returns the values sorted by their underlying numbers, which sets the
        // order of the entries.
        var rarityArray = (CardRarity[])System.Enum.GetValues(typeof(CardRarity));
        foreach (CardRarity rarity in rarityArray)
        {
            m_elementsByRarity[rarity] = AddRarityEntry(rarity);
        }
    }

    DropDownElementUI AddRarityEntry(CardRarity cardRarity)
    {
        string rarityName = i18n.DisplayedText(cardRarity);
        RarityGemData gemData = OmgMain.DeckConfiguration.GetRarityGemData(cardRarity);
        var element = m_dropDown.addElement(rarityName, gemData.Sprite, gemData.Color);
        // cardRarity is a parameter, so each entry's lambda keeps its own rarity.
        element.OnSelect += () => Predicate = x => CardHasRarity(x, cardRarity);
        return element;
    }

    private static bool CardHasRarity(TradingCardAsset tradingCardAsset, CardRarity rarity)
    {
        return tradingCardAsset.CardData.Rarity == rarity;
    }
}
