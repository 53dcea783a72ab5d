/*
 * A toggle-driven card filter: with the toggle off, cards of type Summon are filtered out, and
 * with it on every card passes. Each toggle change rebuilds the predicate through the base
 * Predicate setter, sets the tooltip text for the new state, and then raises OnSelectionChanged.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI;
using com.pelnerix.omg.data;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common.DropDown
{
    public class CreatureFilter : DropDownCardFiltrer
    {
        [SerializeField]
        private Toggle m_toggle;
        
        [SerializeField]
        private UITooltip m_tooltip;

        [HideInInspector]
        public event Action OnSelectionChanged;

        private void Awake()
        {
            // Set on the field rather than through Predicate, so no OnFilterChange listener is
            // told during startup.
            m_predicate = card => true;

            // Starts checked, matching the show-all predicate; the listener is added only
            // afterwards, so it does not run here.
            m_toggle.isOn = true;
            UpdateTooltip();

            m_toggle.onValueChanged.AddListener(arg0 =>
            {
                UpdatePredicate();
                UpdateTooltip();
                OnSelectionChanged.SafeInvoke();
            });
        }

        private void UpdateTooltip()
        {
            m_tooltip.Text = IsOn ? GameSingleton.GetText(i18nTextKey.UI_FILTER_CREATURES) : GameSingleton.GetText(i18nTextKey.UI_FILTER_CREATURES_HIDE);
        }

        public bool IsOn
        {
            get { return m_toggle.isOn; }
            set { m_toggle.isOn = value; }
        }

        private void UpdatePredicate()
        {
            if (!m_toggle.isOn)
            {
                Predicate = card => card.CardData.CardType != CardType.Summon;
            }
            else
            {
                Predicate = card => true;
            }
        }
    }
}
