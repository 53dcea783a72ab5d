/*
 * Runs the local player's turn: it turns card drags and the end-of-turn button into game-server
 * commands and handles the server's replies. The constructor subscribes to drag, connection and
 * button events and registers coroutine handlers for server events. When a card is dropped,
 * OnCardDragEnd checks the target, may open a secondary-target selector, then calls PlayCard.
 * PlayCard remembers the card in m_pendingPlayCard and disables the hand until a success or error
 * event re-enables it. Ending the turn, either by click or by server event, cancels any open
 * selector, disables play and unsubscribes the listeners.
 */
using System;
using System.Collections;
using System.Linq;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Spin.Connector.Network;
using Assets.Code.Core;
using Pelnerix.Framework.i18n;
using Google.ProtocolBuffers;
using UnityEngine;
using Avatar = Assets.Code.Game.Main.Fighter;

namespace Pelnerix.OMG.Network
{
    public class MyTurnFrame : MessageFrame
    {
        /// <summary>
        /// The card whose play command was sent and not yet answered. Success, command error and
        /// disconnect each clear it. Only one is tracked, and the hand stays disabled while it is
        /// set.
        /// </summary>
        CardView m_pendingPlayCard = null;
        
        public MyTurnFrame(IOmgConnection connection) : base(connection)
        {
            // Spectators never get the end-of-turn button, even when ActiveEndOfTurn is true.
            bool isSpectator = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;

            OmgMain.Connection.OnConnectionStateChange += OnConnectionStateChanged;

            OmgMain.FrontGameUI.EndOfTurnButton.SetActive(ActiveEndOfTurn && !isSpectator);
            OmgMain.FrontGameUI.EndOfTurnButton.AddListener(EndOfTurnClick);

            GameSingleton.Instance.OnCardDragEnd += OnCardDragEnd;
            GameSingleton.Instance.OnCardDragError += OnCardDragError;
            
            // These handlers return IEnumerator and all finish at once with yield break. Their
            // work runs as soon as the base frame dispatches the event.
            WhenReceiveEnqueue<PlayCardSuccessEvent>(OnPlayCardSuccessEvent);
            WhenReceiveEnqueue<CommandErrorEvent>(OnPlayCardErrorEvent);
            WhenReceiveEnqueue<EndOfTurnEvent>(OnEndOfTurnEvent);
            WhenReceiveEnqueue<WarnEndOfTurnEvent>(OnWarnEndOfTurnEvent);
        }

        public override void Dispose()
        {
            // Listeners are removed before base disposal. This can run a second time after
            // DeactivatePlayerActions; removing an absent delegate with -= does nothing.
            RemoveAllListeners();
            base.Dispose();
        }

        private void RemoveAllListeners()
        {
            OmgMain.Connection.OnConnectionStateChange -= OnConnectionStateChanged;

            GameSingleton.Instance.OnCardDragEnd -= OnCardDragEnd;
            GameSingleton.Instance.OnCardDragError -= OnCardDragError;

            // Only the button access is guarded; it may run when the UI is already gone.
            if (OmgMain.FrontGameUI != null)
            {
                OmgMain.FrontGameUI.EndOfTurnButton.RemoveListener(EndOfTurnClick);
            }
        }
        
        /// <summary>
        /// Subclasses can return false to keep the end-of-turn button hidden for this frame.
        /// </summary>
        protected virtual bool ActiveEndOfTurn { get { return true; } }
        
        protected virtual void EndOfTurnClick()
        {
            // Deactivation comes first, so no card can be dragged and no second click handled
            // while the end-of-turn command is sent.
            DeactivatePlayerActions();
            EndOfTurnCmd();
        }

        /// <summary>
        /// Chooses one message in priority order: bonus-AP card, then cast restriction, then cost
        /// shortfalls. Only the cost branch can combine several texts. If none of the checks match,
        /// no popup is shown.
        /// </summary>
        protected virtual void OnCardDragError(CardView cardView, bool dragEnable)
        {
            if (cardView is CardView_BonusPa)
            {
                string msg = GameSingleton.GetText(i18nTextKey.PLAY_BONUS_PA_CARD_ERROR_NO_BONUS_PA);
                PopupInfoUI.DisplayInGameError(msg);
            }
            else if (cardView.IsCastRestricted)
            {
                string msg = GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_CAST_RESTRICTED);
                PopupInfoUI.DisplayInGameError(msg);
            }
            else if (!cardView.EnoughActionPoints || !cardView.CanPaySecondaryCost)
            {
                // Texts are joined with "\n", and a separator is added only when the message is
                // already non-empty. So AP missing plus AP reserve missing gives "not enough
                // AP\nnot enough AP in reserve".
                string errorMessage = string.Empty;
                
                if (!cardView.EnoughActionPoints)
                {
                    errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP);
                }
                
