/*
 * Shows an enlarged preview of a deck card with a capacities tooltip, then hides it. Each preview
 * takes a card view from a pool, requested by card type, and parents it under a scaling dummy. The
 * view is then shifted back inside a screen-limit rectangle, and LeanTween fades a shared canvas
 * group in. Hiding fades the group out and only then returns the view to the pool. One view at a
 * time is held in m_currentCardView, and the pool and tooltip are destroyed along with this
 * object.
 */
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class DeckCardPreview : MonoBehaviour
{


    #region serialized properties

    [SerializeField]
    protected RectTransform m_screenLimit;

    [SerializeField]
    RectTransform m_cardScaleDummy;

    [SerializeField]
    CanvasGroup m_canvasGroup;
    #endregion

    #region private properties

    CardViewPool m_cardViewPool;

    CardView m_currentCardView;
    private CardCapacitiesTooltipUI m_cardCapacityTooltip;
    #endregion
    #region MonoBehavior methods

    void Awake()
    {
        m_cardViewPool = new CardViewPool("Deck card preview cardview Pool");
    }

    void OnDestroy()
    {
        if(m_cardViewPool  != null)
        {
            m_cardViewPool.destroy();
        }
        if(m_cardCapacityTooltip != null)
        {
            Destroy(m_cardCapacityTooltip.gameObject);
            m_cardCapacityTooltip = null;
        }
    }
    #endregion


    #region methods

    public void ShowPreview(TradingCardAsset card, Vector3 pos, float delay, float duration)
    {
        // Cancels any pending fade, including a hide whose completion would release the view.
        LeanTween.cancel(gameObject);
        if (m_currentCardView != null)
        {
            // A preview still on screen is released at once, and the new one appears with no delay
            // or fade, so moving between entries swaps instantly.
            onHideComplete();
            delay = 0;
            duration = 0;
        }
        m_currentCardView = setupCard(card);
        RectTransform rectTrans = m_currentCardView.transform as RectTransform;

        var rect = rectTrans.rect;
        // Moves the position down and to the left by half the card's rect, scaled to world units;
        // for example, a 200 × 300 rect at lossy scale 0.01 shifts by (-1, -1.5).
        pos += Vector3.Scale(new Vector3(-rect.width/2, -rect.height/2), m_currentCardView.transform.lossyScale);;
        // The view is placed first because InsideScreenCorrection measures the world corners of
        // its visual.
        m_currentCardView.transform.position = pos;
        pos += (Vector3)InsideScreenCorrection(m_screenLimit, m_currentCardView.Visual.transform as RectTransform);
        float startAlpha = 0;
        m_currentCardView.transform.position = pos;
        m_canvasGroup.alpha = startAlpha;
        LeanTween.value(gameObject, (float a) => { m_canvasGroup.alpha = a; }, startAlpha, 1, duration).setDelay(delay).setEase(LeanTweenType.linear);

        // The tooltip is created once and reattached to each new card view.
        if (m_cardCapacityTooltip == null)
        {
            m_cardCapacityTooltip = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
        }
        m_cardCapacityTooltip.attachToCard(m_currentCardView, CardCapacitiesTooltipUI.HorizontalAlignement.LEFT, CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE_CLIPPED);
        m_cardCapacityTooltip.Open(delay, duration);
    }

    public void HidePreview(float delay, float duration)
    {
        if (m_currentCardView == null)
            return;
        LeanTween.cancel(gameObject);

        float startAlpha = m_canvasGroup.alpha;
        // Fades from the current alpha, so a hide during a fade-in continues from where the fade
        // stands; the view is released only in onHideComplete.
        LeanTween.value(gameObject, (float a) => { m_canvasGroup.alpha = a; }, startAlpha, 0 , duration).setDelay(delay).setEase(LeanTweenType.linear).setOnComplete(onHideComplete);
        if (m_cardCapacityTooltip != null)
        {
            m_cardCapacityTooltip.Close(delay, duration);
        }
    }

    void onHideComplete()
    {
        if (m_currentCardView == null)
        {
            Debug.LogError("[DeckCardPreview] currentCardView is null during release, this should not happend");
            return;
        }
        m_cardViewPool.releaseItem(m_currentCardView);
        m_currentCardView = null;
    }
    #region private methods

    /// <summary>
    /// Returns the shift per axis that moves movable back inside screen, using the GetWorldCorners
    /// order of 0 for bottom-left and 2 for top-right. The left or bottom edge wins when both sides
    /// overflow. For example, a left edge at -5 against a screen edge at -4 gives x = 1.
    /// </summary>
    Vector2 InsideScreenCorrection(RectTransform screen, RectTransform movable)
    {
        Vector3[] movableCorners = new Vector3[4];
        movable.GetWorldCorners(movableCorners);
        Vector3[] screenCorners = new Vector3[4];
        screen.GetWorldCorners(screenCorners);

        Vector2 correction = Vector2.zero;
        if (movableCorners[0].x < screenCorners[0].x)
        {
            correction.x = screenCorners[0].x - movableCorners[0].x;
        }
        else if (movableCorners[2].x > screenCorners[2].x)
        {
            correction.x = screenCorners[2].x - movableCorners[2].x;
        }
        if (movableCorners[0].y < screenCorners[0].y)
        {
            correction.y = screenCorners[0].y - movableCorners[0].y;
        }
        else if (movableCorners[2].y > screenCorners[2].y)
        {
            correction.y = screenCorners[2].y - movableCorners[2].y;
        }
        return correction;
    }


    CardView setupCard(TradingCardAsset card)
    {        
        bool created;
        // created tells whether the pool built a new view; only new views need the one-time setup
        // below.
        CardView cardView = m_cardViewPool.getFreeItem(card.CardType, out created); // creating cards with the proper type
        cardView.transform.SetParent(m_cardScaleDummy, false);
        cardView.transform.localScale = Vector3.one;
        cardView.SetCardInstance(new CardInstance(0, card), null);
        cardView.gameObject.SetActive(true);
        if (created)
        {
            CanvasGroup canvasGroup = cardView.GetComponent<CanvasGroup>();
            // The preview view takes no interaction or raycasts, and its collider is turned off.
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
            cardView.EnableCollider(false);
            cardView.RttFadeDuration = 0;
        }
        return cardView;
    }
    #endregion
    #endregion
}
