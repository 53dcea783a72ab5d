/*
 * Menu that connects the booster-opening animation controller with the BoosterController that
 * shows the cards, and passes their events on to outside listeners. When a booster lands on the
 * altar, the menu blocks raycasts and raises onOpenBooster; the cards then come in through
 * DisplayBoosterContent, and the explosion makes the BoosterController display them. When the
 * BoosterController finishes, input is restored, the animation controller goes back to IDLE, and
 * onReturn is raised if the player has no boosters left.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OpenBoosterUI : BaseMenu
{
    [SerializeField]
    Assets.Code.Game.UI.Shop.OpenBoosterAnimationController m_openBoosteranimationController;

    [SerializeField]
    BoosterController m_boosterController;

    [SerializeField]
    Button m_returnButton;

    [SerializeField]
    ParticleSystem m_dragFx;

    public event System.Action onOpeningComplete;

    public event System.Action<BoosterId> onOpenBooster;

    public event System.Action<CardView> onCardRevealed;

    public event System.Action onReturn;

    public event System.Action onCollection;

    public event System.Action onShop;

    public event System.Action<OpenBoosterAnimationController.OpenBoosterState> onOpenBoosterStateChange;

    public BoosterController booster
    {
        get
        {
            return m_boosterController;
        }
    }

    /// <summary>
    /// Handlers are attached before Init so the animation controller is wired when its piles are
    /// built. The drag effect starts hidden and is switched on by the first DRAG state.
    /// </summary>
    void Start()
    {
        m_openBoosteranimationController.onBoosterOpen += OnBoosterOpenClick;
        m_openBoosteranimationController.onExploding += OnExploding;
        m_openBoosteranimationController.onStateChange += OnStateChange;
        m_openBoosteranimationController.Init();

        m_boosterController.onOpenFinished += OnOpenFinished;
        m_boosterController.onCardRevealed += (card) => onCardRevealed.SafeInvoke(card);
        m_returnButton.onClick.AddListener(() => onReturn.SafeInvoke());

        UpdateBoosterCount();

        m_dragFx.gameObject.SetActive(false);
        m_dragFx.Stop();
    }

    /// <summary>
    /// DRAG turns the drag effect on and plays it, IDLE and CLICK_3 stop it, and the other states
    /// leave it as it is.
    /// </summary>
    void OnStateChange(OpenBoosterAnimationController.OpenBoosterState state)
    {
        onOpenBoosterStateChange.SafeInvoke(state);
        switch (state)
        {
            case OpenBoosterAnimationController.OpenBoosterState.DRAG:
                m_dragFx.gameObject.SetActive(true);
                m_dragFx.Play();
                break;
            case OpenBoosterAnimationController.OpenBoosterState.IDLE:
            case OpenBoosterAnimationController.OpenBoosterState.CLICK_3:
                m_dragFx.Stop();
                break;
        }
    }

    public RectTransform GetBoosterPileContainer()
    {
        return m_openBoosteranimationController.GetBoosterPileContainer();
    }

    void OnBoosterOpenClick(BoosterId boosterId)
    {
        // Turns off raycasts on this menu's CanvasGroup while a booster is opening, so no pile can
        // be dragged or clicked; OnOpenFinished turns them back on.
        GetComponent<CanvasGroup>().blocksRaycasts = false;
        onOpenBooster.SafeInvoke(boosterId);
    }

    public bool LockDestruction
    {
        get
        {
            return m_boosterController.LockDestruction;
        }
        set
        {
            m_boosterController.LockDestruction = value;
        }
    }

    public void UpdateBoosterCount()
    {
        m_openBoosteranimationController.UpdateBoosterCount();
    }

    /// <summary>
    /// Runs after the BoosterController finishes showing the cards. It restores input and returns
    /// the animation controller to IDLE, and if TotalBoosters is 0 it also raises onReturn.
    /// </summary>
    void OnOpenFinished()
    {
        onOpeningComplete.SafeInvoke();
        GetComponent<CanvasGroup>().blocksRaycasts = true;
        m_openBoosteranimationController.Finish();
        if (OmgMain.PlayerProfile.TotalBoosters == 0)
        {
            onReturn.SafeInvoke();
        }
    }

    /// <summary>
    /// The cards go to the BoosterController first, then the animation controller is told they
    /// arrived, which triggers the explosion only in auto-open mode.
    /// </summary>
    public void DisplayBoosterContent(IEnumerable<TradingCardAsset> newCards)
    {
        m_boosterController.InitBooster(newCards);
        m_openBoosteranimationController.OnContentCardReceived();
    }

    /// <summary>
    /// The cards are displayed at the moment the booster copy explodes.
    /// </summary>
    public void OnExploding()
    {
        m_boosterController.DisplayBooster();
    }
}