                if (!cardView.CanPaySecondaryCost)
                {
                    cardView.CardInstance.TradingCard.CardData.SecondaryCosts.
                        ForEach(secondaryCost =>
                        {
                            if (secondaryCost is CardCost)
                            {
                                var cardCost = secondaryCost as CardCost;
                                if (!Fighter.CheckCardCostAvailability(cardCost.From, cardCost.Quantity))
                                {
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        errorMessage += "\n";
                                    }
                                    
                                    // The text key is built at runtime from the cost's From value:
                                    // "PLAY_CARD_ERROR_SECONDARY_COST_" plus its string form. A
                                    // new source therefore needs a matching text entry.
                                    errorMessage += GameSingleton.GetText("PLAY_CARD_ERROR_SECONDARY_COST_" + cardCost.From);
                                }
                            }
                            
                            if (secondaryCost is ApReserveCost)
                            {
                                var apReserveCost = secondaryCost as ApReserveCost;
                                // Reserve below the cost's quantity fails. For example, reserve 1
                                // against quantity 2 adds the reserve error.
                                if (OmgMain.FightInfo.Allied.actionPointReserve < apReserveCost.Quantity)
                                {
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        errorMessage += "\n";
                                    }
                                                                    
                                    errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP_IN_RESERVE);
                                }
                            }
                            
                            if (secondaryCost is AllAPConsumption && OmgMain.FightInfo.Allied.actionPoints < 1)
                            {
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    errorMessage += "\n";
                                }
                                
