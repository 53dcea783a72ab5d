/*
 * Shows a tier summary for a set of boosters. SetInfo destroys the previously spawned rows in the
 * container (except the background), resolves each BoosterId through GameSingleton and sums
 * quantities into bronze, silver and gold. It then fills the three optional counter texts and
 * spawns rows from a prefab. In full-details mode the rows are a title plus one row per non-empty
 * tier with a rarity gem sprite; otherwise a single row carries one combined text.
 * BoosterDetailEntry is the component each spawned row must carry, and its Init sets the row's
 * icon and text.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop
{
    public class BoosterDetailEntry : MonoBehaviour
    {
        [SerializeField]
        private Image m_rarity;

        [SerializeField]
        private Text m_description;

        [SerializeField]
        private GameObject[] m_objectsToHide;

        /// <summary>
        /// A null sprite marks a text-only row: the icon turns transparent and every object in
        /// m_objectsToHide is deactivated. A non-null sprite only swaps the icon and does not
        /// restore the colour or reactivate hidden objects.
        /// </summary>
        public void Init(Sprite rarity, string text)
        {
            if (rarity == null)
            {
                // Unity's bool conversion skips the icon when it is unassigned or destroyed.
                if (m_rarity)
                {
                    m_rarity.color = Color.clear;
                }
                for (var i = m_objectsToHide.Length - 1; i >= 0; i--)
                {
                    m_objectsToHide[i].SetActive(false);
                }
            }
            else
            {
                if (m_rarity)
                {
                    m_rarity.sprite = rarity;
                }
            }
            m_description.text = text;
        }
    }
    public class BoosterDetails : MonoBehaviour
    {
        [SerializeField]
        private Text m_goldBoostersText;

        [SerializeField]
        private Text m_silverBoostersText;

        [SerializeField]
        private Text m_bronzeBoostersText;

        [SerializeField]
        private GameObject m_container;

        [SerializeField]
        private GameObject m_detailsEntryPrefab;

        [SerializeField]
        private GameObject m_detailsContainerBG;

        [SerializeField]
        private bool m_fullDetails;

        /// <summary>
        /// Each call rebuilds the display from the given quantities; an empty dictionary yields
        /// zero counts, hides all three texts and still adds a summary or title row.
        /// </summary>
        public void SetInfo(Dictionary<BoosterId, int> boostersQuantity)
        {
            if (m_container)
            {
                // Destroy is deferred to the end of the frame, so the old rows still exist while
                // this call adds the new ones.
                foreach (Transform child in m_container.transform)
                {
                    if (child.gameObject != m_detailsContainerBG)
                        Destroy(child.gameObject);
                }
            }

            var bronzeQuantity = 0;
            var silverQuantity = 0;
            var goldQuantity = 0;

            foreach (var boosterQuantity in boostersQuantity)
            {
                var booster = GameSingleton.Instance.GetBooster(boosterQuantity.Key);

                // Boosters whose type is none of the three tiers are not counted.
                switch (booster.Type)
                {
                    case BoosterAsset.BoosterType.BRONZE:
                        bronzeQuantity += boosterQuantity.Value;
                        break;

                    case BoosterAsset.BoosterType.SILVER:
                        silverQuantity += boosterQuantity.Value;
                        break;

                    case BoosterAsset.BoosterType.GOLD:
                        goldQuantity += boosterQuantity.Value;
                        break;
                }
            }

            var totalbooster = bronzeQuantity + silverQuantity + goldQuantity;
            // Each booster counts as five cards, e.g. 2 gold and 1 bronze give totalbooster 3 and
            // cardsCount 15.
            var cardsCount = totalbooster * 5;

            if (m_goldBoostersText)
            {
                // A tier with zero boosters hides its text instead of showing 0.
                if (goldQuantity == 0)
                {
                    m_goldBoostersText.gameObject.SetActive(false);
                }
                else
                {
                    m_goldBoostersText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_GOLD_BOOSTER, goldQuantity);
                }
            }
            if (m_silverBoostersText)
            {
                if (silverQuantity == 0)
                {
                    m_silverBoostersText.gameObject.SetActive(false);
                }
                else
                {
                    m_silverBoostersText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_SILVER_BOOSTER, silverQuantity);
                }
            }

            if (m_bronzeBoostersText)
            {
                if (bronzeQuantity == 0)
                {
                    m_bronzeBoostersText.gameObject.SetActive(false);
                }
                else
                {
                    m_bronzeBoostersText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_BRONZE_BOOSTER, bronzeQuantity);
                }
            }

            if (m_fullDetails)
            {
                // The title row passes a null sprite, so it hides the icon parts of the entry.
                InitEntry(GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_TITLE, cardsCount), null);
                // Tiers map to rarity gems as gold to Infinite, silver to Krosmic and bronze to
                // Gold, and each row shows that tier's booster count.
                if (goldQuantity > 0)
                    InitDetailsEntry(com.pelnerix.omg.data.CardRarity.Infinite, GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_INFINITE, goldQuantity));
                if (silverQuantity > 0)
                    InitDetailsEntry(com.pelnerix.omg.data.CardRarity.Krosmic, GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_KROSMIC, silverQuantity));
                if (bronzeQuantity > 0)
                    InitDetailsEntry(com.pelnerix.omg.data.CardRarity.Gold, GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_RARE, bronzeQuantity));
            }
            else
            {
                // The localized template receives the counts in this fixed order, with the three
                // tier counts repeated after cardsCount; its placeholders decide which of them
                // appear.
                var text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_FULL, totalbooster, goldQuantity, silverQuantity, bronzeQuantity, cardsCount, goldQuantity, silverQuantity, bronzeQuantity);
                InitEntry(text, null);
            }
        }

        private void InitDetailsEntry(com.pelnerix.omg.data.CardRarity cardRarity, string text)
        {
            // Returns before the gem sprite is looked up when no prefab is assigned.
            if (!m_detailsEntryPrefab)
                return;

            var sprite = OmgMain.DeckConfiguration.GetRarityGemData(cardRarity).Sprite;
            InitEntry(text, sprite);
        }

        private void InitEntry(string text, Sprite sprite)
        {
            if (!m_detailsEntryPrefab)
                return;

            // The prefab must carry a BoosterDetailEntry, because GetComponent returns null
            // otherwise and Init is called on the result.
            var detailsEntry = Instantiate(m_detailsEntryPrefab).GetComponent<BoosterDetailEntry>();
            detailsEntry.Init(sprite, text);

            detailsEntry.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
        }
    }
}
