using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Common.Radio
{
    /// <summary>
    /// The collection's AP cost filter: one toggle per cost, at most one on. Toggle i keeps the
    /// cards costing i, the last toggle those costing i or more; with none on every card passes.
    /// </summary>
    public class CardFilterRadioGroup : DropDownCardFiltrer
    {
        [SerializeField]
        private Toggle[] m_toggles = new Toggle[0];

        private int m_selected = -1;

        private void Awake()
        {
            m_predicate = card => true;
            for (int i = 0; i < m_toggles.Length; i++)
            {
                int cost = i;
                m_toggles[i].isOn = false;
                m_toggles[i].onValueChanged.AddListener(on => OnToggle(cost, on));
            }
        }

        private void OnToggle(int cost, bool on)
        {
            if (on)
            {
                m_selected = cost;
                for (int i = 0; i < m_toggles.Length; i++)
                {
                    if (i != cost)
                    {
                        m_toggles[i].isOn = false;
                    }
                }
            }
            else if (cost == m_selected)
            {
                m_selected = -1;
            }
            UpdatePredicate();
        }

        private void UpdatePredicate()
        {
            int selected = m_selected;
            if (selected < 0)
            {
                Predicate = card => true;
            }
            else if (selected == m_toggles.Length - 1)
            {
                Predicate = card => card.CardData.CostAP >= selected;
            }
            else
            {
                Predicate = card => card.CardData.CostAP == selected;
            }
        }
    }
}
