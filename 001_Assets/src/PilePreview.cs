/*
 * Shows a pile of cards as a scrolling PileLayout, numbering each card and showing range counters
 * for the two piled ends. Each card is a bare element object, and its slot and card view are taken
 * from pools only while the layout keeps it visible; they are returned when it is hidden or
 * removed. State changes reported by the elements keep running counts of right-piled and
 * left-piled cards, and these counts drive the counter text and whether each counter is shown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PilePreviewElement : PileLayoutElement
{
    private int m_cardIndex;

    private CardInstance m_cardinstance;

    private CardPileSlot m_cardPileSlot;

    /// <summary>
    /// The index is stored on the element and pushed to the slot whenever a slot is attached, so
    /// numbering stays right while the element has no slot.
    /// </summary>
    public int CardIndex
    {
        get
        {
            return m_cardIndex;
        }
        set
        {
            m_cardIndex = value;
            if (m_cardPileSlot != null)
            {
                m_cardPileSlot.CardIndex = value;
            }
        }
    }

    public CardInstance CardInstance
    {
        get
        {
            return m_cardinstance;
        }
        set
        {
            m_cardinstance = value;
        }
    }

    public CardPileSlot CardPileSlot
    {
        get
        {
            return m_cardPileSlot;
        }
        set
        {
            m_cardPileSlot = value;
            if (m_cardPileSlot != null)
            {
                m_cardPileSlot.CardIndex = m_cardIndex;
            }
        }
    }

    public override void setFadeToPile(float value)
    {
        if (m_cardPileSlot == null)
        {
            return;
        }
        m_cardPileSlot.IndexAlpha = value;
    }

    public override void setFadeInPile(float value)
    {
        if (m_cardPileSlot == null)
        {
            return;
        }
        // Moves the card colour from white toward black as the value rises; 1 gives pure black.
        m_cardPileSlot.CardView.SetColor(Color.Lerp(Color.white, Color.black, value));
    }
}

public class PilePreview : PileLayout
{
    [SerializeField]
    private CardPileSlot m_cardPilePrefab = null;

    [SerializeField]
    private RectTransform m_rightCountTransform = null;
    [SerializeField]
    private RectTransform m_leftCountTransform = null;
    [SerializeField]
    private Text m_rightCountText = null;
    [SerializeField]
    private Text m_leftCountText = null;

    private MonobehaviourPool<CardPileSlot> m_slotPool;

    private CardViewPool m_cardViewPool;

    /// <summary>
    /// Numbers of elements now in the RightPiled and LeftPiled states, kept up to date only by
    /// OnElementStateChanged.
    /// </summary>
    private int m_nbRightPiled = 0;
    private int m_nbLeftPiled = 0;

    protected override Vector2 OriginalElementSize
    {
        get
        {
            return m_cardPilePrefab.OriginalCardSize;
        }
    }

    protected override float OriginalElementRatio
    {
        get
        {
            return m_cardPilePrefab.OriginalCardRatio;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        m_cardViewPool = new CardViewPool("Pile Preview CardView Pool");
        m_slotPool = MonobehaviourPool<CardPileSlot>.init("Slot pool", m_cardPilePrefab);
    }

    private void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.destroy();
            m_cardViewPool = null;
        }

        if (m_slotPool != null)
        {
            m_slotPool.destroy();
            m_slotPool = null;
        }
    }

    public void setCards(List<CardInstance> cards)
    {
        for (int i = 0; i < cards.Count; ++i)
        {
            addCard(cards[i]);
        }
        // With cards, the counters refresh through state changes on the next layout pass; an empty
        // list gives none, so the counters are refreshed here.
        if (cards.Count == 0)
        {
            UpdatePileCardCount();
        }
    }

    public void addCard(CardInstance card)
    {
        PilePreviewElement newElement = new GameObject("Element" + m_elements.Count).AddComponent<PilePreviewElement>();
        newElement.gameObject.AddComponent<RectTransform>();
        newElement.CardInstance = card;
        // The new card gets index 1 and every existing element moves up by one. After three adds,
        // the list order reads 3, 2, 1, so the newest card is always 1.
        newElement.CardIndex = 1;
        // The handlers capture newElement, so each callback knows which element raised it.
        newElement.OnVisiblityChanged += (v) => OnElementVisibilityChanged(newElement, v);
        newElement.OnStateChanged += (sF, sT) => OnElementStateChanged(newElement, sF, sT);

        foreach (PileLayoutElement elem in m_elements)
        {
            (elem as PilePreviewElement).CardIndex++;
        }
        AddElement(newElement);
    }

    public void removeCard(CardInstanceId cardId)
    {
        // Cards are matched by instance id, and only the first match is removed.
        PilePreviewElement elem = m_elements.FirstOrDefault(e => (e as PilePreviewElement).CardInstance.Id == cardId) as PilePreviewElement;
        if (elem == null)
        {
            Debug.LogError(string.Format("[PilePreview] Cannot remove card instance #{0}", cardId));
            return;
        }

        // RemoveElement sets the state to None first, so the pile counts drop before the slot goes
        // back to the pool.
        RemoveElement(elem);

        if (elem.CardPileSlot != null)
        {
            m_cardViewPool.releaseItem(elem.CardPileSlot.CardView);
            m_slotPool.releaseItem(elem.CardPileSlot);
            elem.CardPileSlot.CardView = null;
            elem.CardPileSlot = null;
        }
        Destroy(elem.gameObject);

        // Renumbers in list order: the first element gets the count and the last gets 1, the same
        // scheme addCard produces.
        int i = m_elements.Count;
        foreach (PileLayoutElement ele in m_elements)
        {
            (ele as PilePreviewElement).CardIndex = i;
            --i;
        }
        UpdatePileCardCount();
    }

    private void UpdatePileCardCount()
    {
        m_rightCountText.text = getPileText(m_nbRightPiled, m_elements.Count, !m_leftToRight);
        m_leftCountText.text = getPileText(m_nbLeftPiled, m_elements.Count, m_leftToRight);
        m_leftCountTransform.gameObject.SetActive(m_nbLeftPiled > 0);
        m_rightCountTransform.gameObject.SetActive(m_nbRightPiled > 0);
    }

    private string getPileText(int count, int tot, bool startPile)
    {
        // startPile marks the counter over the highest indices. With 3 piled out of 10, it reads
        // "8 - 10"; the other counter reads "1 - 3". A single piled card shows just 10 or 1.
        if (count > 1)
        {
            if (startPile)
            {
                return (tot - count + 1) + " - " + tot;
            }
            return "1" + " - " + count;
        }
        else
        {
            if (startPile)
            {
                return tot.ToString();
            }
            return "1";
        }
    }

    private void OnElementStateChanged(PilePreviewElement element, PileLayoutElement.State stateFrom, PileLayoutElement.State stateTo)
    {
        // Only the two piled states are counted; None and Preview leave the counts unchanged.
        switch (stateFrom)
        {
            case PileLayoutElement.State.RightPiled:
                m_nbRightPiled--;
                break;
            case PileLayoutElement.State.LeftPiled:
                m_nbLeftPiled--;
                break;
            default:
                break;
        }
        switch (stateTo)
        {
            case PileLayoutElement.State.RightPiled:
                m_nbRightPiled++;
                break;
            case PileLayoutElement.State.LeftPiled:
                m_nbLeftPiled++;
                break;
            default:
                break;
        }

        UpdatePileCardCount();
    }

    private void OnElementVisibilityChanged(PilePreviewElement element, bool visibility)
    {
        if (visibility)
        {
            if (element.CardPileSlot != null)
            {
                // A slot should not already be attached when an element becomes visible; this case
                // is logged.
                Debug.LogError("[PilePreview] Should not append");
            }
            bool slotWasCreated;
            CardPileSlot slot = m_slotPool.getFreeItem(out slotWasCreated);
            slot.transform.SetParent(element.transform, false);
            slot.transform.localPosition = Vector3.zero;
            slot.transform.localScale = Vector3.one;

            bool viewWasCreated;
            CardView cardView = m_cardViewPool.getFreeItem(element.CardInstance.TradingCard.CardData.CardType, out viewWasCreated);
            cardView.SetCardInstance(element.CardInstance, null, null);
            cardView.transform.SetParent(slot.CardDummy, false);
            cardView.transform.localPosition = Vector3.zero;
            cardView.transform.localScale = Vector3.one;

            cardView.EnableCollider(false);

            RectTransform rectTransform = cardView.GetComponent<RectTransform>();
            // Shifts the card down by half its height inside the slot's dummy.
            rectTransform.anchoredPosition = Vector2.up * rectTransform.sizeDelta.y * -0.5f;

            cardView.gameObject.SetActive(true);
            slot.gameObject.SetActive(true);

            // The slot label takes the element's current index.
            slot.CardIndex = element.CardIndex;

            slot.CardView = cardView;
            element.CardPileSlot = slot;
        }
        else
        {
            if (element.CardPileSlot == null)
            {
                Debug.LogError("[PilePreview] Should not append");
            }
            // The card view and the slot both go back to their pools before the references are
            // cleared, so the element holds no pooled object while hidden.
            m_cardViewPool.releaseItem(element.CardPileSlot.CardView);
            m_slotPool.releaseItem(element.CardPileSlot);
            element.CardPileSlot.CardView = null;
            element.CardPileSlot = null;
        }
    }
}
