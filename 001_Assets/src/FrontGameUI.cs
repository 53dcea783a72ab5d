/*
 * Drives the in-fight heads-up display: Start picks the desktop or mobile HUD pair according to
 * PlayerPreferences.UseMobileUI, and all later calls on action points, the bonus reserve, the
 * timer and turn state go through the chosen m_currentPlayerHud and m_currentOpponentHud. The
 * nested PlayerInfo groups one side's widgets so that turn and point updates can target either
 * side through GetPlayerInfo. The first SetTurnStart call runs SetStartOfGame, which hooks the
 * graveyard and history clicks, and SetEndOfGame unhooks them. The history and graveyard popups
 * are created asynchronously through UICreator, with at most one of each at a time, and are
 * unloaded when closed or when this object is destroyed. Start has to run before the other
 * members, because the current HUD fields stay null until it does.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GameType = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType;

/// <summary>
/// Controller of front UI in the Fight. It instantiate the UI prefabs dynamically and assign all UI related behaviours in the Fight.
/// </summary>
public class FrontGameUI : AnimatedMenu
{
    #region PlayerInfo

    /// <summary>
    /// Serializable group of one side's HUD widgets, filled in the inspector. The members below
    /// null-check the nickname, rank, counter, gauge and reserve hand, so a HUD may leave those
    /// unassigned.
    /// </summary>
    [Serializable]
    public class PlayerInfo
    {
        #region Parameter

        [SerializeField]
        private Text m_nickname;

        [SerializeField]
        private PaCount m_paCount;

        [SerializeField]
        private ActionPointsGauge m_actionPointsGauge;

        [SerializeField]
        private Rank m_rank;

        [SerializeField]
        private HandView m_paReserveHandView;

        /// <summary>
        /// Not serialized: InitPAReserve creates it at runtime, so it stays null until that call.
        /// </summary>
        private CardView_BonusPa m_paReserveCardView;

        [SerializeField]
        private List<CanvasGroup> m_canvasToDesaturate;

        #endregion

        #region Accessor

        public ActionPointsGauge ActionPointsGauge
        {
            get { return m_actionPointsGauge; }
        }

        public HandView PaReserveHandView
        {
            get { return m_paReserveHandView; }
        }

        public CardView_BonusPa PaReserveCardView
        {
            get { return m_paReserveCardView; }
        }

        public PaCount PaCount
        {
            get { return m_paCount; }
        }

        /// <summary>
        /// Write-only. True dims the side that is not acting: it disables the counter and the gauge
        /// and drops every listed canvas to 0.7 alpha. False re-enables them and restores alpha 1.
        /// The canvas list is not null-checked, so ForEach needs it assigned.
        /// </summary>
        public bool Desaturate
        {
            set
            {
                if (m_paCount != null)
                {
                    m_paCount.setEnable(!value);
                }

                if (m_actionPointsGauge != null)
                {
                    m_actionPointsGauge.setEnable(!value);
                }

                m_canvasToDesaturate.ForEach(c => c.alpha = value ? 0.7f : 1f);
            }
        }

        #endregion

        #region Function

        /// <summary>
        /// The nickname comes from fightInfo.OpponentNickname for the opponent and from the fighter
        /// for the local side. Rank values are always written, but the rank object is shown only in
        /// RANDOM_RANKED games.
        /// </summary>
        public void setFighter(Fighter fighter, FightInfo fightInfo, bool opponent)
        {
            if (m_nickname != null)
            {
                m_nickname.text = opponent ? fightInfo.OpponentNickname : fighter.Nickname;
            }

            if (m_rank != null)
            {
                m_rank.setRank(fighter.Level,
                               fighter.Ranking);

                m_rank.gameObject.SetActive(fightInfo.FightConfig.GameType == GameType.RANDOM_RANKED);
            }
        }

        /// <summary>
        /// Builds the bonus reserve card from a fixed trading card id, with instance id 0 and no
        /// owning fighter. It starts with a reserve of 0 and no effect, and it is added to the
        /// reserve hand when that hand exists. Each call instantiates a fresh copy; Start calls it
        /// once per side.
        /// </summary>
        public void InitPAReserve(CardView_BonusPa cardPrefab)
        {
            var gaugeCard = GameSingleton.Instance.GetTradingCard(new com.pelnerix.omg.data.TradingCardId(555u));
            m_paReserveCardView = GameObject.Instantiate(cardPrefab);
            m_paReserveCardView.SetCardInstance(new CardInstance((CardInstanceId) 0, gaugeCard), (Fighter) null, (WithCardInstance) null);

            m_paReserveCardView.setPaReserve(0, false);

            if (m_paReserveHandView != null)
            {
                m_paReserveHandView.AddCard(m_paReserveCardView);
            }
        }

        /// <summary>
        /// Sends the same value to both the counter and the gauge, skipping whichever one is
        /// missing.
        /// </summary>
        public void SetAvailableActionPoint(int ap)
        {
            if (m_paCount != null)
            {
                m_paCount.setAvailableActionPoints(ap);
            }

            if (m_actionPointsGauge != null)
            {
                m_actionPointsGauge.SetAvailableActionPoint(ap);
            }

        }

        /// <summary>
        /// Same forwarding as SetAvailableActionPoint, but for the current action point value.
        /// </summary>
        public void SetActionPoint(int ap)
        {
            if (m_paCount != null)
            {
                m_paCount.setActionPoints(ap);
            }

            if (m_actionPointsGauge != null)
            {
                m_actionPointsGauge.SetActionPoint(ap);
            }

        }



        #endregion
    }

    #endregion

    #region Parameter

    /// <summary>
    /// Toggles both sides' reserve hands together, and plays the appearance effect on both reserve
    /// cards when they are shown. It needs Start to have run, since the HUDs and reserve card views
    /// are assigned there.
    /// </summary>
    public bool ShowBonusPa
    {
        set
        {
            m_currentPlayerHud.PlayerInfos.PaReserveHandView.gameObject.SetActive(value);
            m_currentOpponentHud.PlayerInfos.PaReserveHandView.gameObject.SetActive(value);

            if(value)
            {
                m_currentPlayerHud.PlayerInfos.PaReserveCardView.lauchAppearanceFx();
                m_currentOpponentHud.PlayerInfos.PaReserveCardView.lauchAppearanceFx();
            }
        }
    }

    /// <summary>
    /// Runs the emote coroutine on this component: the local HUD for our emotes, the mobile
    /// opponent HUD otherwise. EmoteInstance is assigned only by SetEmote, which setInfo runs only
    /// with the mobile UI.
    /// </summary>
    internal void PlayEmoteAnimation(bool isMine, string text)
    {
        if (isMine)
        {
            StartCoroutine(m_currentPlayerHud.EmoteInstance.PlayEmoteAnimation(text));
        }
        else
        {
            StartCoroutine(m_opponentHudMobile.EmoteInstance.PlayEmoteAnimation(text));
        }
    }

    [SerializeField]
    private CardAnimationController m_cardAnimationController;

    [SerializeField]
    private Transform m_fastChatParent;

    [SerializeField]
    private Transform m_tooltipParent;

    [Header("History")]
    [SerializeField]
    private CardPlayedHistory m_cardPlayedHistory;

    [SerializeField]
    private Button m_fullHistoryButton;

    [Header("Turn Feedback")]
    [SerializeField]
    private AnimatedMenu m_turnFeedback;

    [SerializeField]
    protected Text m_turnFeedbackText;

    [SerializeField]
    protected AnimatedMenu m_paTurnInfo;

    [SerializeField]
    protected Text m_paTurnInfoText;

    [Header("Opponent Infos")]
    [SerializeField]
    private HandView m_opponentHandView;

    [Header("Tuto"), SerializeField]
    private TooltipUI m_tooltipPaGauge;

    [SerializeField]
    private AnimatedMenu m_tooltipPaGain;

    [Header("Mobile")]
    [SerializeField]
    private LocalPlayerHUD m_playerHud;

    [SerializeField]
    private LocalPlayerHUD m_playerHudMobile;

    [SerializeField]
    private PlayerHUD m_opponentHud;

    [SerializeField]
    private PlayerHUD m_opponentHudMobile;

    [SerializeField]
    private Button m_historyButtonMobile;

    /// <summary>
    /// Chosen in Start from the desktop or mobile pair. Every HUD access after that goes through
    /// these two fields.
    /// </summary>
    private LocalPlayerHUD m_currentPlayerHud;
    private PlayerHUD m_currentOpponentHud;



    /// <summary>
    /// Starts true so that Start labels the end-turn button as our turn. SetTurnStart updates it.
    /// </summary>
    private bool m_alliedTurn = true;
    /// <summary>
    /// Makes only the first SetTurnStart call run SetStartOfGame.
    /// </summary>
    private bool m_firstTurn = true;

    /// <summary>
    /// Set through write-only properties. The first gates the gauge hover tooltip and the second
    /// gates PlayTurnFeedback.
    /// </summary>
    private bool m_showPaGaugeTooltip = true;
    private bool m_showTurnFeedback = true;

    /// <summary>
    /// Owned for the whole fight. Its card-to-be-played events feed the played-card strip
    /// (subscribed in Start), and the full object is handed to HistoryUI.
    /// </summary>
    private History m_history = new History();

    [SerializeField]
    private RuntimeAnimatorController m_controllerMobile;

    private bool IsTuto
    {
        get
        {
            return OmgMain.FightInfo != null
                && OmgMain.FightInfo.FightConfig.IsTuto;
        }
    }

    #endregion

    #region Accessor

    public CardAnimationController CardAnimationController
    {
        get { return m_cardAnimationController; }
    }

    public HandView OpponentHandView
    {
        get { return m_opponentHandView; }
    }

    /// <summary>
    /// The player's hand comes from the current HUD. The opponent's hand is one serialized view,
    /// shared by both layouts and reparented in Start.
    /// </summary>
    public HandView PlayerHandView
    {
        get { return m_currentPlayerHud.PlayerHandView;}
    }

    public EndOfTurnButtonUI EndOfTurnButton
    {
        get { return m_currentPlayerHud.EndOfTurnButton; }
    }

    /// <summary>
    /// True selects the local player's hand and false the opponent's.
    /// </summary>
    public HandView HandView(bool mine)
    {
        return (mine ? PlayerHandView : OpponentHandView);
    }

    public CardPlayedHistory CardPlayedHistory
    {
        get { return m_cardPlayedHistory; }
    }

    public PlayerInfo AlliedInfo
    {
        get { return m_currentPlayerHud.PlayerInfos; }
    }

    public LocalPlayerHUD PlayerHud
    {
        get { return m_currentPlayerHud; }
    }

    public PlayerHUD opponentHud
    {
        get { return m_currentOpponentHud; }
    }

    public PlayerInfo OpponentInfo
    {
        get { return m_currentOpponentHud.PlayerInfos; }
    }

    public Transform TooltipParent
    {
        get { return m_tooltipParent; }
    }

    public TooltipUI TooltipPaGauge
    {
        get { return m_tooltipPaGauge; }
    }

    public AnimatedMenu TooltipPaGain
    {
        get { return m_tooltipPaGain; }
    }

    public Transform FastChatParent
    {
        get { return m_fastChatParent; }
    }

    public bool ShowPaGaugeTooltip
    {
        set { m_showPaGaugeTooltip = value; }
    }

    public bool ShowHistory
    {
        set { m_cardPlayedHistory.gameObject.SetActive(value); }
    }

    public bool ShowTimer
    {
        set
        {
            m_currentPlayerHud.Turntimer.ShowHandle = value;
        }
    }

    public bool ShowTurnFeedback
    {
        set { m_showTurnFeedback = value; }
    }

    #endregion

    #region Basic

    /// <summary>
    /// Chooses the layout, resets the widgets, builds the reserve cards and registers the hover and
    /// history handlers. OmgMain.FightInfo must already be set, because the end-turn label reads
    /// IsSpectator.
    /// </summary>
    protected void Start()
    {

        // Mobile branch: swaps the visible HUDs and moves both hand views under the chosen HUDs so
        // they follow that layout. It aligns the player's hand with Alignement -1 and sets the
        // reserve hand's left offset to -600, which extends its left edge.
        if (PlayerPreferences.UseMobileUI)
        {
            m_playerHud.gameObject.SetActive(false);
            m_playerHudMobile.gameObject.SetActive(true);

            m_opponentHud.gameObject.SetActive(false);
            m_opponentHudMobile.gameObject.SetActive(true);

            m_currentPlayerHud = m_playerHudMobile;
            m_currentOpponentHud = m_opponentHudMobile;

            var pos = m_currentPlayerHud.PlayerHandView.transform;
            pos.SetParent(m_currentPlayerHud.transform);

            var oppPos = m_opponentHandView.transform;
            oppPos.SetParent(m_currentOpponentHud.transform);

            m_currentPlayerHud.PlayerHandView.HandViewLayout.Alignement = -1f;
            RectTransform paReservePos = m_currentPlayerHud.PlayerHandView.GetComponent<RectTransform>();
            paReservePos = m_currentPlayerHud.PlayerInfos.PaReserveHandView.GetComponent<RectTransform>();
            paReservePos.offsetMin = new Vector2(-600, paReservePos.offsetMin.y);
        }
        else
        {
            m_currentPlayerHud = m_playerHud;
            m_currentOpponentHud = m_opponentHud;

            // The desktop branch reparents the hands as well, so both hands always live under the
            // active HUD.
            var pos = m_currentPlayerHud.PlayerHandView.transform;
            pos.SetParent(m_currentPlayerHud.transform);

            var oppPos = m_opponentHandView.transform;
            oppPos.SetParent(m_currentOpponentHud.transform);
        }



        // Each change to the player's hand recomputes whether the end-turn button should wait for
        // a click.
        m_currentPlayerHud.PlayerHandView.OnCardHandModified += OnCardHandModified;

        // Feedback banners and tutorial tooltips start hidden and are opened later by the turn and
        // hover code.
        m_turnFeedback.gameObject.SetActive(false);
        m_paTurnInfo.gameObject.SetActive(false);

        m_tooltipPaGauge.gameObject.SetActive(false);
        m_tooltipPaGain.gameObject.SetActive(false);

        // The end-turn button starts non-interactable. Because m_alliedTurn is still true here,
        // the label is the end-turn text, or its spectator variant when spectating.
        m_currentPlayerHud.EndOfTurnButton.Interactable = false;
        m_currentPlayerHud.EndOfTurnButton.Text = GameSingleton.GetText((m_alliedTurn ? (OmgMain.FightInfo.IsSpectator ? i18nTextKey.FIGHT_END_TURN_SPECTATOR : i18nTextKey.FIGHT_END_TURN) : i18nTextKey.FIGHT_OPPONENT_TURN));

        // The bonus button is optional, and it starts hidden and disabled.
        if (m_currentPlayerHud.BonusPaButton != null)
        {
            m_currentPlayerHud.BonusPaButton.gameObject.SetActive(false);
            m_currentPlayerHud.BonusPaButton.interactable = false;
        }

        // Both sides show zero points until the fight sends real values.
        m_currentOpponentHud.PlayerInfos.SetActionPoint(0);
        m_currentOpponentHud.PlayerInfos.SetAvailableActionPoint(0);

        m_currentPlayerHud.PlayerInfos.SetActionPoint(0);
        m_currentPlayerHud.PlayerInfos.SetAvailableActionPoint(0);

        // Both sides use the same prefab, but each InitPAReserve call instantiates its own card.
        var cardBonusPaPrefab = OmgMain.PrefabFactory.CardBonusPaPrefab;
        m_currentPlayerHud.PlayerInfos.InitPAReserve(cardBonusPaPrefab);
        m_currentOpponentHud.PlayerInfos.InitPAReserve(cardBonusPaPrefab);

        if (m_currentPlayerHud.PlayerInfos.ActionPointsGauge != null)
        {
            // Hovering the gauge opens its tooltip only when both the local flag and the help
            // preference allow it. The tooltip takes the gauge's x and keeps its own y and z.
            // Leaving the gauge always closes the tooltip, whatever the flags.
            m_currentPlayerHud.PlayerInfos.ActionPointsGauge.gameObject.addEventTriggerEntry(EventTriggerType.PointerEnter,
                                                                        _ =>
                                                                        {
                                                                            if (m_showPaGaugeTooltip && PlayerPreferences.ShowHelpTooltip)
                                                                            {
                                                                                m_tooltipPaGauge.transform.position = m_tooltipPaGauge.transform.position.WithX(m_currentPlayerHud.PlayerInfos.ActionPointsGauge.transform.position.x);
                                                                                m_tooltipPaGauge.Open();
                                                                            }
                                                                        } );

            m_currentPlayerHud.PlayerInfos.ActionPointsGauge.gameObject.addEventTriggerEntry(EventTriggerType.PointerExit,
                                                                        _ => m_tooltipPaGauge.Close());
        }



        // Shows the opponent's card count on hover, and does nothing for an empty hand. Corner 2
        // from GetWorldCorners is the first card's top-right, which gives the tooltip's height.
        // For x, a single card uses its own x; with several cards, x is the midpoint of the first
        // and last. For example, cards at x 100 and 300 place the tooltip at x 200.
        m_opponentHandView.gameObject.addEventTriggerEntry(EventTriggerType.PointerEnter,
                                                           _ =>
                                                           {
                                                               if (m_opponentHandView.CardCount == 0)
                                                               {
                                                                   return;
                                                               }

                                                               var corners = new Vector3[4];
                                                               (m_opponentHandView.Cards[0].transform as RectTransform).GetWorldCorners(corners);

                                                               var position = corners[2];
                                                               if (m_opponentHandView.CardCount == 1)
                                                               {
                                                                   position = position.WithX(m_opponentHandView.Cards[0].transform.position.x);
                                                               }
                                                               else
                                                               {
                                                                   position = position.WithX((m_opponentHandView.Cards[0].transform.position.x + m_opponentHandView.Cards[m_opponentHandView.CardCount - 1].transform.position.x) / 2);
                                                               }

                                                               OmgMain.TooltipFactory.DisplayUITooltip(GameSingleton.GetText(i18nTextKey.TOOLTIP_HAND_OPPONENT, m_opponentHandView.CardCount), position, TooltipFactory.TooltipUISide.Bottom);
                                                           });
        // Leaving the opponent's hand destroys the tooltip, whether or not one was shown.
        m_opponentHandView.gameObject.addEventTriggerEntry(EventTriggerType.PointerExit, _ => OmgMain.TooltipFactory.DestroyUITooltip());


        // Each card-to-be-played event builds a card instance from the event's trading card id and
        // card id. It then adds the card to the played-card strip on the side of the concerned
        // fighter.
        m_history.OnCardToBePlayedEvent += evt =>
                                           {
                                               var info = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId) evt.TradingCardId);
                                               var cardInstance = new CardInstance((CardInstanceId) evt.Card,
                                                                                   info);
                                               this.m_cardPlayedHistory.add(cardInstance,
                                                                            OmgMain.FightInfo.GetSide(evt.ConcernedFighter));
                                           };
    }

    /// <summary>
    /// Unloads both popups in case one is open or still loading when this object goes away.
    /// </summary>
    private void OnDestroy()
    {
        unloadGraveyard();
        unloadHistory();
    }

    /// <summary>
    /// Pairs SetStartOfGame with SetEndOfGame. A mismatched call only logs a warning and still
    /// runs.
    /// </summary>
    private bool m_gameStarted;

    public void SetStartOfGame()
    {
        if (m_gameStarted)
        {
            Debug.LogWarning("[FrontGameUI] SetStartOfGame called twice before SetEndOfGame");
        }

        // Discard pile clicks are hooked only when a playground exists. SetEndOfGame uses the same
        // test when removing them.
        if (OmgMain.Playground != null)
        {
            OmgMain.Playground.Board.AllyDiscardPile.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, onPlayerGraveyardClick);
            OmgMain.Playground.Board.OpponentDiscardPile.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, onOpponentGraveyardClick);
        }

        m_fullHistoryButton.onClick.AddListener(showHistory);
        if (PlayerPreferences.UseMobileUI)
        {
            // The mobile history button is used only with the mobile UI, and removal mirrors this
            // condition.
            m_historyButtonMobile.onClick.AddListener(showHistory);
        }


        // Clicking an item in the played-card strip also opens the full history.
        m_cardPlayedHistory.OnItemClick += showHistory;

        m_gameStarted = true;
    }

    public void SetEndOfGame()
    {
        if (!m_gameStarted)
        {
            Debug.LogWarning("[FrontGameUI] SetEndOfGame called twice before SetStartOfGame");
        }

        // Stops and zeroes the timer, then blocks dragging and card colliders in all hands.
        // SetPlayCardEnable(false) also folds the player's hand.
        m_currentPlayerHud.Turntimer.StopTimer();
        m_currentPlayerHud.Turntimer.value = 0;

        SetPlayCardEnable(false);
        PlayerHandView.SetCardsCollidersEnabled(false);
        OpponentHandView.SetCardsCollidersEnabled(false);

        if (m_currentPlayerHud.PlayerInfos.PaReserveHandView != null)
        {
            m_currentPlayerHud.PlayerInfos.PaReserveHandView.SetCardsCollidersEnabled(false);
        }

        EndOfTurnButton.SetActive(false);

        // Open popups are closed, or cancelled if still loading, before their click hooks are
        // removed.
        hideGraveyard();
        hideHistory();

        if (OmgMain.Playground != null)
        {
            OmgMain.Playground.Board.AllyDiscardPile.gameObject.removeEventTriggerEntry(EventTriggerType.PointerClick, onPlayerGraveyardClick);
            OmgMain.Playground.Board.OpponentDiscardPile.gameObject.removeEventTriggerEntry(EventTriggerType.PointerClick, onOpponentGraveyardClick);
        }

        m_fullHistoryButton.onClick.RemoveListener(showHistory);
        if (PlayerPreferences.UseMobileUI)
        {
            m_historyButtonMobile.onClick.RemoveListener(showHistory);
        }
        m_cardPlayedHistory.OnItemClick -= showHistory;

        m_gameStarted = false;
    }

    /// <summary>
    /// The first call also runs SetStartOfGame. On our turn, the bonus button becomes usable, our
    /// HUD is undimmed and the opponent's is dimmed, and the button shows the end-turn text. On the
    /// opponent's turn, the dimming is reversed and the button shows the opponent-turn text. The
    /// acting side's hand is unfolded, and m_alliedTurn is updated last.
    /// </summary>
    public void SetTurnStart(FightSide side)
    {
        if (m_firstTurn)
        {
            SetStartOfGame();

            m_firstTurn = false;
        }

        m_currentPlayerHud.Turntimer.InitTimer(side);

        if (side == FightSide.Allied)
        {
            if (m_currentPlayerHud.BonusPaButton != null)
            {
                m_currentPlayerHud.BonusPaButton.interactable = true;
            }

            m_currentPlayerHud.PlayerInfos.Desaturate = false;
            m_currentOpponentHud.PlayerInfos.Desaturate = true;

            m_currentPlayerHud.EndOfTurnButton.Text = GameSingleton.GetText((OmgMain.FightInfo.IsSpectator ? i18nTextKey.FIGHT_END_TURN_SPECTATOR : i18nTextKey.FIGHT_END_TURN));
        }
        else
        {
            m_currentPlayerHud.PlayerInfos.Desaturate = true;
            m_currentOpponentHud.PlayerInfos.Desaturate = false;
            m_currentPlayerHud.EndOfTurnButton.Text = GameSingleton.GetText(i18nTextKey.FIGHT_OPPONENT_TURN);
        }

        FoldHand(side, false);

        m_alliedTurn = (side == FightSide.Allied);
    }

    /// <summary>
    /// Stops and zeroes the timer, dims only the side whose turn ended, and folds that side's hand.
    /// The other side is undimmed by the next SetTurnStart.
    /// </summary>
    public void SetTurnEnd(FightSide side)
    {
        m_currentPlayerHud.Turntimer.StopTimer();
        m_currentPlayerHud.Turntimer.value = 0;

        if(side == FightSide.Allied)
        {
            // On our side, the bonus button is disabled until our next turn starts.
            if(m_currentPlayerHud.BonusPaButton != null)
            {
                m_currentPlayerHud.BonusPaButton.interactable = false;
            }
            
            m_currentPlayerHud.PlayerInfos.Desaturate = true;
        }
        else
        {
            m_currentOpponentHud.PlayerInfos.Desaturate = true;
        }
        
        FoldHand(side, true);
    }

    /// <summary>
    /// Folds or unfolds the side's main hand (the HUD hand for us, the shared hand for the
    /// opponent), along with that side's reserve hand when one exists.
    /// </summary>
    private void FoldHand(FightSide side,
                          bool fold)
    {
        var cardHand = (side == FightSide.Allied ? m_currentPlayerHud.PlayerHandView : m_opponentHandView);
        cardHand.FoldHand(fold);

        var paInfo = GetPlayerInfo(side);
        if (paInfo.PaReserveHandView != null)
        {
            paInfo.PaReserveHandView.FoldHand(fold);
        }
    }

    /// <summary>
    /// Toggles dragging on the player's main hand and reserve hand. It then folds the allied hand
    /// when play is disabled and unfolds it when play is enabled.
    /// </summary>
    public void SetPlayCardEnable(bool value)
    {
        if (m_currentPlayerHud.PlayerHandView != null)
        {
            m_currentPlayerHud.PlayerHandView.SetDragEnabled(value, true);
        }

        if (m_currentPlayerHud.PlayerInfos.PaReserveHandView != null)
        {
            m_currentPlayerHud.PlayerInfos.PaReserveHandView.SetDragEnabled(value, true);
        }

        FoldHand(FightSide.Allied, !value);
    }

    /// <summary>
    /// Blinking is shown only on the gauge. A side without a gauge ignores this call and
    /// StopBlinkActionPoint.
    /// </summary>
    public void BlinkActionPoints(FightSide side,
                                  int count)
    {
        var info = GetPlayerInfo(side);
        if (info.ActionPointsGauge != null)
        {
            info.ActionPointsGauge.BlinkActionPoint(count);
        }
    }

    public void StopBlinkActionPoint(FightSide side)
    {
        var info = GetPlayerInfo(side);
        if (info.ActionPointsGauge != null)
        {
            info.ActionPointsGauge.StopBlinkActionPoint();
        }
    }

    public void SetAvailableActionPoint(FightSide side,
                                        int ap)
    {
        var info = GetPlayerInfo(side);

        info.SetAvailableActionPoint(ap);
    }

    public void SetActionPoint(FightSide side,
                               int ap)
    {
        var info = GetPlayerInfo(side);

        info.SetActionPoint(ap);
    }

    /// <summary>
    /// Updates the reserve count on that side's card, passing the effect flag through. It does
    /// nothing before InitPAReserve has created the card.
    /// </summary>
    public void SetPaReserve(FightSide side, int count, bool withFx)
    {
        var info = GetPlayerInfo(side);

        if(info.PaReserveCardView != null)
        {
            info.PaReserveCardView.setPaReserve(count, withFx);
        }
    }

    /// <summary>
    /// Allied maps to the player HUD, and every other side value maps to the opponent HUD.
    /// </summary>
    private PlayerInfo GetPlayerInfo(FightSide side)
    {
        return side == FightSide.Allied ? m_currentPlayerHud.PlayerInfos : m_currentOpponentHud.PlayerInfos;
    }

    public void StartTimer(float time)
    {
        m_currentPlayerHud.Turntimer.StartTimer(time);
    }
    /// <summary>
    /// Puts the end-turn button in alert state and starts the countdown from the remaining time out
    /// of the full turn time.
    /// </summary>
    public void StartCountdown(float timeRemaining,
                               float turnTime)
    {
        m_currentPlayerHud.EndOfTurnButton.IsAlert = true;
        m_currentPlayerHud.Turntimer.StartCountdown(timeRemaining,
                                    turnTime);
    }

    /// <summary>
    /// The button waits for a click when the allied fighter cannot play any card in the hand. An
    /// empty hand counts as none playable, so the button waits.
    /// </summary>
    private void OnCardHandModified(List<CardView> cards)
    {
        m_currentPlayerHud.EndOfTurnButton.IsWaitingForClick = !HasPlayableCard(cards);
    }

    private bool HasPlayableCard(IEnumerable<CardView> cards)
    {
        var fighter = OmgMain.FightInfo.Allied;

        return cards.Any(card => fighter.IsCardPlayable(card.CardInstance));
    }

    #endregion

    #region Set

    /// <summary>
    /// Sets names and ranks for both sides. With the mobile UI, it also sets the god medallions and
    /// loads the ally's emote, then the opponent's, one after the other. On desktop the coroutine
    /// ends without yielding.
    /// </summary>
    public IEnumerator setInfo(FightInfo fightInfo, 
                               PlaygroundView.LoadParameters playgroundLoadInfo)
    {
        m_currentPlayerHud.PlayerInfos.setFighter(fightInfo.Allied, fightInfo, false);
        m_currentOpponentHud.PlayerInfos.setFighter(fightInfo.Opponent, fightInfo, true);

        if (PlayerPreferences.UseMobileUI)
        {
            m_currentPlayerHud.GodVisual.sprite = playgroundLoadInfo.allyEnvironmentDefinition.medallion;
            m_currentOpponentHud.GodVisual.sprite = playgroundLoadInfo.opponentEnvironmentDefinition.medallion;
            yield return StartCoroutine(SetEmote(fightInfo.Allied.God.ToString(), m_currentPlayerHud, false));
            yield return StartCoroutine(SetEmote(fightInfo.Opponent.God.ToString(), m_currentOpponentHud, true));
        }
    }

    /// <summary>
    /// Waits for the god's asset bundle, then for the "Emote_{god}.prefab" asset inside it. A load
    /// error is only logged.
    /// </summary>
    private IEnumerator SetEmote(string godName, PlayerHUD hud, bool mirror)
    {
        string bundleName = AssetBundleUtility.GetGodAssetsBundleName(godName);
        AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
        while (!bundleLoadOp.isDone)
        {
            yield return null;
        }
        string path = string.Format("Emote_{0}.prefab", godName);
        AssetBundleLoadAssetOperation emoteLoadOp = AssetBundleManager.LoadAsset<GameObject>(bundleName, path);
        while (!emoteLoadOp.isDone)
        {
            yield return null;
        }
        if (!string.IsNullOrEmpty(emoteLoadOp.error))
        {
            Debug.LogError(emoteLoadOp.error);
        }

        GameObject emotePrefab = emoteLoadOp.GetAsset<GameObject>();
        // The instance sits at the HUD's emote anchor with scale 75. A mirrored HUD gets x scale
        // -75, which flips the emote horizontally.
        GameObject prefabInstance = Instantiate(emotePrefab);
        prefabInstance.transform.SetParent(hud.EmoteTransform);
        prefabInstance.transform.localPosition = Vector3.zero;
        float xSize = mirror ? -75f : 75f;
        prefabInstance.transform.localScale = new Vector3(xSize, 75f, 1f);
        // The emote stays hidden until played, and its bubble uses the serialized mobile animator
        // controller.
        prefabInstance.SetActive(false);
        hud.EmoteInstance = prefabInstance.GetComponent<Emote>();
        hud.EmoteInstance.BubbleAnimator.runtimeAnimatorController = m_controllerMobile;
        // The bundle is released after the prefab has been instantiated.
        AssetBundleManager.UnloadAssetBundle(bundleName, false, true);
        yield break;
    }

    #endregion

    #region Tips

    /// <summary>
    /// Plays only on allied turns when feedback is enabled, using the friend variant of the text
    /// for spectators. The banner stays up 1 second, then the coroutine waits for the close
    /// animation.
    /// </summary>
    public IEnumerator PlayTurnFeedback(FightSide side)
    {
        if (side != FightSide.Allied
            || !m_showTurnFeedback)
        {
            yield break;
        }

        m_turnFeedbackText.text = GameSingleton.GetText(OmgMain.FightInfo.IsSpectator ? i18nTextKey.FIGHT_TURN_FEEDBACK_FRIEND : i18nTextKey.FIGHT_TURN_FEEDBACK_ALLIED);
        m_turnFeedback.Open();

        yield return new WaitForSeconds(1f);
        yield return m_turnFeedback.CloseCoroutine();
    }

    /// <summary>
    /// After 0.25 seconds, shows the points-gained text formatted with the given count. It holds
    /// for 1 second, then waits for the close animation.
    /// </summary>
    public IEnumerator PlayActionPointGainedForTurnInfo(int actionPoints)
    {
        yield return new WaitForSeconds(0.25f);

        m_paTurnInfoText.text = GameSingleton.GetText(i18nTextKey.TUTO_02_PA_TURN_INFO, actionPoints);
        m_paTurnInfo.Open();

        yield return new WaitForSeconds(1f);

        yield return m_paTurnInfo.CloseCoroutine();
    }

    #endregion

    #region History

    public History History
    {
        get { return m_history; }
    }

    #endregion

    #region Popups

    /// <summary>
    /// Coroutines cannot start on an inactive object, so an inactive UI ignores the request. A load
    /// in progress or an open popup also blocks it, which keeps a single history popup.
    /// </summary>
    public void showHistory()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (m_showHistoryCoroutine != null || m_historyUI != null)
        {
            return;
        }

        m_showHistoryCoroutine = StartCoroutine(showHistoryCoroutine());
    }

    /// <summary>
    /// If the popup is still loading, the load is stopped and its UI unloaded. An open popup is
    /// closed instead, and its close-complete event then unloads it. With neither, this does
    /// nothing.
    /// </summary>
    public void hideHistory()
    {
        if (m_showHistoryCoroutine != null)
        {
            StopCoroutine(m_showHistoryCoroutine);
            m_showHistoryCoroutine = null;

            unloadHistory();
            return;
        }

        if (m_historyUI == null)
        {
            return;
        }

        m_historyUI.Close();
    }

    /// <summary>
    /// Clearing the reference lets showHistory open the popup again.
    /// </summary>
    private void unloadHistory()
    {
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.HistoryUI);
        m_historyUI = null;
    }
    
    private HistoryUI m_historyUI;
    private Coroutine m_showHistoryCoroutine;

    /// <summary>
    /// Waits for the async creation, then fetches the popup, fills it with the fight history and
    /// wires its close and background-click events. The handle is cleared only after Open, so
    /// requests made during loading are refused.
    /// </summary>
    private IEnumerator showHistoryCoroutine()
    {
        if (m_historyUI != null)
        {
            yield break;
        }
        
        yield return UICreator.Instance.CreateUIAsync<HistoryUI>(ResourcesLoader.UIMenu.HistoryUI, UICreator.CanvasLevel.Standard);
        m_historyUI = UICreator.Instance.GetUI<HistoryUI>(ResourcesLoader.UIMenu.HistoryUI);

        m_historyUI.setInfo(m_history);
        m_historyUI.OnCloseComplete += unloadHistory;
        m_historyUI.OnBackgroundClick += hideHistory;
        m_historyUI.Open();
        m_showHistoryCoroutine = null;
    }

    #endregion

    #region Graveyard

    /// <summary>
    /// Gates only the opening of the graveyard; a popup that is already open is not affected.
    /// </summary>
    public bool ShowGraveyard
    {
        set { m_showGraveyard = value; }
    }

    /// <summary>
    /// Forwarded only while the popup is open for the same side. Otherwise the change is dropped,
    /// since the popup is filled from the fighter's graveyard list when it opens.
    /// </summary>
    public void AddGraveyardCard(FightSide side,
                                 CardInstance card)
    {
        if (m_graveyardUI == null
            || m_graveyardUI.FightSide != side)
        {
            return;
        }

        m_graveyardUI.addCard(card);
    }

    public void RemoveGraveyardCard(FightSide side,
                                    CardInstanceId cardId)
    {
        if (m_graveyardUI == null
            || m_graveyardUI.FightSide != side)
        {
            return;
        }

        m_graveyardUI.RemoveCard(cardId);
    }

    /// <summary>
    /// Clicks are ignored while there is no FightInfo.
    /// </summary>
    private void onPlayerGraveyardClick(BaseEventData evt)
    {
        if (OmgMain.FightInfo != null)
        {
            showGraveyard(OmgMain.FightInfo.Allied);
        }
    }

    private void onOpponentGraveyardClick(BaseEventData evt)
    {
        if (OmgMain.FightInfo != null)
        {
            showGraveyard(OmgMain.FightInfo.Opponent);
        }
    }

    /// <summary>
    /// Refuses while inactive, while disabled, while the player is dragging a card, or without a
    /// fighter. Only one graveyard can exist at a time, so clicking the other pile while one is
    /// open does nothing.
    /// </summary>
    private void showGraveyard(Fighter fighter)
    {
        if (!gameObject.activeInHierarchy
            || !m_showGraveyard
            || m_currentPlayerHud.PlayerHandView.IsDraggingCard
            || fighter == null)
        {
            return;
        }

        if (m_showGraveyardCoroutine != null || m_graveyardUI != null)
        {
            return;
        }

        m_showGraveyardCoroutine = StartCoroutine(showGraveyardCoroutine(fighter));
    }

    /// <summary>
    /// Same cancel-or-close logic as hideHistory, applied to the graveyard popup.
    /// </summary>
    private void hideGraveyard()
    {
        if (m_showGraveyardCoroutine != null)
        {
            StopCoroutine(m_showGraveyardCoroutine);
            m_showGraveyardCoroutine = null;

            unloadGraveyard();
            return;
        }

        if (m_graveyardUI == null)
        {
            return;
        }

        m_graveyardUI.Close();
    }

    private void unloadGraveyard()
    {
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.GraveyardUI);
        m_graveyardUI = null;
    }

    private GraveyardUI m_graveyardUI;
    private Coroutine m_showGraveyardCoroutine;
    private bool m_showGraveyard = true;

    /// <summary>
    /// Same loading steps as the history popup. The side shown comes from the fighter's Index
    /// through FightInfo.GetSide, and the handle is cleared after Open.
    /// </summary>
    private IEnumerator showGraveyardCoroutine(Fighter fighter)
    {
        if (m_graveyardUI != null)
        {
            yield break;
        }

        yield return UICreator.Instance.CreateUIAsync<GraveyardUI>(ResourcesLoader.UIMenu.GraveyardUI, UICreator.CanvasLevel.Standard);
        m_graveyardUI = UICreator.Instance.GetUI<GraveyardUI>(ResourcesLoader.UIMenu.GraveyardUI);

        m_graveyardUI.setInfo(fighter.GraveyardCards,
                              OmgMain.FightInfo.GetSide(fighter.Index));
        m_graveyardUI.OnCloseComplete += unloadGraveyard;
        m_graveyardUI.OnBackgroundClick += hideGraveyard;

        m_graveyardUI.Open();

        m_showGraveyardCoroutine = null;
    }

    #endregion
}
