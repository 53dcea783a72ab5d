/*
 * Drop-down card filter with one toggle that shows or hides spell cards: on lets every card
 * through, off rejects cards whose type is Spell or Aoe. Each toggle change rebuilds the
 * predicate, updates the tooltip and raises OnSelectionChanged.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common.DropDown
{
    public class SpellFilter : DropDownCardFiltrer
    {
        [SerializeField]
        private Toggle m_toggle;

        [SerializeField]
        private UITooltip m_tooltip;

        #region Properties

        [HideInInspector]
        public event System.Action OnSelectionChanged;

        #endregion

        // Use this for initialization
        private void Awake()
        {
            m_predicate = new CardFilterPredicate(card => { return true; });
            // Set before the listener is added, so starting in the show-all state fires no
            // callback.
            m_toggle.isOn = true;
            UpdateTooltip();
            m_toggle.onValueChanged.AddListener((arg0) =>
            {
                UpdatePredicate();
                UpdateTooltip();
                OnSelectionChanged.SafeInvoke();
            });
        }

        private void UpdateTooltip()
        {
            m_tooltip.Text = IsOn ? GameSingleton.GetText(i18nTextKey.UI_FILTER_SPELLS) : GameSingleton.GetText(i18nTextKey.UI_FILTER_SPELLS_HIDE);
        }

        public bool IsOn {
            get { return m_toggle.isOn; }
            set { m_toggle.isOn = value; }
        }

        private void UpdatePredicate()
        {
            if (!m_toggle.isOn)
            {
                // Both Spell and Aoe count as spells here; cards of any other type pass.
                Predicate =
                    new CardFilterPredicate(
                        card =>
                            card.CardData.CardType != CardType.Spell && card.CardData.CardType != CardType.Aoe);
                return;
            }
            Predicate = new CardFilterPredicate(card => { return true; });
        }
    }
}
