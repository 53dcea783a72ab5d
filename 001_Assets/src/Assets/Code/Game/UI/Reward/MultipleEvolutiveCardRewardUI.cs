/*
 * Builds one row per evolutive card modification under a layout container and sets a generic
 * XP-gain title. Once the open animation ends, it plays each row's XP animation in turn.
 * SetEvolutiveCard must run before the open animation finishes, because PlayXp walks the list it
 * fills. Each row starts only after the previous row's coroutine has finished and m_playInterval
 * seconds have passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;

namespace Assets.Code.Game.UI.Reward
{
    public class MultipleEvolutiveCardRewardUI : AbstractRewardUI
    {
        [SerializeField] private Text m_title;
        [SerializeField] private GameObject m_elementPrefab;
        [SerializeField] private GameObject m_layoutContainer;
        [SerializeField] private float m_playInterval;

        [HideInInspector] public UnityEvent OnFirstCardVisibleSound;
        
        private EvolutiveCardsModifications m_modifications;
        /// <summary>
        /// Filled by SetEvolutiveCard and read by PlayXp; it is never cleared, so a repeated call
        /// appends rows after the ones already here.
        /// </summary>
        private readonly List<EvolutiveCardElementView> m_elements = new List<EvolutiveCardElementView>();

        public IEnumerator SetEvolutiveCard(EvolutiveCardsModifications modifications)
        {
            m_modifications = modifications;

            foreach (EvolutiveCardModification cardModification in m_modifications)
            {
                GameObject element = Instantiate(m_elementPrefab);
                element.transform.SetParent(m_layoutContainer.transform, false);

                var view = element.GetComponent<EvolutiveCardElementView>();
                view.Init(cardModification, modifications);
                m_elements.Add(view);
            }
            
            m_title.text = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_XP_GAIN_TITLE_GENERIC);
            
            // All the work above runs synchronously; the yield break only lets a caller run this
            // as a coroutine.
            yield break;
        }

        protected override void _OnOpenAnimationEnd()
        {
            StartCoroutine(PlayXp());
        }

        private IEnumerator PlayXp()
        {
            foreach (EvolutiveCardElementView elementView in m_elements)
            {
                // The row's coroutine runs on the row's own MonoBehaviour and is awaited here, and
                // each row receives the same OnFirstCardVisible callback.
                yield return elementView.StartCoroutine(elementView.PlayXp(OnFirstCardVisible));
                
                yield return new WaitForSeconds(m_playInterval);
            }
        }

        private void OnFirstCardVisible()
        {
            OnFirstCardVisibleSound.SafeInvoke();
        }
    }
}
