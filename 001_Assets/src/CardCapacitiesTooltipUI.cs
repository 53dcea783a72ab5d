/*
 * Builds and positions a tooltip panel beside a card, listing the card's capacities and at most
 * one linked card. attachToCard parents the panel to the card's visual and turns AUTOMATIC into
 * LEFT or RIGHT using the card's world x. It then passes override or card-data lists to setInfo,
 * which hides every row, reuses or clones CardCapacityUI rows for the new data, mirrors the panel
 * for LEFT, and calls UpdateContentPos to shift the content vertically against the fit and mask
 * rects. Open and Close fade the active rows and raise OnOpenComplete or OnCloseComplete from the
 * last tween they start. New rows are cloned from m_capacityTooltips[0], so that list needs at
 * least one serialized row.
 */
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Main;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework;
using com.pelnerix.omg.data;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CardCapacitiesTooltipUI : MonoBehaviour {
    public enum HorizontalAlignement {
        LEFT,
        RIGHT,
        AUTOMATIC
    }

    public enum VerticalAlignement {
        TOP,
        BOTTOM,
        MIDDLE,
        MIDDLE_CLIPPED
    }

    [SerializeField]
    protected Canvas m_canvas;
    [SerializeField]
    protected RectTransform m_content;
    [SerializeField]
    protected RectTransform m_fitRect;
    [SerializeField]
    protected List<CardCapacityUI> m_capacityTooltips;
    private CardView m_cardView;

    private List<CardCapacityUI> m_linkedCardTooltip = new List<CardCapacityUI>();

    private VerticalAlignement m_vAlignement = VerticalAlignement.BOTTOM;
    private HorizontalAlignement m_hAlignement = HorizontalAlignement.RIGHT;

    public CardView CardView {
        get { return m_cardView; }
    }

    public Canvas Canvas {
        get { return m_canvas; }
    }

    public Action OnOpenComplete;
    public Action OnCloseComplete;

    private bool m_maskable;
    public bool Maskable {
        get { return m_maskable; }
        set {
            m_maskable = value;
            // Applies to every row currently in m_capacityTooltips; CreateTooltip reads the stored
            // flag, so rows cloned later match.
            m_capacityTooltips.ForEach(t => t.gameObject.SetMaskable(value));
        }
    }

    public void attachToCard(CardView cardView, HorizontalAlignement hAlignement, VerticalAlignement vAlignement = VerticalAlignement.BOTTOM, IList<CardCapacity> capacitiesOverride = null, CardDataAsset.LinkedCardCapacityDictionnary linkedCardOverride = null) {
        //Set transform
        transform.SetParent(cardView.Visual.transform, false);
        // Moving to the last sibling draws the panel above the card visual's other children.
        transform.SetAsLastSibling();

        //Set info
        m_cardView = cardView;

        // AUTOMATIC is resolved here, so setInfo, the rows and the mirror scale only ever see LEFT
        // or RIGHT.
        if (hAlignement == HorizontalAlignement.AUTOMATIC) {
            hAlignement = getBestHorizontalAlignement(cardView);
        }

        // Only a null override falls back to the card data; an empty override list is used as
        // given and shows no capacity rows.
        var capacities = capacitiesOverride ?? cardView.TradingCard.CardDataAsset.Capacities;
        var linkedCard = linkedCardOverride ?? cardView.TradingCard.CardDataAsset.LinkedCardCapacityDico;
        setInfo(capacities, linkedCard, hAlignement, vAlignement);
    }

    private void setInfo(IList<CardCapacity> capacities, CardDataAsset.LinkedCardCapacityDictionnary linkedCard, HorizontalAlignement hAlignement, VerticalAlignement vAlignement) {
        m_hAlignement = hAlignement;
        m_vAlignement = vAlignement;

        //Clear
        for(int i = 0; i < m_capacityTooltips.Count; ++i) {
            CardCapacityUI cardCapacityUI = m_capacityTooltips[i];
            cardCapacityUI.gameObject.SetActive(false);
        }

        for(int i = 0; i < m_linkedCardTooltip.Count; ++i) {
            CardCapacityUI cardCapacityUI = m_linkedCardTooltip[i];
            cardCapacityUI.gameObject.SetActive(false);
        }

        // With tooltips turned off, every row stays hidden, but the mirror scale and content
        // position below are still updated.
        if(PlayerPreferences.CardTooltipsEnabled == true) {
            // Show the capacities
            for(int index = 0; index < capacities.Count; ++index) {
                // A row is cloned only when the index passes the list's end; for example, 3
                // capacities with 2 existing rows clones one.
                if(m_capacityTooltips.Count <= index) {
                    m_capacityTooltips.Add(CreateTooltip());
                }

                m_capacityTooltips[index].gameObject.SetActive(true);
                m_capacityTooltips[index].setInfo(capacities[index], m_hAlignement);
            }

            // With no capacity rows the linked card sits in the side holder; otherwise it goes in
            // the inside holder.
            CardCapacityUI.CardMode cardMode = capacities.Count == 0 ? CardCapacityUI.CardMode.Side : CardCapacityUI.CardMode.Inside;
            int i = 0;
            // i counts card ids across all entries, so only the very first id is shown and each
            // later id logs an error.
            foreach(var entry in linkedCard) {
                for(int c = 0; c < entry.Value.Length; c++) {
                    if(i <= 0) { //Show only the first linked card
                        if(m_linkedCardTooltip.Count <= i) {
                            m_linkedCardTooltip.Add(CreateTooltip());
                        }

                        CardCapacityUI cardTooltip = m_linkedCardTooltip[i];
                        // The row's earlier card view is destroyed and its reference released
                        // before a new one is made, so repeated calls don't leave old views under
                        // the row.
                        if(cardTooltip.CardViewLinked != null) {
                            Destroy(m_linkedCardTooltip[i].CardViewLinked.gameObject);
                            cardTooltip.releaseCardViewLinked();
                        }
                        // A fresh card view is built from the stored id with instance id 0, and
                        // its collider is turned off for this preview.
                        var cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, GameSingleton.Instance.GetTradingCard((TradingCardId)entry.Value[c])), null, null);
                        cardView.EnableCollider(false);

                        m_linkedCardTooltip[i].transform.SetAsLastSibling();
                        m_linkedCardTooltip[i].gameObject.SetActive(true);
                        m_linkedCardTooltip[i].setInfo(entry.Key, cardView, m_hAlignement, cardMode);
                    } else {
                        Debug.LogError("[CardCapacitiesTooltipUI] cannot display more than one linked card");
                    }
                    i++;
                }
            }
        }

        // An x scale of -1 mirrors the whole panel for LEFT; CardCapacityUI scales its text and
        // linked card by -1 again so they read normally.
        transform.localScale = new Vector3(m_hAlignement == HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);

        UpdateContentPos();
    }

    private CardCapacityUI CreateTooltip() {
        CardCapacityUI newCardCapacityUI = GameObject.Instantiate<CardCapacityUI>(m_capacityTooltips[0]);
        newCardCapacityUI.transform.SetParent(m_content.transform, false);
        newCardCapacityUI.gameObject.SetMaskable(m_maskable);
        return newCardCapacityUI;
    }

    private void UpdateContentPos() {
        // The layout is rebuilt first so sizeDelta already includes the rows just activated or
        // hidden.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_content);
        float contentSizeY = m_content.sizeDelta.y;
        float fitRectSizeY = m_fitRect.rect.height;
        float maskSizeY = (transform as RectTransform).rect.height;
        // Example with fit height 100 and mask height 300: content 80 gives y 0, and content 200
        // gives y 100; content 400 goes to the switch, where BOTTOM gives 300, TOP gives 200 and
        // MIDDLE gives 300-100-150+200 = 250.
        if(contentSizeY <= fitRectSizeY) { //Smaller content
            m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, 0);
            return;
        }
        if(contentSizeY < maskSizeY) { //Bigger Content but smaller than the mask
            float decalY = contentSizeY - fitRectSizeY;
            m_content.anchoredPosition =new Vector2(m_content.anchoredPosition.x, decalY);
            return;
        }

        //Content bigger than the mask
        switch(m_vAlignement) {
            case VerticalAlignement.BOTTOM:
                var decalYBottom = contentSizeY - fitRectSizeY;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, decalYBottom);
                break;
            case VerticalAlignement.TOP:
                var decalYTop = maskSizeY - fitRectSizeY;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, decalYTop);
                break;
            case VerticalAlignement.MIDDLE:
                var decalYMiddle = maskSizeY - fitRectSizeY - maskSizeY / 2 + contentSizeY / 2;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, decalYMiddle);
                break;
            // Uses MIDDLE's offset, then moves the content in world y by however far it overflows
            // the root canvas, checking the bottom corner (index 0) before the top corner (index
            // 2).
            case VerticalAlignement.MIDDLE_CLIPPED:
                var decalYMiddleClipped = maskSizeY - fitRectSizeY - maskSizeY / 2 + contentSizeY / 2;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, decalYMiddleClipped);
                Vector3[] contentCorners = new Vector3[4];
                m_content.GetWorldCorners(contentCorners);
                Vector3[] canvasCorners = new Vector3[4];
                (m_canvas.rootCanvas.transform as RectTransform).GetWorldCorners(canvasCorners);
                float shift = 0;
                if(contentCorners[0].y < canvasCorners[0].y) { //bottom trim
                    shift = canvasCorners[0].y - contentCorners[0].y;
                } else if(contentCorners[2].y > canvasCorners[2].y) { //top trim
                    shift = canvasCorners[2].y - contentCorners[2].y;
                }
                m_content.transform.position += new Vector3(0, shift, 0);
                break;
        }
    }

    /// <summary>
    /// Active rows start in sequence, capacity rows first and then linked rows; with delay 0 and
    /// step 0.05, three rows start at 0, 0.05 and 0.10. The callback goes on the last started
    /// tween, and if no row is active OnOpenComplete is not raised.
    /// </summary>
    public void Open(float delay = 0, float duration = 0.2f, float step = 0.05f) {
        LTDescr lastTween = null;
        float currentDelay = delay;
        for(int i = 0; i < m_capacityTooltips.Count; ++i) {
            CardCapacityUI cardCapacityUI = m_capacityTooltips[i];
            if(cardCapacityUI.gameObject.activeInHierarchy) {
                lastTween = cardCapacityUI.Open(currentDelay, duration);
                currentDelay += step;
            }
        }

        for(int i = 0; i < m_linkedCardTooltip.Count; ++i) {
            CardCapacityUI cardCapacityUI = m_linkedCardTooltip[i];
            if(cardCapacityUI.gameObject.activeInHierarchy) {
                lastTween = cardCapacityUI.Open(currentDelay, duration);
                currentDelay += step;
            }
        }
        if(lastTween != null) {
            lastTween.setOnComplete(() => OnOpenComplete.SafeInvoke());
        }
    }

    /// <summary>
    /// All rows share the same delay with no stagger; the callback goes on the last row's tween,
    /// and it is not raised when no row is active.
    /// </summary>
    public void Close(float delay = 0, float duration = 0.1f) {
        LTDescr lastTween = null;
        for(int i = 0; i < m_capacityTooltips.Count; ++i) {
            CardCapacityUI cardCapacityUI = m_capacityTooltips[i];
            if(cardCapacityUI.gameObject.activeInHierarchy) {
                lastTween = cardCapacityUI.Close(delay, duration);
            }
        }

        for(int i = 0; i < m_linkedCardTooltip.Count; ++i) {
            CardCapacityUI cardCapacityUI = m_linkedCardTooltip[i];
            if(cardCapacityUI.gameObject.activeInHierarchy) {
                lastTween = cardCapacityUI.Close(delay, duration);
            }
        }

        if(lastTween != null) {
            lastTween.setOnComplete(() => OnCloseComplete.SafeInvoke());
        }
    }

    /// <summary>
    /// A card left of world x 0 gets its tooltip on the right and any other card on the left; a
    /// card with no visual defaults to RIGHT.
    /// </summary>
    HorizontalAlignement getBestHorizontalAlignement(CardView cardView) {
        GameObject cardVisual = cardView.Visual;
        if(null == cardVisual)
            return HorizontalAlignement.RIGHT;

        float xPos = cardVisual.transform.position.x;
        return (xPos < 0) ? HorizontalAlignement.RIGHT : HorizontalAlignement.LEFT;
    }
}
