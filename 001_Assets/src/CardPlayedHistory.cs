/*
 * Keeps a scrolling list of recently played cards, capped at m_maxItem, with the newest at the
 * top. add drops the oldest item when the list is full, creates a summon or spell item, hooks up
 * hover and click, and calls updateContent. updateContent stacks items downward from the newest,
 * tweens each to its local y, and resizes the content. Hovering an item unmasks it and shows the
 * preview. The history stays non-interactable until the 0.25 s delayed call runs, just after the
 * 0.2 s moves end.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

public class CardPlayedHistory : MonoBehaviour {
    #region Inspector Members
    [SerializeField]
    [Header("History part")]
    private CanvasGroup m_historyCanvasGroup;
    [SerializeField]
    private int m_maxItem = 6;
    [SerializeField]
    private ScrollRect m_scrolRect;
    [SerializeField]
    private RectTransform m_content;
    [SerializeField]
    private float m_itemSpacing;
    private CardPlayedHistoryItem m_lastAddedItem;

    [SerializeField]
    [Header("Prefab")]
    private CardPlayedHistoryItem m_summonItemPrefab;
    [SerializeField]
    private CardPlayedHistoryItem m_spellItemPrefab;

    [SerializeField]
    [Header("Card zoom part")]
    private MiniHistoryCardPreview m_cardPreview;
    #endregion

    private List<CardPlayedHistoryItem> m_itemList = new List<CardPlayedHistoryItem>();

    public Action OnItemClick;

    void Start() {
        m_cardPreview.gameObject.SetActive(false);
    }

    private void onItemEnter(CardPlayedHistoryItem item) {
        item.Maskable = false;
        m_cardPreview.ShowPreview(item.CardInstance, 0, 0.2f);
    }

    private void onItemExit(CardPlayedHistoryItem item) {
        item.Maskable = true;
        m_cardPreview.HidePreview(0, 0.2f);
    }

    public void add(CardInstance cardInstance, FightSide side) {
        // Only one item is removed per add, which keeps the count at m_maxItem at most.
        if(m_itemList.Count == m_maxItem) {
            CardPlayedHistoryItem firstItem = m_itemList[0];
            m_itemList.RemoveAt(0);
            Destroy(firstItem.gameObject);
        }

        CardPlayedHistoryItem item = createItem(cardInstance);
        item.setInfo(cardInstance, side);
        item.transform.SetAsLastSibling();
        // The item starts half its height above the content's top, so the move in updateContent
        // slides it down into the first slot.
        item.RectTransform.anchoredPosition = new Vector2(0, item.RectTransform.sizeDelta.y / 2);
        item.gameObject.SetActive(true);

        item.OnEnter += onItemEnter;
        item.OnExit += onItemExit;
        item.OnClick += i => OnItemClick.SafeInvoke();
        m_itemList.Add(item);

        // The animation of the previous newest item is jumped to its end before the new item takes
        // over.
        if(m_lastAddedItem != null) {
            m_lastAddedItem.cancelDisplayAnim();
        }
        m_lastAddedItem = item;

        // Scrolls to the top, where the newest item is placed.
        m_scrolRect.verticalNormalizedPosition = 1;
        updateContent();
    }

    private void updateContent() {
        float curY = m_itemSpacing;
        for(int i = 0; i < m_itemList.Count; ++i) {
            // Runs from newest to oldest. With spacing 10 and heights of 100, the newest goes to y
            // -60, the next to -170, and the content height ends at 230.
            CardPlayedHistoryItem item = m_itemList[m_itemList.Count - 1 - i];
            float h = item.RectTransform.sizeDelta.y;
            float y = -curY - h / 2;
            // Only the newest item is unmasked while it slides, so it can draw outside the scroll
            // viewport; the rest stay clipped.
            item.Maskable = item != m_lastAddedItem;
            LeanTween.cancel(item.gameObject);
            LeanTween.moveLocalY(item.gameObject, y, 0.2f);
            curY += h + m_itemSpacing;
        }
        m_content.sizeDelta = new Vector3(m_content.sizeDelta.x, curY);
        m_historyCanvasGroup.interactable = false;
        // Any delayed call still pending from an earlier add is replaced by the one scheduled
        // below.
        LeanTween.cancel(gameObject, true);
        LeanTween.delayedCall(gameObject, 0.25f, () => {
            m_lastAddedItem.Maskable = true;
            m_historyCanvasGroup.interactable = true;
        });
    }

    private CardPlayedHistoryItem createItem(CardInstance cardInstance) {
        // Summon cards use the summon prefab, and every other card type uses the spell prefab.
        CardPlayedHistoryItem item = cardInstance.TradingCard.CardType == com.pelnerix.omg.data.CardType.Summon ? m_summonItemPrefab : m_spellItemPrefab;
        CardPlayedHistoryItem newItem = GameObject.Instantiate<CardPlayedHistoryItem>(item);
        newItem.transform.SetParent(m_content, false);
        // The item stays inactive until add has set its info and position.
        newItem.gameObject.SetActive(false);
        return newItem;
    }
}
