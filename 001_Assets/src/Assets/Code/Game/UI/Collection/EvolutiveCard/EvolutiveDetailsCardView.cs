/*
 * Builds a detail popup for one evolutive card: it fills each level row, the title and
 * description, and a bar showing XP progress toward the top level. Awake forwards every level
 * row's click events and makes both the close button and the background close the popup. SetInfo
 * reads the card's XP and level from the player profile, or uses 0 when there is no entry. A card
 * click stores the id, subscribes SelectCard to OnCloseComplete and closes the menu. SelectCard
 * then raises onCardClick and unsubscribes itself, so the selection is reported only after the
 * close completes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.UI.Collection;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    public class EvolutiveDetailsCardView : AnimatedMenu
    {
        /// <summary>
        /// Top level: the bar splits its full width into this many equal segments, and at or above
        /// this level no partial progress is added.
        /// </summary>
        private const int MaxEvolutiveCardLevel = 8;

        /// <summary>
        /// Level rows, filled by SetInfo; Awake forwards their click events to this view.
        /// </summary>
        [SerializeField] private List<EvolutiveCardLevel> m_levels;

        [SerializeField] private Text m_title;
        [SerializeField] private Text m_description;

        [SerializeField] protected Image m_evolutiveCardProgressBar;
        [SerializeField] protected Text m_evolutiveCardProgressText;

        [SerializeField, Header("Offering Sprites")] private Sprite m_bookSprite;
        [SerializeField] private Sprite m_videoSprite;
        [SerializeField] private Sprite m_treasureSprite;
        [SerializeField] private Sprite m_puzzleSprite;
        [SerializeField] private Sprite m_eliacubeSprite;
        [SerializeField] private Sprite m_storySprite;

        [SerializeField] private Button m_closeButton;
        [SerializeField] private Image m_closeBackground;

        /// <summary>
        /// Bar width measured once in Awake and used as 100% when SetInfo resizes the bar.
        /// </summary>
        private int m_progressBarImageTotalWidth;

        /// <summary>
        /// Card id kept between the click and the end of the close, then read by SelectCard.
        /// </summary>
        private TradingCardId m_nextCardId;
        private OfferingId m_nextOffering;


        public event Action<TradingCardId> onCardClick;
        public event Action<OfferingId> onOfferingId;

        /// <summary>
        /// Chooses the icon for an offering type; any type without a case here, such as Card, gets
        /// null. Passed to each level row as its sprite provider.
        /// </summary>
        public Sprite GetSprite(OfferingType type)
        {
            switch (type)
            {
                case OfferingType.Book:
                    return m_bookSprite;
                case OfferingType.Eliacube:
                    return m_eliacubeSprite;
                case OfferingType.Puzzle:
                    return m_puzzleSprite;
                case OfferingType.Story:
                    return m_storySprite;
                case OfferingType.Treasure:
                    return m_treasureSprite;
                case OfferingType.Video:
                    return m_videoSprite;
                default:
                    return null;
            }
        }


        protected override void Awake()
        {
            base.Awake();

            foreach (var level in m_levels)
            {
                level.onCardClick += OnCardClick;
                level.onOfferingClick += OnOfferingClick;
            }

            if (m_evolutiveCardProgressBar)
            {
                var rect = m_evolutiveCardProgressBar.GetComponent<RectTransform>();
                // A pivot of (0, 0.5) pins the left edge, so a later width change grows or shrinks
                // the bar to the right only.
                rect.pivot = Vector2.up * .5f;
                m_progressBarImageTotalWidth = (int)rect.rect.width;
            }

            // Both close paths pass false, so listeners open no card popup afterward.
            m_closeButton.onClick.AddListener(() => { CloseUI(false); });
            m_closeBackground.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, e => { CloseUI(false); });
        }

        public event Action<bool> onCloseUI;

        public void SetInfo(EvolutiveCardAsset card)
        {
            Assets.Code.Game.EvolutiveCards.EvolutiveCard evolutiveInfo = OmgMain.PlayerProfile.GetEvolutiveCard(card.Data.Id);
            int xp = evolutiveInfo != null ? evolutiveInfo.m_xp : 0;
            int currentLevel = evolutiveInfo != null ? evolutiveInfo.m_level : 0;

            foreach (var level in m_levels)
            {
                level.SetInfo(card, currentLevel, GetSprite);
            }

            var displayedCardName = i18n.DisplayedName(card).ToUpperInvariant();
            m_title.text = GameSingleton.GetText(i18nTextKey.UI_EVOLUTIVE_CARD_DETAILS_TITLE, displayedCardName);
            m_description.text = GameSingleton.GetText(i18nTextKey.UI_EVOLUTIVE_CARD_DETAILS_DESCRIPTION, displayedCardName, displayedCardName, displayedCardName);

            // The bar level comes from XP through the helper, not from the stored level used for
            // the rows.
            var evolutionLevel = EvolutiveCardsHelper.GetLevelAtXp(xp);
            int nextlevel = -1;
            float nextLevelProgress = 0f;
            if (evolutionLevel < MaxEvolutiveCardLevel)
            {
                nextlevel = evolutionLevel + 1;
                var currentLevelXp = EvolutiveCardsHelper.GetXpForLevel(evolutionLevel);
                var nextLevelXp = EvolutiveCardsHelper.GetXpForLevel(nextlevel);
                // Fraction of the way through the current level; e.g. with 100 XP for the current
                // level, 300 for the next and 200 earned, (200-100)/(300-100) = 0.5.
                nextLevelProgress = (float)(xp - currentLevelXp) / (nextLevelXp - currentLevelXp);
            }

            // Each level is 1/8 of the bar, so level 2 at 0.5 gives 2.5/8 = 0.3125; at level 8 the
            // progress stays 0 and the result is 1.0.
            var currentProgress = (evolutionLevel + nextLevelProgress) * (1 / (float)MaxEvolutiveCardLevel);

            // update progress bar
            if (m_evolutiveCardProgressBar)
            {
                var borders = m_evolutiveCardProgressBar.sprite.border;
                // Border x and w are the left and right slice widths; clamping to their sum keeps
                // the nine-sliced sprite from collapsing below its borders.
                var minSpriteWidth = borders.w + borders.x;

                var currentPixels = Math.Max(m_progressBarImageTotalWidth * currentProgress, minSpriteWidth);
                var rect = m_evolutiveCardProgressBar.GetComponent<RectTransform>();
                rect.sizeDelta = new Vector2(currentPixels, rect.sizeDelta.y);

                // Hidden at zero progress, because the clamp above would otherwise still show a
                // bar of minimum width.
                m_evolutiveCardProgressBar.gameObject.SetActive(!Mathf.Approximately(currentProgress, 0f));

                // Shows total XP against the XP for the top level, not the next level; it is only
                // set when the bar exists.
                m_evolutiveCardProgressText.text = xp.ToString(CultureInfo.InvariantCulture) + @"/" + EvolutiveCardsHelper.GetXpForLevel(MaxEvolutiveCardLevel);
            }
            
        }

        /// <summary>
        /// Selection is deferred to OnCloseComplete, so onCardClick fires after the menu finishes
        /// closing, not while it is still open.
        /// </summary>
        private void OnCardClick(TradingCardId card)
        {
            m_nextCardId = card;
            OnCloseComplete += SelectCard;
            CloseUI(true);
        }

        private void SelectCard()
        {
            onCardClick.SafeInvoke(m_nextCardId);
            // Unsubscribing stops a later close from raising the same card click again.
            OnCloseComplete -= SelectCard;
        }

        private void OnOfferingClick(OfferingId card)
        {
            m_nextOffering = card;
        }

        private void SelectOffering()
        {
            onOfferingId.SafeInvoke(m_nextOffering);
            OnCloseComplete -= SelectOffering;
        }

        /// <summary>
        /// Listeners get the flag that says whether a card popup should follow this close.
        /// </summary>
        public void CloseUI(bool andOpenCardPopup)
        {
            Close();
            onCloseUI.SafeInvoke(andOpenCardPopup);
        }
    }
}
