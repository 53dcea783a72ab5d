/*
 * Shows a set of cards in a single scrolling grid without paging. setCards returns all pooled card
 * views, then looks up each card id through GameSingleton, places a pooled view of the matching
 * type under the content grid and scrolls back to the start. Cell size comes from the content
 * height and fixed row count and is recomputed on every resize, along with the scale of each busy
 * view. The tooltip is created on first show and destroyed with the component.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Slot = CardListSlot;

public class CardListScrollable : MonoBehaviour
{
    [SerializeField] private ScrollRect m_scrollRect;
    [SerializeField] private GridLayoutGroup m_contentGridLayout;
    [SerializeField] private CardListCardSlot m_cardSlotPrefab;

    /// <summary>
    /// Scale that fits a card of the prefab's original height into one cell.
    /// </summary>
    private float CardScale => m_contentGridLayout.cellSize.y / m_cardSlotPrefab.OriginalCardSize.y;

    private CardViewPool m_cardViewPool;

    private CardCapacitiesTooltipUI m_cardCapabilitiesTooltip;

    private void Awake()
    {
        m_cardViewPool = new CardViewPool("Card List Cardiew Pool");
    }

    private void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.destroy();
            m_cardViewPool = null;
        }

        if (m_cardCapabilitiesTooltip != null)
        {
            Destroy(m_cardCapabilitiesTooltip.gameObject);
            m_cardCapabilitiesTooltip = null;
        }
    }

    private void OnRectTransformDimensionsChange()
    {
        UpdateGridSize();
    }

    /// <summary>
    /// All views are released first so the pool can reuse them; cards are laid out in the
    /// dictionary's enumeration order.
    /// </summary>
    public void setCards(IDictionary<TradingCardId, int> cards)
    {
        m_cardViewPool.releaseAllItem();
        foreach (var card in cards)
        {
            setupCard(card.Key, card.Value);
        }
        // 0 puts the scroll view back at its left edge.
        m_scrollRect.horizontalNormalizedPosition = 0f;
    }

    private void UpdateGridSize()
    {
        // Only a fixed row count is handled; other constraints log an error and keep the old cell
        // size.
        if (m_contentGridLayout.constraint != GridLayoutGroup.Constraint.FixedRowCount)
        {
            Debug.LogError("[CardListScrollable] case not handled : " + m_contentGridLayout.constraint);
            return;
        }
        // compute max column and padding
        RectTransform rt = m_contentGridLayout.transform as RectTransform;
        float gridHeight = rt.rect.height;
        float paddingY = m_contentGridLayout.padding.bottom + m_contentGridLayout.padding.top;
        float spaceY = m_contentGridLayout.spacing.y;

        int constraintCount = m_contentGridLayout.constraintCount;
        if (constraintCount <= 0)
            constraintCount = 1;

        // Example: height 400, vertical padding 20, spacing 10, 2 rows gives (400 - 20 - 10) / 2 =
        // 185.
        float cardHeight = (gridHeight - paddingY - (spaceY * (constraintCount - 1))) / constraintCount;
        float cardWidthCalc = cardHeight * m_cardSlotPrefab.OriginalCardRatio;

        m_contentGridLayout.cellSize = new Vector2(cardWidthCalc, cardHeight);
        // The pool is null after OnDestroy, so a late resize skips rescaling.
        if (m_cardViewPool != null)
        {
            foreach (var cards in m_cardViewPool.BusyPool)
            {
                foreach (var cardView in cards.Value)
                {
                    cardView.transform.localScale = Vector3.one * CardScale;
	            }
	        }
	    }
    }

    private CardView setupCard(TradingCardId cardId, int count)
	{
        var card = GameSingleton.Instance.GetTradingCard(cardId);
        bool isNewCard;
        var cardView = m_cardViewPool.getFreeItem(card.CardType, out isNewCard);
		// Parented straight under the grid, so the layout group positions each view.
		cardView.transform.SetParent(m_contentGridLayout.transform, false);
        cardView.transform.localPosition = Vector3.zero;
        cardView.SetCardInstance(new CardInstance(0, card), null, null);
        cardView.transform.localScale = Vector3.one * CardScale;

        cardView.gameObject.SetActive(true);

        return cardView;
    }

    private void showCardTooltip(CardView cardView)
    {
        // Created once and reused for every later card.
        if (m_cardCapabilitiesTooltip == null)
        {
            m_cardCapabilitiesTooltip = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
            m_cardCapabilitiesTooltip.Maskable = false;
        }

        m_cardCapabilitiesTooltip.attachToCard(cardView, CardCapacitiesTooltipUI.HorizontalAlignement.LEFT, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM);
        m_cardCapabilitiesTooltip.Open();
    }

    private void hideCardTooltip(CardView cardView)
    {
        if (m_cardCapabilitiesTooltip != null)
        {
            m_cardCapabilitiesTooltip.Close();
        }
    }
}
