/*
 * Builds god filter entries from the array given to setGods. The all-cards entry admits cards of
 * any listed god or with no god, the neutral entry admits God.None cards, and each other god gets
 * an entry with its deck-button icon. Choosing an entry sets Predicate. Entries are stored by god
 * for SelectGod, and the all-cards entry is kept for SelectDefault. Calling setGods again clears
 * the old entries and builds them anew.
 */
using System;
using Pelnerix.Framework.i18n;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.pelnerix.omg.data;

[RequireComponent(typeof(DropDownUI))]
public class DropDownGod : DropDownCardFiltrer
{
    protected DropDownUI m_dropDown;
    readonly Dictionary<God, DropDownElementUI> m_elementsByGod = new Dictionary<God, DropDownElementUI>();
    DropDownElementUI m_defaultSelection;

    public void SelectDefault()
    {
        if (m_defaultSelection)
        {
            m_defaultSelection.Select();
        }
    }

    public void SelectGod(God god)
    {
        DropDownElementUI element;
        if (m_elementsByGod.TryGetValue(god, out element))
        {
            element.Select();
        }
    }

    public void setGods(God[] godAvailable)
    {
        // Resolved here because this class has no Awake; RequireComponent makes sure the
        // DropDownUI exists.
        if (m_dropDown == null)
        {
            m_dropDown = GetComponent<DropDownUI>();
        }

        // The default filter is assigned straight to the field, so building the list does not
        // raise OnFilterChange.
        CardFilterPredicate anyGodFilter = (x) => godAvailable.Contains(x.CardData.GodType) || IsCardForGod(x, God.None);
        m_predicate = anyGodFilter;

        m_dropDown.clearElements();
        m_elementsByGod.Clear();

        m_defaultSelection = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_CARDS));
        m_defaultSelection.OnSelect += () => Predicate = anyGodFilter;

        var neutralCardsElement = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_NEUTRALS_CARDS));
        neutralCardsElement.OnSelect += () => Predicate = (x) => IsCardForGod(x, God.None);
        m_elementsByGod[God.None] = neutralCardsElement;

        // God.None already has the neutral entry, so it is left out here to avoid a second one.
        var godsWithoutNone = godAvailable.Where(g => !(g == God.None)).ToArray();
        for (int i = 0; i < godsWithoutNone.Length; i++)
        {
            var god = godsWithoutNone[i];
            Sprite godSprite = GameSingleton.Instance.GodUIAssetDictionnary.GetCommonAsset(god, GodCommonUIAssetType.ButtonDeck);
            var godElement = m_dropDown.addElement(i18n.DisplayedText(god), godSprite);
            godElement.OnSelect += () => Predicate = (x) => IsCardForGod(x, god);
            m_elementsByGod[god] = godElement;
        }
    }

    private static bool IsCardForGod(TradingCardAsset tradingCardAsset, God god)
    {
        return tradingCardAsset.CardData.GodType == god;
    }
}
