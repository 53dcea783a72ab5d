/*
 * Shows a list of trading cards as fixed-size pages in a grid, with arrow buttons to move between
 * pages. UpdateGrid sizes the cells from the grid height and row count, fits as many columns as
 * the width allows, and creates one dummy transform per cell. setPages then fills each dummy with
 * a pooled card slot or empty slot, fades the old page out and the new one in, and releases the
 * old slots when the transition ends. Grid rebuilds are deferred through m_needGridUpdate, which a
 * resize sets and Update or the next setPages consumes. Per-id counts are pushed to the visible
 * slots and forwarded through OnCardViewStateUpdate.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Slot = CardListSlot;



public class CardList : MonoBehaviour
{
	[SerializeField] protected GridLayoutGroup m_gridLayout;
	[SerializeField] protected RectTransform m_maskRect;
	/// <summary>
	/// Separators drawn between rows, between columns and at the inner crossings; UpdateSeparators
	/// sizes and shows or hides each one.
	/// </summary>
	[SerializeField] protected HorizontalOrVerticalSeparatorLayout m_horizontalSeparator;
	[SerializeField] protected HorizontalOrVerticalSeparatorLayout m_verticalSeparator;
	[SerializeField] protected GridSeparatorLayout m_gridSeparator;

	[SerializeField, Header("Card Anim")] protected LeanTweenType m_cardTweenEaseIn = LeanTweenType.easeOutBack;
	[SerializeField] protected LeanTweenType m_cardTweenEaseOut = LeanTweenType.easeInBack;
	[SerializeField] protected float m_cardTweenTranslationDuration = 0.2f;
	[SerializeField] protected float m_cardTweenAlphaDuration = 0.2f;
	/// <summary>
	/// Per-slot stagger: slot i starts fading at delay + i * m_cardTweenStepDelay, so cards appear
	/// one after another.
	/// </summary>
	[SerializeField] protected float m_cardTweenStepDelay = 0.02f;
	/// <summary>
	/// Delay before the new page starts fading in while the old page fades out.
	/// </summary>
	[SerializeField] protected float m_pageSwitchDelay = 0.3f;

	[SerializeField, Header("Prefab")] protected CardListCardSlot m_cardSlotPrefab;
	[SerializeField] protected CardListEmptySlot m_emptySlotPrefab;

	[SerializeField, Header("Buttons Arrow")]
	protected Button m_arrowLeftButton;
	[SerializeField] protected Button m_arrowRightButton;

	/// <summary>
	/// Raised only on page changes that use visual transitions.
	/// </summary>
	[HideInInspector] public UnityEvent PageSoundArrow;

	public event Action<CardListSlot, PointerEventData> OnCardClick;
	public event Action<int, int> OnPageChanged;
	public event Action<CardListSlot, PointerEventData> OnCardBeginDrag;
	public event Action<CardListSlot, PointerEventData> OnCardDrag;
	public event Action<CardListSlot, PointerEventData> OnCardEngDrag;
	public event Action<CardListSlot, PointerEventData> OnCardEnter;
	public event Action<CardListSlot, PointerEventData> OnCardExit;
	/// <summary>
	/// A plain delegate rather than an event; updateCardState invokes it with each card view and
	/// its count.
	/// </summary>
	public Action<CardView, int> OnCardViewStateUpdate;

	/// <summary>
	/// Ordered list shown page by page; a card's page is its index divided by m_cardPerPage.
	/// setPages reads its Count, so setCards must be given a non-null list.
	/// </summary>
	protected List<TradingCardAsset> m_cards;
	protected IDictionary<TradingCardId, int> m_cardCount;

	private CardViewPool m_cardViewPool;
	private MonobehaviourPool<CardListSlot> m_cardSlotPool;
	private MonobehaviourPool<CardListSlot> m_emptySlotPool;
	/// <summary>
	/// One dummy per grid cell, parented under the grid layout; setPages parents each page slot to
	/// one dummy.
	/// </summary>
	private Transform[] m_cardDummy;
	/// <summary>
	/// Columns times rows, at least 1.
	/// </summary>
	private int m_cardPerPage;
	private int m_currentPageIndex;
	/// <summary>
	/// The two page lists are swapped on every page change instead of reallocated.
	/// </summary>
	private List<CardListSlot> m_currentPage = new List<CardListSlot>();
	private List<CardListSlot> m_previousPage = new List<CardListSlot>();
	/// <summary>
	/// True while fade tweens run; page requests that do not cancel transitions are ignored
	/// meanwhile.
	/// </summary>
	private bool m_isInPageTransition;
	/// <summary>
	/// Starts true so the first Update or setPages builds the grid.
	/// </summary>
	private bool m_needGridUpdate = true;
	/// <summary>
	/// First card index remembered across SwitchNbLines calls so repeated line switches keep
	/// returning to the same card; -1 means nothing remembered, and arrow clicks and setCards reset
	/// it.
	/// </summary>
	private int m_lastFirstCardIndexOnPageBeforeSwitch = -1;

	/// <summary>
	/// Example: a cell height of 300 with a prefab card height of 600 gives a slot scale of 0.5.
	/// </summary>
	private float CardScale => m_gridLayout.cellSize.y / m_cardSlotPrefab.OriginalCardSize.y;

	public IDictionary<TradingCardId, int> CardCount => m_cardCount;

	public int NbLines => m_gridLayout.constraintCount;

	private void Awake()
	{
		m_cardViewPool = new CardViewPool("CardList CardView pool");
		m_cardSlotPool = MonobehaviourPool<CardListSlot>.init("CardList card slot pool", m_cardSlotPrefab);
		m_emptySlotPool = MonobehaviourPool<CardListSlot>.init("CardList empty slot pool", m_emptySlotPrefab);
	}

	private void OnDestroy()
	{
		if (m_cardViewPool != null)
		{
			m_cardViewPool.destroy();
			m_cardViewPool = null;
		}
		if (m_cardSlotPool != null)
		{
			m_cardSlotPool.destroy();
			m_cardSlotPool = null;
		}
		if (m_emptySlotPool != null)
		{
			m_emptySlotPool.destroy();
			m_emptySlotPool = null;
		}
	}

	private void Start()
	{
		// Arrows pass cancelTransition false, so a click during a running fade is dropped.
		m_arrowRightButton.onClick.AddListener(delegate
		{
			m_lastFirstCardIndexOnPageBeforeSwitch = -1;
			setPages(m_currentPageIndex + 1, false, true);
		});
		m_arrowLeftButton.onClick.AddListener(delegate
		{
			m_lastFirstCardIndexOnPageBeforeSwitch = -1;
			setPages(m_currentPageIndex - 1, false, true);
		});
	}

	/// <summary>
	/// Deferred rebuild after a resize, then an instant refill of the same page without fades.
	/// </summary>
	private void Update()
	{
		if (m_needGridUpdate && m_cards != null && isActiveAndEnabled)
		{
			UpdateGrid();
			setPages(m_currentPageIndex, true, false);
		}
	}

	/// <summary>
	/// The current page index is kept unless reset; setPages clamps it to the last page if the new
	/// list is shorter.
	/// </summary>
	public void setCards(List<TradingCardAsset> cards, bool resetPageIndex = false, bool withTransitions = true)
	{
		m_cards = cards;
		m_lastFirstCardIndexOnPageBeforeSwitch = -1;
		if (resetPageIndex)
			m_currentPageIndex = 0;
		setPages(m_currentPageIndex, true, withTransitions);
	}

    /// <summary>
    /// Only changes the layout settings; the grid is rebuilt on the next flagged update.
    /// </summary>
    public void InitNbLines(int nbLines)
    {
	    m_gridLayout.constraint = GridLayoutGroup.Constraint.FixedRowCount;
	    m_gridLayout.constraintCount = nbLines;
    }

    public void SwitchNbLines(int nbLines)
    {
	
	    m_gridLayout.constraintCount = nbLines;
	    // Must run before UpdateGrid, which clears m_currentPage and would make this read 0.
	    if (m_lastFirstCardIndexOnPageBeforeSwitch == -1)
		    m_lastFirstCardIndexOnPageBeforeSwitch = GetFirstCardIndexOnPage();

	    UpdateGrid();

	    // Example: with 5 columns and 3 rows (15 per page), page 2 starts at card 30; switching to
	    // 2 rows gives 10 per page and page 3, which still starts with card 30.
	    m_currentPageIndex = GetPageByCardIndex(m_lastFirstCardIndexOnPageBeforeSwitch);
	    setPages(m_currentPageIndex, true, false);
    }

	/// <summary>
	/// Only flags the grid; the rebuild happens in Update or the next setPages.
	/// </summary>
	private void OnRectTransformDimensionsChange()
	{
		m_needGridUpdate = true;
	}

	private void UpdateGrid()
	{
		// Both page lists are emptied and every slot returned to its pool before the grid
		// children, including the old dummies, are destroyed.
		m_previousPage.Clear();
		m_currentPage.Clear();

		ReleaseAllSlot();
		// force destroy because there is the matchingSeparator inside CardGrid
        foreach (Transform child in m_gridLayout.transform)
        {
            Destroy(child.gameObject);
        }

		// compute max column and padding
		RectTransform rt = m_gridLayout.transform as RectTransform;
		float gridHeight = rt.rect.height;
		float gridWidth = rt.rect.width;

		float paddingY = m_gridLayout.padding.bottom + m_gridLayout.padding.top;
		float spaceY = m_gridLayout.spacing.y;

		int constraintCount = m_gridLayout.constraintCount;
		if (constraintCount <= 0)
			constraintCount = 1;

		// Example: height 600, vertical padding 20, spacing 10, 2 rows gives (600 - 20 - 10) / 2 =
		// 285 per card; a ratio of 0.7 makes the width 199.5.
		var cardHeight = Mathf.Max(0f, (gridHeight - paddingY - (spaceY * (constraintCount - 1))) / constraintCount);
		var cardWidth = cardHeight * m_cardSlotPrefab.OriginalCardRatio;

		var columns = Mathf.FloorToInt((gridWidth) / cardWidth);
		if (columns <= 0)
			columns = 1;
		// Leftover width is split into columns + 1 gaps; with a 1000 wide grid, 5 columns of 199.5
		// leave 2.5, giving about 0.42 each. A single column gets no spacing.
		var paddingBetween = columns > 1 ? (gridWidth - (columns * cardWidth)) / (columns + 1) : 0;

		m_gridLayout.cellSize = new Vector2(cardWidth, cardHeight);
		m_gridLayout.spacing = new Vector2(paddingBetween, m_gridLayout.spacing.y);
		// Separators are spaced by the full cell pitch, cell size plus spacing.
		UpdateSeparators(constraintCount, columns, cardWidth + paddingBetween, cardHeight + m_gridLayout.spacing.y);

		// create dummy for calculation (1 dummy = 1 card)
		m_cardPerPage = Math.Max(1, columns * constraintCount);
		m_cardDummy = new Transform[m_cardPerPage];
		for (int i = 0; i < m_cardPerPage; ++i)
		{
			var d = new GameObject("CardDummy").AddComponent<RectTransform>();
			d.SetParent(m_gridLayout.transform, false);
			m_cardDummy[i] = d;
		}

		m_needGridUpdate = false;
	}

	/// <summary>
	/// N rows need N - 1 horizontal separators and N columns need N - 1 vertical ones; the
	/// crossings grid holds their product, e.g. 3 rows by 5 columns gives 2, 4 and 8.
	/// </summary>
	private void UpdateSeparators(int lines, int columns, float spaceX, float spaceY)
	{
		if (lines > 1)
		{
			m_horizontalSeparator.gameObject.SetActive(true);
			m_horizontalSeparator.setNbElement(lines - 1);
			m_horizontalSeparator.setSpace(spaceY);
		}
		else
		{
			m_horizontalSeparator.gameObject.SetActive(false);
		}

		if (columns > 1)
		{
			m_verticalSeparator.gameObject.SetActive(true);
			m_verticalSeparator.setNbElement(columns - 1);
			m_verticalSeparator.setSpace(spaceX);
		}
		else
		{
			m_verticalSeparator.gameObject.SetActive(false);
		}

		if (lines > 1 && columns > 1)
		{
			m_gridSeparator.gameObject.SetActive(true);
			m_gridSeparator.setNbElement(Mathf.FloorToInt((lines - 1) * (columns - 1)));
			m_gridSeparator.setSpace(new Vector2(spaceX, spaceY));
			m_gridSeparator.setsetConstraint(lines - 1);
		}
		else
		{
			m_gridSeparator.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Returns the parent of the card view, which setupCard sets to the slot's CardDummy; null when
	/// the card is not on the current page.
	/// </summary>
	public RectTransform GetCardTransform(TradingCardAsset card)
	{
		var cardView = GetCardOnCurrentPage(card);
		var cardDummy = cardView == null ? null : cardView.transform.parent;
		return cardDummy == null ? null : cardDummy.GetComponent<RectTransform>();
	}

	/// <summary>
	/// Only affects the card if it is on the current page; otherwise nothing happens.
	/// </summary>
	public void HighlightCard(TradingCardAsset card)
	{
		var slot = GetCardOnCurrentPage(card);
		if (slot)
		{
			slot.TweenHighlightAlpha(1f, 0.2f, true);
		}
	}

	public void UnhighlightCard(TradingCardAsset card)
	{
		var slot = GetCardOnCurrentPage(card);
		if (slot)
		{
			slot.TweenHighlightAlpha(0f, 0.2f, true);
		}
	}

	/// <summary>
	/// Matches by asset reference and returns the first matching card slot; empty slots are
	/// skipped.
	/// </summary>
	private CardView GetCardOnCurrentPage(TradingCardAsset card)
	{
		for (int i = 0, iMax = m_currentPage.Count; i < iMax; i++)
		{
			if (m_currentPage[i].Type == Slot.SlotType.Card
			    && m_currentPage[i].CardView.CardInstance.TradingCard == card)
			{
				return m_currentPage[i].CardView;
			}
		}
		return null;
	}

	/// <summary>
	/// A card not in the list gives IndexOf -1, which GetPageByCardIndex maps to page 0.
	/// </summary>
	public void GotoCard(TradingCardAsset card)
	{
		m_currentPageIndex = GetPageByCardAsset(card);
		setPages(m_currentPageIndex, true, true);
	}

	private int GetPageByCardAsset(TradingCardAsset card)
	{
		if ((m_cards == null) || (m_cards.Count == 0))
		{
			return 0;
		}
		var cardIndex = m_cards.IndexOf(card);
		return GetPageByCardIndex(cardIndex);
	}

	private int GetPageByCardIndex(int cardIndex)
	{
		// Catches -1 from a failed IndexOf as well as index 0.
		if ((cardIndex <= 0) || (m_cardPerPage <= 0))
		{
			return 0;
		}
		return (cardIndex / m_cardPerPage);
	}

	/// <summary>
	/// Gives 0 when the page is empty or starts with an empty slot.
	/// </summary>
	private int GetFirstCardIndexOnPage()
	{
		if (m_currentPage == null)
		{
			return 0;
		}
		if (m_currentPage.Count == 0)
		{
			return 0;
		}
		if (m_currentPage[0].Type != Slot.SlotType.Card)
		{
			return 0;
		}
		return m_cards.IndexOf(m_currentPage[0].CardView.TradingCard);
	}

	public void setCardCount(IDictionary<TradingCardId, int> cardCount)
	{
		m_cardCount = cardCount;
		updateCardCount();
	}

	/// <summary>
	/// Reads through the indexer, so the id must already be a key of the count map.
	/// </summary>
	public bool hasCard(TradingCardId cardId)
	{
		if (m_cardCount == null)
			return false;
		return m_cardCount[cardId] > 0;
	}

	/// <summary>
	/// The id must already be a key; visible slots are refreshed after the change.
	/// </summary>
	public void addCard(TradingCardId cardId)
	{
		m_cardCount[cardId]++;
		updateCardCount();
	}

	public void removeCard(TradingCardId cardId)
	{
		m_cardCount[cardId]--;
		updateCardCount();
	}

	/// <summary>
	/// Walks every busy card slot in the pool, which during a fade includes both pages; ids missing
	/// from the map are shown as 0.
	/// </summary>
	public void updateCardCount()
	{
		if (m_cardSlotPool == null) return;
		foreach (var slot in m_cardSlotPool.BusyList)
		{
			var cardId = slot.CardView.TradingCard.Id;
			if (m_cardCount.ContainsKey(cardId))
			{
				int count = m_cardCount[cardId];
				slot.Count = count;
				updateCardState(slot.CardView, count);
			}
			else
			{
				slot.Count = 0;
				updateCardState(slot.CardView, 0);
			}
		}
	}

	private void setPages(int pageIndex, bool cancelTransition = false, bool useVisualTransitions = true)
	{
		if (m_needGridUpdate)
		{
			UpdateGrid();
		}

		// A running fade is either finished at once (alpha snapped, old slots released) or the new
		// request is dropped.
		if (m_isInPageTransition)
		{
			if (cancelTransition)
			{
				onPageTransitionComplete();
			}
			else
			{
				return;
			}
		}

		// The old current page becomes the previous page, and the recycled list is emptied for the
		// new one.
		var temp = m_previousPage;
		m_previousPage = m_currentPage;
		m_currentPage = temp;
		m_currentPage.Clear();
		m_currentPage.Capacity = m_cardPerPage;

		// Example: 23 cards at 10 per page gives ceil(2.3) = 3 pages, so a request for page 5
		// becomes page 2; an empty list gives 0 pages and page 0 filled with empty slots.
		var pageCount = Mathf.CeilToInt(m_cards.Count / (float) m_cardPerPage);
		pageIndex = Mathf.Min(pageIndex, Mathf.Max(0, pageCount - 1));

		for (var i = 0; i < m_cardPerPage; i++)
		{
			// Cells past the end of the list get empty slots, so every page holds exactly
			// m_cardPerPage slots.
			var cardIndex = i + pageIndex * m_cardPerPage;

			CardListSlot slot;
			if (cardIndex < m_cards.Count)
			{
				// A card with no entry in the count map shows 0.
				slot = setupCard(m_cards[cardIndex], m_cardCount.GetIfExists(m_cards[cardIndex].Id, 0), m_cardDummy[i]);
			}
			else
			{
				slot = setupEmptyCard(m_cardDummy[i]);
			}
			m_currentPage.Add(slot);
		}

		if (useVisualTransitions)
		{
			m_isInPageTransition = true;
			if (m_previousPage.Count > 0)
			{
				// Direction compares against the old m_currentPageIndex, which is only updated
				// below, so this must stay before that assignment.
				var fadeTween = hidePage(m_previousPage, pageIndex >= m_currentPageIndex, 0);
				var showTween = showPage(m_currentPage, pageIndex >= m_currentPageIndex, m_pageSwitchDelay);
				// The show tweens start m_pageSwitchDelay later than the hide tweens, so the last
				// show tween normally finishes last and closes the transition.
				if (showTween != null)
				{
					showTween.setOnComplete(onPageTransitionComplete);
				}
				else if (fadeTween != null)
				{
					fadeTween.setOnComplete(onPageTransitionComplete);
				}
				else
				{
					onPageTransitionComplete();
				}
			}
			else
			{
				var showTween = showPage(m_currentPage, pageIndex >= m_currentPageIndex, 0);
				if (showTween != null)
				{
					showTween.setOnComplete(onPageTransitionComplete);
				}
				else
				{
					onPageTransitionComplete();
				}
			}
		}
		else
		{
			// Without fades the old page is released immediately.
			onPageTransitionComplete();
		}
		m_currentPageIndex = pageIndex;
		updateArrows();
		if (m_previousPage.Count > 0 || m_currentPage.Count > 0)
		{
			if (useVisualTransitions)
			{
				PageSoundArrow.SafeInvoke();
			}
		}
		// Listeners get the clamped page index and the total page count.
		OnPageChanged.SafeInvoke(pageIndex, pageCount);
	}

	/// <summary>
	/// fromRight plays slots in order, otherwise in reverse; each slot's tweens are cancelled first
	/// and alpha set to 0 so it stays hidden until its delayed fade starts. Returns the last tween
	/// started, which has the largest delay, or null for an empty list.
	/// </summary>
	private LTDescr showPage(List<CardListSlot> slotList, bool fromRight, float delay)
	{
		LTDescr result = null;
		for (int i = 0; i < slotList.Count; i++)
		{
			var slotIndex = fromRight ? i : slotList.Count - 1 - i;
			var slot = slotList[slotIndex];
            LeanTween.cancel(slot.gameObject, false);
			slot.CanvasGroup.alpha = 0f;

            result = LeanTween.value(slot.gameObject, a => slot.CanvasGroup.alpha = a, 0f, 1f, m_cardTweenAlphaDuration).setDelay(delay + m_cardTweenStepDelay * i);
		}
		return result;
	}

	private LTDescr hidePage(List<CardListSlot> slotList, bool toLeft, float delay)
	{
		LTDescr result = null;
		for (var i = 0; i < slotList.Count; i++)
		{
			int slotIndex = toLeft ? i : slotList.Count - 1 - i;
			var slot = slotList[slotIndex];
            LeanTween.cancel(slot.gameObject, false);

            // Fades from the current alpha, so a half-shown slot fades out without a jump.
            result = LeanTween.value(slot.gameObject, a => slot.CanvasGroup.alpha = a, slot.CanvasGroup.alpha, 0f, m_cardTweenAlphaDuration).setDelay(delay + m_cardTweenStepDelay * i);
		}
		return result;
	}

	/// <summary>
	/// Snaps the new page to full alpha with x reset to 0, then returns every old slot to its pool.
	/// </summary>
	private void onPageTransitionComplete()
	{
		for (var i = 0; i < m_currentPage.Count; i++)
		{
			var slot = m_currentPage[i];
			slot.CanvasGroup.alpha = 1f;
			slot.gameObject.transform.localPosition = m_currentPage[i].gameObject.transform.localPosition.WithX(0f);
		}
		for (var i = 0; i < m_previousPage.Count; i++)
		{
			ReleaseSlot(m_previousPage[i]);
		}
		m_isInPageTransition = false;
	}

	private void updateArrows()
	{
		// With no cards pageCount is 0, so both arrows are disabled.
		var pageCount = Mathf.CeilToInt(m_cards.Count / (float) m_cardPerPage);
		m_arrowLeftButton.interactable = m_currentPageIndex > 0;
		m_arrowRightButton.interactable = m_currentPageIndex < pageCount - 1;
	}

	/// <summary>
	/// Card views are detached from their slots first, then every item in all three pools is
	/// released.
	/// </summary>
	private void ReleaseAllSlot()
	{
		// Release cards views
		for (var i = 0; i < m_cardSlotPool.BusyList.Count; i++)
		{
			var cardListSlot = m_cardSlotPool.BusyList[i];
			if (cardListSlot.CardView != null)
			{
				cardListSlot.DetachCardView();
			}
		}
		// Release pools
		if (m_cardSlotPool != null)
		{
			m_cardSlotPool.releaseAllItem();
		}
		if (m_emptySlotPool != null)
		{
			m_emptySlotPool.releaseAllItem();
		}
		if (m_cardViewPool != null)
		{
			m_cardViewPool.releaseAllItem();
		}
	}

	private void ReleaseSlot(CardListSlot slot)
	{
		// Card slots return both their card view and the slot to their pools; empty slots have
		// only their own pool.
		if (slot.Type == CardListSlot.SlotType.Card)
		{
			m_cardViewPool.releaseItem(slot.CardView);
			m_cardSlotPool.releaseItem(slot);
			slot.DetachCardView();
		}
		else
		{
			m_emptySlotPool.releaseItem(slot);
		}
	}

	private CardListSlot setupCard(TradingCardAsset cardAsset, int count, Transform parent)
	{
		bool reused;
		var slot = m_cardSlotPool.getFreeItem(out reused);
		if (slot.CardView != null)
		{
			m_cardViewPool.releaseItem(slot.CardView);
			slot.DetachCardView();
			Debug.LogWarning("[CardList] need to release cardView before using a pooled card slot, this should not happend");
		}
		bool isNewCardView;
		var cardView = m_cardViewPool.getFreeItem(cardAsset.CardType, out isNewCardView);
		var cardViewRectTransform = cardView.GetComponent<RectTransform>();
		cardViewRectTransform.SetParent(slot.CardDummy, false);
		cardViewRectTransform.SetSiblingIndex(0);
		// Shifts the card view down by half its height inside the slot.
		cardViewRectTransform.anchoredPosition = Vector2.up * cardViewRectTransform.sizeDelta.y * -0.5f;
		cardView.SetCardInstance(new CardInstance(0, cardAsset), null, null);
		cardView.gameObject.SetActive(true);
		slot.transform.SetParent(parent, false);
		slot.transform.localPosition = Vector3.zero;
		slot.transform.localScale = Vector3.one * CardScale;
		slot.AttachCardView(cardView);
		slot.CanvasGroup.alpha = 1f;
		slot.Count = count;
		slot.gameObject.SetActive(true);

		updateCardState(cardView, count);

		// Handlers are added only to newly created slots so reused slots are not subscribed twice;
		// each handler captures its own slot.
		if (!reused)
		{
			slot.OnClick += delegate (PointerEventData evt) { OnCardClick.SafeInvoke(slot, evt); };
			slot.OnBeginDragging += delegate (PointerEventData evt) { OnCardBeginDrag.SafeInvoke(slot, evt); };
			slot.OnDragging += delegate (PointerEventData evt) { OnCardDrag.SafeInvoke(slot, evt); };
			slot.OnEndDragging += delegate (PointerEventData evt) { OnCardEngDrag.SafeInvoke(slot, evt); };
			slot.OnMouseEnter += delegate (PointerEventData evt) { OnCardEnter.SafeInvoke(slot, evt); };
			slot.OnMouseExit += delegate (PointerEventData evt) { OnCardExit.SafeInvoke(slot, evt); };
		}
		return slot;
	}

	private CardListSlot setupEmptyCard(Transform parent)
	{
		bool reused;
		var slot = m_emptySlotPool.getFreeItem(out reused);
		slot.transform.SetParent(parent, false);
		slot.transform.localPosition = Vector2.zero;
		slot.transform.localScale = CardScale * Vector3.one;
		slot.CanvasGroup.alpha = 1f;
		slot.gameObject.SetActive(true);
		return slot;
	}

	private void updateCardState(CardView card, int count)
	{
		OnCardViewStateUpdate.SafeInvoke(card, count);
	}
}
