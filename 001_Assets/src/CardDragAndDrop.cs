/*
 * Shows a pooled card view that follows the pointer while a card is dragged toward one registered
 * drop zone. Callers register the zone with setDroppableZone, then forward begin, drag and end
 * events. The zone's enter and exit handlers shrink and fade the card or restore it. Its drop
 * handler sets the flag that cardEndDrag uses to release the card at once or to tween it back
 * first. Each drag end unregisters the zone, so it must be set again before the next drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;

public class CardDragAndDrop : MonoBehaviour {

    #region Properties

    [SerializeField]
    [Header("DragAnim")]
    protected float m_endDragDuration = 0.2f;
    [SerializeField]
    protected float m_previewCardScale = 1f;

    [SerializeField]
    [Header("DropAnim")]
    protected float m_dropDuration = 0.2f;
    [SerializeField]
    protected float m_dropCardScale = 0.5f;
    [SerializeField]
    protected float m_dropCardAlpha = 0.5f;

    /// <summary>
    /// Views are taken from and returned to this pool. It is built in Awake and destroyed in
    /// OnDestroy.
    /// </summary>
    protected CardViewPool m_cardViewPool;
    protected RectTransform m_droppableZone;
    protected CardView m_currentCardView;

    protected Vector3 m_originalDragPosition;
    protected Vector3 m_originalDragScale;

    protected bool m_isDraggindCard = false;
    protected bool m_isCardDropped = false;

    #endregion

    #region PublicAPI

    public bool IsDragging {
        get {
            return m_isDraggindCard;
        }
    }

    public bool IsDropped {
        get {
            return m_isCardDropped;
        }
    }

    #endregion

    #region Init

    void Awake() {
        m_cardViewPool = new CardViewPool("Drag and Drop cardView pool");
    }

    void OnDestroy() {
        if (m_cardViewPool != null) {
            m_cardViewPool.destroy();
        }
    }

    #endregion

    #region Drag & Drop References
    /// <summary>
    /// Unregisters any previous zone first so its handlers stop firing. Then hooks enter, exit and
    /// drop on the new zone and clears the dropped flag.
    /// </summary>
    public CardDragAndDrop setDroppableZone(RectTransform droppable) {
        disposeDroppable();

        m_droppableZone = droppable;
        m_droppableZone.gameObject.addEventTriggerEntry(EventTriggerType.PointerEnter, dropZoneEnter);
        m_droppableZone.gameObject.addEventTriggerEntry(EventTriggerType.PointerExit, dropZoneExit);
        m_droppableZone.gameObject.addEventTriggerEntry(EventTriggerType.Drop, dropZoneDrop);
        m_isCardDropped = false;

        return this;
    }

    public CardDragAndDrop cardBeginDrag(PointerEventData evt, TradingCardAsset tradingCardAsset, Vector3 pos, Vector3 scale) {
        // A view left from an earlier drag, for example one still tweening back, is cancelled and
        // returned to the pool before a new one is taken.
        if (m_currentCardView != null) {
            releaseCard();
        }

        bool isNew;
        m_currentCardView = m_cardViewPool.getFreeItem(tradingCardAsset.CardType, out isNew);
        // Only freshly created views need this setup. With raycasts off, the dragged card does not
        // catch the pointer events meant for the drop zone underneath.
        if (isNew) {
            CanvasGroup canvasGroup = m_currentCardView.GetComponent<CanvasGroup>();
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
        }

        m_originalDragPosition = pos;
        m_originalDragScale = scale;

        m_currentCardView.SetCardInstance(new CardInstance(0, tradingCardAsset), null, null);

        m_currentCardView.gameObject.SetActive(true);
        m_currentCardView.SetAlpha(1F);
        m_currentCardView.transform.SetParent(transform, false);
        // The drag starts at the preview scale, while the caller's scale is kept only as the
        // target of the return tween.
        m_currentCardView.transform.localScale = Vector3.one * m_previewCardScale;
        m_currentCardView.transform.position = m_originalDragPosition;

        m_currentCardView.EnableCollider(false);

        m_isDraggindCard = true;
        m_isCardDropped = false;
        return this;
    }

    public void cardDrag(PointerEventData evt) {
        if (!m_isDraggindCard || m_currentCardView == null) {
            return;
        }
        Camera UICamera = GameSingleton.Instance.CameraUI;
        if (null == UICamera) {
            return;
        }
        // Converts the screen point through the UI camera but keeps the card's current z, so only
        // x and y follow the pointer.
        m_currentCardView.transform.position = UICamera.ScreenToWorldPoint(evt.position).WithZ(m_currentCardView.transform.position.z);
    }

    public void cardEndDrag(PointerEventData evt) {
        if (!m_isDraggindCard || m_currentCardView == null) {
            return;
        }

        m_isDraggindCard = false;
        // A dropped card is released immediately. Otherwise it moves and scales back to its start
        // over m_endDragDuration and is released when the move completes.
        if (m_isCardDropped) {
            releaseCard();
        } else {
            LeanTween.cancel(m_currentCardView.gameObject);
            LeanTween.scale(m_currentCardView.gameObject, m_originalDragScale, m_endDragDuration);
            LeanTween.move(m_currentCardView.gameObject, m_originalDragPosition, m_endDragDuration).setEase(LeanTweenType.linear).setOnComplete(() => { releaseCard(); });
        }
        disposeDroppable();
    }

    void dropZoneEnter(BaseEventData evt) {
        if (!m_isDraggindCard || m_currentCardView == null) {
            return;
        }
        // Cancelling first stops a running exit or return tween from competing with this one.
        LeanTween.cancel(m_currentCardView.gameObject);
        LeanTween.scale(m_currentCardView.gameObject, Vector3.one * m_dropCardScale, m_dropDuration);
        LeanTween.value(m_currentCardView.gameObject, (float a) => { m_currentCardView.SetAlpha(a); }, 1f, m_dropCardAlpha, m_dropDuration).setEase(LeanTweenType.linear);
    }

    void dropZoneExit(BaseEventData evt) {
        if (!m_isDraggindCard || m_currentCardView == null) {
            return;
        }
        LeanTween.cancel(m_currentCardView.gameObject);
        LeanTween.scale(m_currentCardView.gameObject, Vector3.one * m_previewCardScale, m_dropDuration);
        LeanTween.value(m_currentCardView.gameObject, (float a) => { m_currentCardView.SetAlpha(a); }, m_dropCardAlpha, 1f, m_dropDuration).setEase(LeanTweenType.linear);
    }

    void dropZoneDrop(BaseEventData evt) {
        if (!m_isDraggindCard || m_currentCardView == null) {
            return;
        }
        // cardEndDrag reads this flag, so it must be set before the end of the drag is handled.
        m_isCardDropped = true;
    }

    void disposeDroppable() {
        if (m_droppableZone != null) {
            m_droppableZone.gameObject.removeEventTriggerEntry(EventTriggerType.PointerEnter, dropZoneEnter);
            m_droppableZone.gameObject.removeEventTriggerEntry(EventTriggerType.PointerExit, dropZoneExit);
            m_droppableZone.gameObject.removeEventTriggerEntry(EventTriggerType.Drop, dropZoneDrop);
        }
        m_droppableZone = null;
    }

    void releaseCard() {
        if (m_currentCardView == null) {
            return;
        }
        // Cancelling before pooling stops a pending tween, including the return move's completion
        // callback, from acting on a view that may be reused.
        LeanTween.cancel(m_currentCardView.gameObject);
        m_cardViewPool.releaseItem(m_currentCardView);
        m_currentCardView = null;
    }
    #endregion
}
