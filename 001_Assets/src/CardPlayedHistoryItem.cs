/*
 * One entry in the played-card history, showing the card's illustration and a border chosen by
 * fight side and card type. Awake forwards button clicks and, through an EventListener added to
 * the button object, pointer enter and exit, each as an event that passes this item. Maskable lets
 * the owning history allow the illustration and border to draw outside the scroll mask.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Common;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CardPlayedHistoryItem : MonoBehaviour {
    #region Inspector members
    [SerializeField]
    private Image m_illustration;
    [SerializeField]
    private Image m_border;
    [SerializeField]
    private MiniHistoryResources m_resources;
    [SerializeField]
    private Animator m_displayAnimator;
    [SerializeField]
    private Button m_button;
    #endregion

    #region Private attributes
    private CardInstance m_cardInstance;
    #endregion

    #region Public properties
    public CardInstance CardInstance {
        get { return m_cardInstance; }
    }

    public bool Maskable {
        set {
            m_illustration.maskable = value;
            m_border.maskable = value;
        }
    }

    public RectTransform RectTransform {
        get { return transform as RectTransform; }
    }

    public Action<CardPlayedHistoryItem> OnClick;
    public Action<CardPlayedHistoryItem> OnEnter;
    public Action<CardPlayedHistoryItem> OnExit;
    #endregion

    #region Unity Events
    void Awake() {
        m_button.onClick.AddListener(() => OnClick.SafeInvoke(this));

        var handler = m_button.gameObject.AddComponent<EventListener>();

        handler.onPointerEnter += e => OnEnter.SafeInvoke(this);
        handler.onPointerExit += e => OnExit.SafeInvoke(this);
    }
    #endregion

    public void setInfo(CardInstance cardInstance, FightSide side) {
        m_cardInstance = cardInstance;
        // The illustration is loaded synchronously, so the sprite is set before setInfo returns.
        m_illustration.sprite = cardInstance.TradingCard.LoadIllustrationImmediate();
        m_border.sprite = m_resources.getBorder(side, cardInstance.TradingCard.CardType);
    }

    /// <summary>
    /// Inactive objects are skipped; otherwise layer 0's Display state jumps to normalized time 1,
    /// its end.
    /// </summary>
    public void cancelDisplayAnim() {
        if (!gameObject.activeInHierarchy)
            return;

        m_displayAnimator.Play("Display", 0, 1);
    }
}
