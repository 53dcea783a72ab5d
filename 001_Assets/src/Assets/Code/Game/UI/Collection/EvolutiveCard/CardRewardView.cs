/*
 * Builds one card reward tile. SetInfo looks up the trading card asset by its id, creates a card
 * view through the prefab factory, and puts it in the card container at a fixed 800 by 1024 size
 * with a centered pivot. It applies the disabled material when the reward is locked. A click on
 * the tile's button is raised as onClick.
 */
using System;

using Pelnerix.Framework.Helpers.Extensions;

using com.pelnerix.omg.data;

using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    public class CardRewardView : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_cardContainer;

        [SerializeField]
        private Button m_button;

        public event Action onClick;

        private CardView m_cardView;

        private void Awake()
        {
            this.m_button.onClick.AddListener(() => { this.onClick.SafeInvoke(); });
        }

        public void SetInfo(TradingCardId cardId, bool locked, Material disabledMat)
        {
            TradingCardAsset card = GameSingleton.Instance.GetTradingCard(cardId);
            this.m_cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, card));
            this.m_cardView.name = "Card";
            this.m_cardView.transform.SetParent(this.m_cardContainer.transform, false);
            // Index 1 places the card right after the container's first child, not at the end of
            // the container.
            this.m_cardView.transform.SetSiblingIndex(1);

            this.m_cardView.ApplyEffectMaterial(locked ? disabledMat : null);

            RectTransform cardViewRt = this.m_cardView.GetComponent<RectTransform>();
            cardViewRt.pivot = Vector2.one*0.5f;
            cardViewRt.sizeDelta = new Vector2(800f, 1024f);
            cardViewRt.anchoredPosition = Vector2.zero;
            this.m_cardView.gameObject.SetActive(true);
        }
    }
}
