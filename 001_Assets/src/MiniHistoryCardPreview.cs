/*
 * Shows one card in a small preview that fades in and out with LeanTween, with a capacities
 * tooltip attached to its right. Card views come from a pool that this component owns, and they go
 * back to it only when a hide fade completes. The tooltip is instantiated on the first show and
 * reused after that. Calling ShowPreview while a card is still held releases that card at once and
 * shows the new one with no delay and no fade.
 */
using UnityEngine;

public class MiniHistoryCardPreview : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_cardDummy;
    [SerializeField]
    private CanvasGroup m_cardCanvasGroup;

    private CardViewPool m_cardViewPool;

    private CardView m_currentCardView;

    private CardCapacitiesTooltipUI m_cardCapacityTooltip;

    private void Awake()
    {
        m_cardViewPool = new CardViewPool("MiniHistoryCardPreview Cardview Pool");
    }

    private void Start()
    {
        // Starts fully transparent until ShowPreview fades the card in.
        m_cardCanvasGroup.alpha = 0.0f;
    }

    private void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.destroy();
        }

        if (m_cardCapacityTooltip != null)
        {
            // The tooltip is a separately instantiated object, so it is destroyed here along with
            // this component.
            Destroy(m_cardCapacityTooltip.gameObject);
            m_cardCapacityTooltip = null;
        }
    }

    public void ShowPreview(CardInstance cardInstance, float delay = 0, float duration = 0.2f)
    {
        // Cancelling first stops a pending hide fade, so its completion cannot release the card
        // that is about to be set up.
        LeanTween.cancel(gameObject);
        // A card still held, including one partway through a hide fade, is released at once; the
        // new card then appears instantly because delay and duration are forced to 0.
        if (m_currentCardView != null)
        {
            onHideComplete();
            delay = 0;
            duration = 0;
        }
        gameObject.SetActive(true);
        m_currentCardView = setupCard(cardInstance);
        m_cardCanvasGroup.alpha = 0.0f;
        LeanTween.value(gameObject, (a) => { m_cardCanvasGroup.alpha = a; }, m_cardCanvasGroup.alpha, 1.0f, duration).setDelay(delay);
        if (m_cardCapacityTooltip == null)
        {
            m_cardCapacityTooltip = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
        }
        m_cardCapacityTooltip.attachToCard(m_currentCardView, CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE, null, null);
        m_cardCapacityTooltip.Open(delay, duration, 0f);
    }

    public void HidePreview(float delay = 0, float duration = 0.2f)
    {
        // Hiding when no card is held, for example a second hide call, does nothing.
        if (m_currentCardView == null)
        {
            return;
        }
        LeanTween.cancel(gameObject);
        // The fade starts from the current alpha, so hiding partway through a fade-in carries on
        // smoothly. The card is released and the object is disabled only when the fade completes.
        LeanTween.value(gameObject, (a) => { m_cardCanvasGroup.alpha = a; }, m_cardCanvasGroup.alpha, 0.0f, duration).setDelay(delay).setOnComplete(onHideComplete);
        if (m_cardCapacityTooltip != null)
        {
            // The tooltip closes at once with a short fade, whatever delay the caller passed.
            m_cardCapacityTooltip.Close(0f, 0.1f);
        }
    }

    private void onHideComplete()
    {
        if (m_currentCardView == null)
        {
            Debug.LogError("[MiniHistoryCardPreview] currentCardView is null during onHideComplete, this should not happend");
            return;
        }
        m_cardViewPool.releaseItem(m_currentCardView);
        m_currentCardView = null;
        gameObject.SetActive(false);
    }

    private CardView setupCard(CardInstance cardInstanc)
    {
        bool wasCreated;
        CardView cardView = m_cardViewPool.getFreeItem(cardInstanc.TradingCard.CardType, out wasCreated);
        cardView.transform.SetParent(m_cardDummy, false);
        cardView.transform.localScale = Vector3.one;
        cardView.transform.localPosition = Vector3.zero;
        cardView.SetCardInstance(cardInstanc, null, null);
        cardView.gameObject.SetActive(true);
        // Pooled views keep these settings between uses, so they are applied only to views the
        // pool has just created. The preview takes no input or raycasts, has no collider and uses
        // a zero RttFadeDuration.
        if (wasCreated)
        {
            var canvasGroup = cardView.GetComponent<CanvasGroup>();
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
            cardView.EnableCollider(false);
            cardView.RttFadeDuration = 0f;
        }

        return cardView;
    }
}
