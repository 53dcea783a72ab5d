/*
 * Init builds the card and sets the bar to the earlier xp, and PlayXp later shows the card and
 * animates the bar to the card's current xp, so Init must run first because PlayXp reads the
 * stored modification. SetXp serves both steps, rebuilding the level, bar fraction and texts from
 * a single xp value.
 */
using System;
using System.Collections;
using System.Globalization;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Reward
{
    /// <summary>
    /// One evolutive card in a reward screen: the card of its level and a bar filling from the xp
    /// it had to the xp it has now.
    /// </summary>
    public class EvolutiveCardElementView : MonoBehaviour
    {
        [SerializeField] private Transform m_cardDummy = null;
        [SerializeField] private Image m_progressBar = null;
        [SerializeField] private Text m_xpText = null;
        [SerializeField] private Text m_levelText = null;
        [SerializeField] private float m_fillDuration = 1f;

        private EvolutiveCardModification m_modification;

        public void Init(EvolutiveCardModification modification, EvolutiveCardsModifications modifications)
        {
            m_modification = modification;
            EvolutiveCard card = modification.Card;
            EvolutiveCardAsset asset = card.Data;

            var levels = asset.Data.Levels;
            // The clamp keeps the index inside the level list when the earlier xp maps past the
            // last level.
            int levelIndex = Mathf.Clamp(EvolutiveCardsHelper.GetLevelAtXp(modification.PreviousXp), 0, levels.Count - 1);
            TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(levels[levelIndex].RelatedTradingCardId);
            if (tradingCard != null)
            {
                CardView cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, tradingCard));
                cardView.transform.SetParent(m_cardDummy, false);
                cardView.transform.localPosition = Vector3.zero;
                cardView.EnableCollider(false);
            }
            // The card stays hidden until PlayXp shows it.
            m_cardDummy.gameObject.SetActive(false);
            SetXp(modification.PreviousXp);
        }

        public void Play()
        {
            StartCoroutine(PlayXp(null));
        }

        /// <summary>
        /// Shows the card, then fills the bar up to the new xp over m_fillDuration.
        /// </summary>
        public IEnumerator PlayXp(Action onCardVisible)
        {
            m_cardDummy.gameObject.SetActive(true);
            onCardVisible?.Invoke();

            int from = m_modification.PreviousXp;
            // The bar's target is the card's current xp, while the start is the xp recorded in the
            // modification.
            int to = m_modification.Card.m_xp;
            float elapsed = 0f;
            while (elapsed < m_fillDuration)
            {
                elapsed += Time.deltaTime;
                SetXp(Mathf.RoundToInt(Mathf.Lerp(from, to, elapsed / m_fillDuration)));
                yield return null;
            }
            // This sets the bar to its end even when m_fillDuration is zero or less and the loop
            // never runs.
            SetXp(to);
        }

        private void SetXp(int xp)
        {
            int level = EvolutiveCardsHelper.GetLevelAtXp(xp);
            int levelStart = EvolutiveCardsHelper.GetXpForLevel(level);
            int levelEnd = EvolutiveCardsHelper.GetXpForLevel(level + 1);
            // With levelStart 100, levelEnd 250 and xp 175, the fill is 75 / 150 = 0.5. When
            // levelEnd is not above levelStart the bar is drawn full, which also avoids a division
            // by zero.
            m_progressBar.fillAmount = levelEnd > levelStart ? (xp - levelStart) / (float)(levelEnd - levelStart) : 1f;
            m_xpText.text = xp.ToString(CultureInfo.InvariantCulture) + "/" + levelEnd.ToString(CultureInfo.InvariantCulture);
            // The level is shown counting from 1.
            m_levelText.text = GameSingleton.GetText(i18nTextKey.REWARD_LEVEL_SHORT, level + 1);
        }
    }
}
