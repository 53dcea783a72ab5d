/*
 * Fills the attached DropDownUI with an all-extensions entry and one entry per id in
 * TradingCardDictionary.EXTENSIONS. Choosing an entry sets Predicate to keep cards of that
 * extension, or every card for the first entry. Entries are stored by extension id, with -1 as the
 * all-extensions entry, so SelectDefault and Select can choose one from code.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(DropDownUI))]
public class DropDownExtension : DropDownCardFiltrer
{
    protected DropDownUI m_dropDown;
    readonly Dictionary<int, DropDownElementUI> m_elements = new Dictionary<int, DropDownElementUI>();

    public void SelectDefault()
    {
        DropDownElementUI element;
        if (m_elements.TryGetValue(-1, out element))
        {
            element.Select();
        }
    }

    public void Select(int value)
    {
        DropDownElementUI element;
        if (m_elements.TryGetValue(value, out element))
        {
            element.Select();
        }
    }

    void Awake()
    {
        m_dropDown = GetComponent<DropDownUI>();

        // Every card passes at first; the value goes straight into the field, so no listener is
        // told.
        CardFilterPredicate allExtensionPredicate = card => true;
        m_predicate = allExtensionPredicate;

        m_dropDown.clearElements();

        var allExtensionEntry = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_EXTENSIONS));
        allExtensionEntry.OnSelect += () => Predicate = allExtensionPredicate;
        m_elements[-1] = allExtensionEntry;

        for (int i = 0; i < TradingCardDictionary.EXTENSIONS.Length; i++)
        {
            // A copy of the loop index, so each lambda keeps its own position and not the final
            // value of i.
            int tempI = i;
            int extensionId = TradingCardDictionary.EXTENSIONS[i];
            var element = m_dropDown.addElement(i18n.DisplayedExtensionName(extensionId));
            element.OnSelect += () => Predicate = card => card.Data.ExtensionId == TradingCardDictionary.EXTENSIONS[tempI];
            m_elements[extensionId] = element;
        }
    }
}
