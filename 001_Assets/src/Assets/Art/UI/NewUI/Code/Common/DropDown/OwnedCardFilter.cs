/*
 * Drop-down card filter driven by one toggle: while it is on every card passes, and when it is
 * turned off only cards with a non-zero entry in the count map from SetCardCount pass. Each toggle
 * change rebuilds the predicate, swaps the tooltip text and raises OnSelectionChanged so listeners
 * can filter again.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Extensions;
using Assets.Code.Game.UI;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common.DropDown
{
    public class OwnedCardFilter : DropDownCardFiltrer 
    {
        [SerializeField]
        private Toggle m_toggle;

        [SerializeField]
        private UITooltip m_tooltip;

        #region Attributes

		/// <summary>
		/// Per-card counts; null until SetCardCount is called, and while null the toggled-off
		/// predicate rejects every card.
		/// </summary>
		private IDictionary<TradingCardId, int> m_count;

		#endregion

		#region Properties

		[HideInInspector]
		public event System.Action OnSelectionChanged;		

		#endregion

		#region Public Methods

		/// <summary>
		/// Raises OnSelectionChanged without rebuilding the predicate, because the lambda reads
		/// m_count each time it runs, so a new map already changes its results.
		/// </summary>
		public void SetCardCount(IDictionary<TradingCardId, int> count)
        {
            m_count = count;
            OnSelectionChanged.SafeInvoke();
        }

		#endregion


		#region Private Methods

        private void Awake()
        {
            m_predicate = new CardFilterPredicate(card => { return true; });
            // Set before the listener is attached, so this start state raises no selection event.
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
            m_tooltip.Text = IsOn ? GameSingleton.GetText(i18nTextKey.UI_FILTER_NOT_OWNED) : GameSingleton.GetText(i18nTextKey.UI_FILTER_NOT_OWNED_HIDE);
        }

        private void UpdatePredicate()
        {
            if (!m_toggle.isOn)
            {
                Predicate = new CardFilterPredicate(card => { return m_count != null && m_count.GetIfExists(card.Id) != 0; });
                return;
            }
            Predicate = new CardFilterPredicate(card => { return true; });
        }

        #endregion

        public bool IsOn {
            get { return m_toggle.isOn; }
            set { m_toggle.isOn = value; }
        }
	}
}
