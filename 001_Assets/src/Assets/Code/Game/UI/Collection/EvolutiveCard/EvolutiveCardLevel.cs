/*
 * Shows the rewards of one fixed evolutive card level, the one set as m_level in the inspector.
 * SetInfo first destroys the views it built earlier. It then compares the level it is given with
 * m_level to choose the locked or unlocked sprite. Next it creates a CardRewardView or an
 * UnknownOfferingView for each reward of that level. Clicks on those views are passed on as
 * onCardClick with a card id, or as onOfferingClick with an offering id.
 */
using System;
using System.Collections.Generic;

using Pelnerix.Framework.Helpers.Extensions;

using Assets.Code.Game.Offerings;

using com.pelnerix.omg.data;

using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    public class EvolutiveCardLevel : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_container;

        [SerializeField]
        private Text m_levelText;

        [SerializeField]
        private GameObject m_unlockedSprite;

        [SerializeField]
        private GameObject m_lockedSprite;

        /// <summary>
        /// The level this component displays: it indexes evolutiveCard.Data.Levels and is the
        /// threshold that the level passed to SetInfo must reach to unlock.
        /// </summary>
        [SerializeField]
        private int m_level;
        
        [SerializeField]
        private UnknownOfferingView m_offeringPrefab;
        
        [SerializeField]
        private CardRewardView m_cardPrefab;

        [SerializeField]
        private Material m_disabledMaterial;

        public event Action<TradingCardId> onCardClick;
        public event Action<OfferingId> onOfferingClick;

        /// <summary>
        /// Root objects of the views that SetInfo creates, destroyed by Clear before the next
        /// build.
        /// </summary>
        private List<GameObject> m_list = new List<GameObject>();
        private void Clear()
        {
            foreach (GameObject gameObject in this.m_list)
            {
                Destroy(gameObject);
            }
        }

        public void SetInfo(EvolutiveCardAsset evolutiveCard, int level, Func<OfferingType, Sprite> spriteProvider)
        {
            Clear();

            // Example: with m_level 3, a passed level of 2 gives locked true, while a passed level
            // of 3 or 4 gives false.
            bool locked = level < this.m_level;
            // Either sprite may be left unassigned in the inspector; if so, it is skipped.
            if (this.m_lockedSprite)
            {
                this.m_lockedSprite.SetActive(locked);
            }

            if (this.m_unlockedSprite)
            {
                this.m_unlockedSprite.SetActive(!locked);
            }

            // The rewards come from this component's own level, not from the passed level, which
            // only decides locking.
            var levelData = evolutiveCard.Data.Levels[this.m_level];
            // A level with no offerings shows its related trading card instead, at the end of the
            // container.
            if (levelData.Offerings.Count == 0)
            {
                CardRewardView view = UnityEngine.Object.Instantiate<CardRewardView>(this.m_cardPrefab);
                view.transform.SetParent(this.m_container.transform, false);
                view.SetInfo(levelData.RelatedTradingCardId, locked, this.m_disabledMaterial);
                view.onClick += () => { this.onCardClick.SafeInvoke(levelData.RelatedTradingCardId); };
                this.m_list.Add(view.gameObject);
            }
            // Each offering view is moved to first sibling, so the offerings appear in reverse
            // list order: offerings A then B display as B, A.
            foreach (OfferingId offeringId in levelData.Offerings)
            {
                var offering = OmgMain.OfferingsManager.Get(offeringId);

                // Card offerings are shown as a card, using the trading card id from their
                // CardGainOfferingDetailsData details. Every other type uses the generic offering
                // view with the sprite provider.
                if (offering.Type == OfferingType.Card)
                {
                    CardGainOfferingDetailsData cardData = offering.Asset.Data.Details as CardGainOfferingDetailsData;

                    CardRewardView cardView = UnityEngine.Object.Instantiate<CardRewardView>(this.m_cardPrefab);
                    cardView.transform.SetParent(this.m_container.transform, false);
                    cardView.transform.SetAsFirstSibling();
                    cardView.SetInfo(cardData.TradingCardId, locked, this.m_disabledMaterial);
                    cardView.onClick += () => { this.onCardClick.SafeInvoke(cardData.TradingCardId); };
                    this.m_list.Add(cardView.gameObject);
                }
                else
                {
                    UnknownOfferingView view = Instantiate(this.m_offeringPrefab);
                    view.transform.SetParent(this.m_container.transform, false);
                    view.transform.SetAsFirstSibling();
                    view.SetInfo(offering, spriteProvider, locked, this.m_disabledMaterial);
                    view.onClick += () => { this.onOfferingClick.SafeInvoke(offeringId); };
                    this.m_list.Add(view.gameObject);
                }
            }
        }
    }
}