                                errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP);
                            }
                            
                            if (secondaryCost is AllAPReserveConsumption && OmgMain.FightInfo.Allied.actionPointReserve < 1)
                            {
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    errorMessage += "\n";
                                }
                                
                                errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP_IN_RESERVE);
                            }
                        } );
                }
                
                PopupInfoUI.DisplayInGameError(errorMessage);
            }
        }

        /// <summary>
        /// Resolves a dropped card into a play command. playingState tells the drag system the
        /// outcome: SetPlayed for an immediate play, or SetDeferred followed later by
        /// DeferredAction. If neither is called, the play did not happen.
        /// </summary>
        protected virtual void OnCardDragEnd(CardView cardView, Vector3 position, CardPlayingState playingState)
        {
            Board board = OmgMain.Playground.Board;

            var card = cardView.CardInstance;
            var cardData = cardView.TradingCard.CardData;

            Avatar ally = OmgMain.FightInfo.Allied;

            // The location comes from the current mouse target for this card, not from the
            // position argument.
            var location = board.GetMouseTargetForCard(cardData);

            if (cardView is CardView_BonusPa)
            {
                if (location == null || !location.IsPlayable)
                {
                    PlayCardError(cardView, ally, location, null);
                    return;
                }

                var cardViewPa = cardView as CardView_BonusPa;
                // With a count of 0 nothing is sent and playingState is left untouched. Otherwise
                // the reserve animation runs as a coroutine and calls DeferredAction when it
                // finishes, while the command is sent right away.
                if (cardViewPa.BonusPaCount > 0)
                {
                    playingState.SetDeferred();
                    StartCoroutine(OmgMain.FrontGameUI.AlliedInfo.PaReserveCardView.usePaReserve(() => { playingState.DeferredAction(); }));
                    PlayPaReserveCmd();
                }
            }
            else
            {
                // ClientValidation decides whether the hero's and target validator's checks run
                // here or are left to the server. A drop outside any location (null) fails
                // silently; an invalid location shows the generic error.
                if (!IsPlayable(card, location, GameSingleton.Instance.ClientValidation))
                {
                    if (location != null)
                        PlayCardError(cardView, ally, location, null);
                    return;
                }

                // The validator may map the hovered location to the one the card really targets.
                // The mapped location is what gets sent and used to search for secondary targets.
                CardTargetLocationPlayable playableLocation = OmgMain.CardTargetValidator.TranslateCardTargetForCard((CardTargetLocationPlayable)location, cardData);

                Option<CastTarget> secondaryTargetOption = cardData.SecondaryTargetOption();

                if (secondaryTargetOption.IsEmpty)
                {
                    PlayCard(cardView, ally, playableLocation, null);
                    playingState.SetPlayed();
                }
                else
                {
                    var targets = OmgMain.CardTargetValidator.GetValidTargets(card, secondaryTargetOption.Value, playableLocation);
                    // With no valid secondary targets, the card is played without one only if the
                    // card allows it. Otherwise it returns silently and the card is not marked
                    // played.
                    if (!targets.Any())
                    {
                        if (cardData.CanCastWithNoSecondaryTarget)
                        {
                            PlayCard(cardView, ally, playableLocation, null);
                            playingState.SetPlayed();
                        }
                        return;
                    }

                    // From here the outcome waits for the selector. Every selector path below
                    // calls DeferredAction and raises OnSecondaryTargetEnd, whether it plays or
                    // not.
                    playingState.SetDeferred();
                    GameSingleton.Instance.OnSecondaryTargetBegin.SafeInvoke(cardView);

                    GodView ownerElement = OmgMain.Playground.GetAvatar(ally.Index);
                    var secondaryTargetSelector = (SecondaryTargetSelector) UnityEngine.Object.Instantiate(OmgMain.MatchPrefabsFactory.SecondaryTargetSelector, OmgMain.Playground.InstantiationTransform);
                    // The selector's start point is the hero's board view on the mobile UI, and
                    // the hero's avatar otherwise.
                    if (PlayerPreferences.UseMobileUI)
                    {
                        BoardGodView AllyGodViewMobile = OmgMain.Playground.GetBoardGodView(ally.Index);
                        secondaryTargetSelector.Begin(cardData.CanCastWithNoSecondaryTarget, AllyGodViewMobile.transform.position, targets);
                    }
                    else
                    {
                        secondaryTargetSelector.Begin(cardData.CanCastWithNoSecondaryTarget, ownerElement.transform.position, targets);
                    }

                    secondaryTargetSelector.OnSelect += () =>
                    {
                        // The pick is read from the board's current mouse target when the selector
                        // fires, not passed by the selector.
                        CardTargetLocation secondaryTarget = OmgMain.Playground.Board.CurrentMouseTarget;
                        // A missing, unplayable or god location skips both branches and goes to
                        // the warning path. This holds even for cards that can cast with no
                        // secondary target.
                        if(secondaryTarget != null && secondaryTarget.IsPlayable && !secondaryTarget.IsGod)
                        {
                            if (targets.Contains((CardTargetLocationPlayable)secondaryTarget))
                            {
                                PlayCard(cardView, ally, playableLocation, (CardTargetLocationPlayable)secondaryTarget);
                                // SetPlayed comes before DeferredAction, so the deferred step runs
                                // with the state already marked played.
                                playingState.SetPlayed();
                                playingState.DeferredAction();
                                GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, secondaryTarget, playingState);
                                return;
                            }
                            else if (cardData.CanCastWithNoSecondaryTarget)
                            {
                                PlayCard(cardView, ally, playableLocation, null);
                                playingState.SetPlayed();
                                playingState.DeferredAction();
                                GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);
                                return;
                            }
                        }

                        Debug.LogWarningFormat("[MyTurnFrame] SecondaryTargetSelector sent OnSelect with an invalid location: {0}", secondaryTarget);
                        // This ends the deferred play without sending a command, so the card is
                        // not marked played.
                        playingState.DeferredAction();
                        GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);
                    };

                    secondaryTargetSelector.OnCancel += () =>
                    {
                        playingState.DeferredAction();
                        GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);
                    };
                }
            }
        }

        /// <summary>
        /// True when the card has no secondary target, or may be cast without one.
        /// </summary>
        protected virtual bool IsSecondaryTargetOptionnal(CardData cardData)
        {
            return cardData.SecondaryTargetOption().IsEmpty || cardData.CanCastWithNoSecondaryTarget;
        }

        /// <summary>
        /// Checks go from cheap to costly. Without validation, any non-null playable location
        /// passes. With validation, the hero must be able to play the card and the validator must
        /// accept the location.
        /// </summary>
        public static bool IsPlayable(CardInstance card, CardTargetLocation location, bool withValidation)
        {
            if (location == null)
                return false;
            if (!location.IsPlayable)
                return false;
            if (!withValidation)
                return true;
            if (!OmgMain.FightInfo.Allied.IsCardPlayable(card))
                return false;
            return OmgMain.CardTargetValidator.IsValid(card, location);
        }

        protected virtual void PlayCard(CardView cardView, Avatar fighter, CardTargetLocationPlayable location, CardTargetLocationPlayable secondaryLocation)
        {
            // The pending card is set before the command is sent, so a reply can always find it.
            // PlayCardCmd disables the hand, and OnCardPlayed fires after sending.
            m_pendingPlayCard = cardView;
            cardView.IsBeingPlayed = true;
            PlayCardCmd(cardView.CardInstance.Id, location, secondaryLocation);

            GameSingleton.Instance.OnCardPlayed.SafeInvoke(cardView);
        }

        protected virtual void PlayCardError(CardView cardView, Assets.Code.Game.Main.Fighter fighter, CardTargetLocation location, CardTargetLocation secondaryLocation)
        {
            // Every argument is ignored here; overrides may use them for a more specific message.
            PopupInfoUI.DisplayInGameError(GameSingleton.GetText(i18nTextKey.INVALID_CARD_MOVE));
        }

        private void DeactivatePlayerActions()
        {
            // Cancelling the open selector ends a secondary-target choice that is still in
            // progress.
            if (null != SecondaryTargetSelector.current)
            {
                SecondaryTargetSelector.current.Cancel();
            }

            FrontGameUI myGameUI = OmgMain.FrontGameUI;
            myGameUI.SetPlayCardEnable(false);
            myGameUI.EndOfTurnButton.SetActive(false);

            // After this the frame no longer reacts to drags, disconnects or button clicks. Server
            // event handlers are not affected.
            RemoveAllListeners();
        }

        void SetPlayerHandEnabled(bool value)
        {
            var ui = OmgMain.FrontGameUI;
            // The AP reserve hand view is optional; the main hand is always toggled.
            if(ui.AlliedInfo.PaReserveHandView != null)
                ui.AlliedInfo.PaReserveHandView.SetDragEnabled(value);

            ui.PlayerHandView.SetDragEnabled(value);
        }

        private IEnumerator OnPlayCardSuccessEvent(PlayCardSuccessEvent msg)
        {
            // The card is not removed here; only its in-play flag is cleared and the hand
            // re-enabled.
            if (null != m_pendingPlayCard)
            {
                m_pendingPlayCard.IsBeingPlayed = false;
                m_pendingPlayCard = null;
            }
            SetPlayerHandEnabled(true);
            yield break;
        }

        /// <summary>
        /// Handles every command error, not only card plays. With no pending card it just
        /// re-enables the hand and shows the server's message.
        /// </summary>
        private IEnumerator OnPlayCardErrorEvent(CommandErrorEvent msg)
        {
            Debug.LogErrorFormat("CommandErrorEvent={0}", AppErrors.GetMessage(msg.Error.ToGuid()));

            if (null != m_pendingPlayCard)
            {
                // The card is handed back to the hero view and the hand so it returns from its
                // pending state.
                OmgMain.Playground.Board.AllyGodView.OnCardCancelled(m_pendingPlayCard);
                OmgMain.FrontGameUI.PlayerHandView.CancelPendingPlayCard(m_pendingPlayCard);
                m_pendingPlayCard = null;
            }

            SetPlayerHandEnabled(true);
            PopupInfoUI.DisplayInGameError(AppErrors.GetMessage(msg.Error.ToGuid()));

            yield break;
        }

        private IEnumerator OnEndOfTurnEvent(EndOfTurnEvent msg)
        {
            DeactivatePlayerActions();
            yield break;
        }
        
        private IEnumerator OnWarnEndOfTurnEvent(WarnEndOfTurnEvent msg)
        {
            // Milliseconds become seconds; for example, 15000 remaining of 60000 gives a countdown
            // of 15 of 60 seconds.
            OmgMain.FrontGameUI.StartCountdown(msg.TimeRemainingMs / 1000f, msg.TurnDurationMs / 1000f);
            yield break;
        }

        private void OnConnectionStateChanged(ConnectionStatus status)
        {
            // Only a disconnect is handled. It cancels the selector and reverts the pending card,
            // but does not re-enable the hand.
            if (status == ConnectionStatus.DISCONNECTED)
            {
                var target = SecondaryTargetSelector.current;
                if (null != target)
                {
                    target.Cancel();
                }

                if (null != m_pendingPlayCard)
                {
                    OmgMain.Playground.Board.AllyGodView.OnCardCancelled(m_pendingPlayCard);
                    OmgMain.FrontGameUI.PlayerHandView.CancelPendingPlayCard(m_pendingPlayCard);
                    m_pendingPlayCard = null;
                }
            }
        }

        private void EndOfTurnCmd()
        {
            var msg = new EndOfTurnCmd.Builder().Build();
            // Turn and card commands go to the game service; no local state changes here.
            m_connection.Send(msg, OmgServerConnection.GAME_SERVICE_ID);
        }

        private void PlayPaReserveCmd()
        {
            var msg = new UseAPReserveCmd.Builder();
            m_connection.Send(msg.Build(), OmgServerConnection.GAME_SERVICE_ID);            
        }

        private void PlayCardCmd(CardInstanceId cardId, CardTargetLocationPlayable location, CardTargetLocationPlayable secondaryTarget)
        {
            var msg = new PlayCardCmd.Builder()
                .SetCardId(cardId.Value)
                .SetLocation(location.ToProto());
            // The secondary location is optional in the message and is set only when a target was
            // chosen.
            if (secondaryTarget != null)
            {
                msg.SetSecondaryLocation(secondaryTarget.ToProto());
            }
            m_connection.Send(msg.Build(), OmgServerConnection.GAME_SERVICE_ID);

            // The hand stays disabled until OnPlayCardSuccessEvent or OnPlayCardErrorEvent turns
            // it back on.
            SetPlayerHandEnabled(false);
        }
    }
}
