/*
 * A customisation window that lists pedestals and trophies as two toggle grids and tracks one
 * selected item in each. setInfo fills both grids from the given lists: it reuses pooled entries,
 * pads with disabled placeholders and restores each selection by id. While it runs, the
 * m_isSettingInfos flag mutes the entries' toggle callbacks. After that, user toggling updates
 * SelectedPedestal or SelectedTrophy and raises OnPedestalSelected or OnTrophySelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
    using Assets.Code.Game.Datas.Customisation;

    public class PedestalWindow : CustoWindow
    {
        [Header("Pedestal")]
        [SerializeField]
        private Pedestal m_pedestalPrefab;

        [SerializeField]
        private GridLayoutGroup m_pedestalLayout;

        [SerializeField]
        private ToggleGroup m_pedestalToggleGroup;

        [SerializeField]
        private Text m_pedestalTextEmpty;

        [SerializeField]
        [Header("Trophy")]
        private Trophy m_trophyPrefab;

        [SerializeField]
        private GridLayoutGroup m_trophyLayout;

        [SerializeField]
        private ToggleGroup m_trophyToggleGroup;

        [SerializeField]
        private Text m_trophyTextEmpty;

        /// <summary>
        /// Entry pools. Instances are created on demand and kept between setInfo calls; when a
        /// later list is shorter they are hidden, not destroyed.
        /// </summary>
        private List<Pedestal> m_pedestals = new List<Pedestal>();
        private List<Trophy> m_trophys = new List<Trophy>();

        private PedestalCustomisation m_selectedPedestal;
        private TrophyCustomisation m_selectedTrophy;

        /// <summary>
        /// True only during setInfo, so setting isOn from code there does not count as a user
        /// selection and raises no event.
        /// </summary>
        private bool m_isSettingInfos;

        public Action<PedestalCustomisation> OnPedestalSelected;
        public Action<TrophyCustomisation> OnTrophySelected;

        public PedestalCustomisation SelectedPedestal
        {
            get
            {
                return this.m_selectedPedestal;
            }
        }

        public TrophyCustomisation SelectedTrophy
        {
            get
            {
                return this.m_selectedTrophy;
            }
        }

        /// <summary>
        /// The templates are hidden so they never show as grid cells. Clones are activated
        /// explicitly in setInfo.
        /// </summary>
        private void Start()
        {
            m_pedestalPrefab.gameObject.SetActive(false);
            m_trophyPrefab.gameObject.SetActive(false);
        }

        /// <summary>
        /// Both lists must be non-null. Ids are compared through Id.Value against the given
        /// selected ids.
        /// </summary>
        public void setInfo(List<PedestalCustomisation> pedestals, uint selectedPedestalId, List<TrophyCustomisation> trophies, uint selectedTrophyId)
        {
            this.m_isSettingInfos = true;

            int nbPedestals = 0;
            if (pedestals.Count > 0)
            {
                int minElementCount = 5;
                // The slot count is rounded up to whole rows and is at least five rows. For
                // example, with constraintCount 4 and 6 pedestals, ceil(6/4)=2 rows gives 8, which
                // is raised to 5*4=20, so 14 cells are non-interactable placeholders. An empty
                // list yields 0 slots and shows the empty text instead.
                nbPedestals = Mathf.CeilToInt((float)pedestals.Count / (float)m_pedestalLayout.constraintCount) * m_pedestalLayout.constraintCount;
                nbPedestals = Mathf.Max(nbPedestals, minElementCount * m_pedestalLayout.constraintCount);
            }
            m_pedestalTextEmpty.gameObject.SetActive(nbPedestals == 0);
            // Reset the selectedPedestal
            m_selectedPedestal = null;
            for (int i = 0; i < nbPedestals; i++)
            {
                if (i >= m_pedestals.Count)
                {
                    // New entries are parented without keeping world position, so the grid layout
                    // places them. Each is joined to the grid's toggle group and subscribed to the
                    // toggle handler once, at creation.
                    Pedestal instance = Instantiate(m_pedestalPrefab);
                    instance.OnToggleChanged += this.OnPedestalToggleChanged;
                    instance.transform.SetParent(m_pedestalLayout.transform, false);
                    instance.Toggle.group = m_pedestalToggleGroup;

                    m_pedestals.Add(instance);
                }

                m_pedestals[i].gameObject.SetActive(true);
                if (i < pedestals.Count)
                {
                    m_pedestals[i].setInfo(pedestals[i]);
                    m_pedestals[i].Toggle.interactable = true;
                    // Each toggle is on only when its id equals selectedPedestalId. If no id
                    // matches, SelectedPedestal stays null.
                    m_pedestals[i].Toggle.isOn = pedestals[i].Id.Value == selectedPedestalId;
                    if (pedestals[i].Id.Value == selectedPedestalId)
                    {
                        m_selectedPedestal = pedestals[i];
                    }
                }
                else
                {
                    m_pedestals[i].Toggle.interactable = false;
                    m_pedestals[i].Toggle.isOn = false;
                }
            }

            // Pooled entries beyond the needed count, left over from an earlier and longer list,
            // are switched off and hidden.
            for (int i = nbPedestals; i < m_pedestals.Count; i++)
            {
                m_pedestals[i].Toggle.interactable = false;
                m_pedestals[i].Toggle.isOn = false;
                m_pedestals[i].gameObject.SetActive(false);
            }

            int nbTrophies = 0;
            if (trophies.Count > 0)
            {
                int minElementCount = 3;
                // Sized the same way as the pedestals but with a minimum of three rows. For
                // example, 2 trophies with constraintCount 3 give 3 slots, which is raised to 9.
                nbTrophies = Mathf.CeilToInt((float)trophies.Count / (float)m_trophyLayout.constraintCount) * m_trophyLayout.constraintCount;
                nbTrophies = Mathf.Max(nbTrophies, minElementCount * m_trophyLayout.constraintCount);
            }

            m_trophyTextEmpty.gameObject.SetActive(nbTrophies == 0);
            // Reset the selectedTrophy
            m_selectedTrophy = null;
            for (int i = 0; i < nbTrophies; i++)
            {
                if (i >= m_trophys.Count)
                {
                    Trophy instance = Instantiate(m_trophyPrefab);
                    instance.OnToggleChanged += this.OnTrophyToggleChanged;
                    instance.transform.SetParent(m_trophyLayout.transform, false);
                    instance.Toggle.group = m_trophyToggleGroup;

                    m_trophys.Add(instance);
                }

                
                m_trophys[i].gameObject.SetActive(true);

                if (i < trophies.Count)
                {
                    m_trophys[i].setInfo(trophies[i]);
                    m_trophys[i].Toggle.interactable = true;
                    m_trophys[i].Toggle.isOn = trophies[i].Id.Value == selectedTrophyId;
                    if (trophies[i].Id.Value == selectedTrophyId)
                    {
                        m_selectedTrophy = trophies[i];
                    }
                }
                else
                {
                    m_trophys[i].Toggle.interactable = false;
                    m_trophys[i].Toggle.isOn = false;
                }
            }

            for (int i = nbTrophies; i < m_trophys.Count; i++)
            {
                m_trophys[i].Toggle.interactable = false;
                m_trophys[i].Toggle.isOn = false;
                m_trophys[i].gameObject.SetActive(false);
            }

            this.m_isSettingInfos = false;
        }

        /// <summary>
        /// A toggle turning on makes its pedestal the selection. A toggle turning off clears the
        /// selection and broadcasts null only when no toggle in the group is left on, so the
        /// selection empties only when nothing in the group remains selected.
        /// </summary>
        private void OnPedestalToggleChanged(Pedestal pedestal)
        {
            if (this.m_isSettingInfos)
            {
                return;
            }
            if (pedestal.Toggle.isOn)
            {
                m_selectedPedestal = pedestal.PedestalCusto;
                OnPedestalSelected.SafeInvoke(m_selectedPedestal);
            }
            else if (!m_pedestalToggleGroup.AnyTogglesOn())
            {
                m_selectedPedestal = null;
                OnPedestalSelected.SafeInvoke(null);
            }
        }

        /// <summary>
        /// Mirrors the pedestal handler for the trophy grid and its toggle group.
        /// </summary>
        private void OnTrophyToggleChanged(Trophy trophy)
        {
            if (this.m_isSettingInfos)
            {
                return;
            }
            if (trophy.Toggle.isOn)
            {
                m_selectedTrophy = trophy.TrophyCusto;
                OnTrophySelected.SafeInvoke(m_selectedTrophy);
            }
            else if (!m_trophyToggleGroup.AnyTogglesOn())
            {
                m_selectedTrophy = null;
                OnTrophySelected.SafeInvoke(null);
            }
        }
    }
}
