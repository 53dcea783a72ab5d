/*
 * Handles one match's server messages. Each message type gets a coroutine handler that updates
 * fighter data, the front game UI and the fight state machine. m_step records how far the match
 * has gone. Once it is Terminated, the gameplay handlers (mulligan, Dofus placement, turns and
 * game events) return at once, but the result handlers still run. GameFinishedEvent waits for the
 * game event executor to go idle, unhooks the menu callbacks and puts a new EndResultWaiter in
 * OmgMain.EndFight. The rank, god statistics, tutorial, quest, winning and evolutive card handlers
 * all report to that waiter. Dispose removes the profile and menu subscriptions.
 */
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using static Pelnerix.OMG.Games.TutorialPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using Google.ProtocolBuffers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    public class FightFrame : MessageFrame
    {
        /// <summary>
        /// Steps in match order, but SetStep can set any of them. The only step these handlers
        /// compare against is Terminated.
        /// </summary>
        public enum FightStep
        {
            Prepare,
            MulliganStart,
            MulliganDone,
            DofusStart,
            DofusDone,
            Terminated
        }

        private FightStep m_step;
        private IFightStateMachine m_fightStateMachine;
        /// <summary>
        /// Stays -1 until a batch of game events holds at least one WithRootId event. After that it
        /// holds the root id of the last such event received.
        /// </summary>
        private int m_lastGameEventId = -1;

        public FightFrame(IOmgConnection connection, IFightStateMachine fightStateMachine)
          : base(connection)
        {
            m_fightStateMachine = fightStateMachine;

            WhenReceiveEnqueue<MulliganStartEvent>(OnMulliganStartEvent);
            WhenReceiveEnqueue<DofusPlacementEvent>(OnDofusPlacementEvent);
            WhenReceiveEnqueue<StartOfTurnEvent>(OnStartOfTurnEvent);
            WhenReceiveEnqueue<EndOfTurnEvent>(OnEndOfTurnEvent);
            WhenReceiveEnqueue<GameEventsEvent>(OnGameEventsEvent);
            WhenReceiveEnqueue<GameFinishedEvent>(OnGameFinishedEvent);
            WhenReceiveEnqueue<PlayerSeasonalRankUpdateEvent>(OnPlayerSeasonalRankUpdateEvent);
            WhenReceiveEnqueue<PlayerGodStatisticsUpdateEvent>(OnPlayerGodStatisticsUpdateEvent);
            WhenReceiveEnqueue<WinningStreakUpdateEvent>(OnWinningStreakUpdateEvent);
            WhenReceiveEnqueue<WinningUpdateEvent>(OnWinningUpdateEvent);
            WhenReceiveEnqueue<TutorialStateEvent>(OnTutorialStateEvent);
            // The type is named in full so that the Quests protocol's UpdatePlayerQuestEvent is
            // the one registered.
            WhenReceiveEnqueue<Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent>(OnUpdatePlayerQuestEvent);

            m_step = FightStep.Prepare;

            // Removed again in Dispose, if a profile still exists then.
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += OnEvolutiveCardsUpdate;

            GameMenuUI gameMenu = UICreator.Instance.GameMenu;
            // These are unhooked both in OnGameFinishedEvent and in Dispose, so a match that ends
            // and is then disposed removes them twice. Quitting resigns, just as giving up does.
            gameMenu.OnStopWatching += StopWatching;
            gameMenu.OnGiveUp += Resign;
            gameMenu.OnQuit += Resign;
        }

        public void SetStep(FightStep step)
        {
            m_step = step;
        }

        private void Resign()
        {
            // Terminated is set first, so any mulligan, placement, turn or game event handler that
            // starts after this does nothing. The executor is then invalidated and ResignCmd is
            // sent to the game service.
            SetStep(FightStep.Terminated);
            GameEventLogicExecutor.Invalidate();
            ResignCmd msg = ResignCmd.CreateBuilder().Build();
            m_connection.Send(msg, OmgServerConnection.GAME_SERVICE_ID, false);
        }

        private void StopWatching()
        {
            // The spectator's way out: it invalidates the executor, tells the game service,
            // disposes this frame and returns to the main menu. It does not change m_step.
            GameEventLogicExecutor.Invalidate();
            StopWatchingCmd msg = StopWatchingCmd.CreateBuilder().Build();
            m_connection.Send(msg, OmgServerConnection.GAME_SERVICE_ID, false);
            // The spectator is out of the match: no end of it comes, so none of its messages is handled any more.
            Dispose();
            MainStateMachine.Instance.Goto<MainMenuState>();
        }

        public int LastGameEventId
        {
            get
            {
                return m_lastGameEventId;
            }
        }

        private IEnumerator OnMulliganStartEvent(MulliganStartEvent msg)
        {
            if (m_step == FightFrame.FightStep.Terminated)
                yield break;

            m_step = FightFrame.FightStep.MulliganStart;

            Fighter fighter = OmgMain.FightInfo.Allied;
            // Each drawn card id goes into the allied hand, and the deck count drops by the number
            // of ids. For example, 3 ids lower deckCardCount by 3. The same ids are then looked up
            // in the deck, and the resulting CardInstance list is passed to the mulligan state.
            foreach (int cardId in msg.CardIdList)
                fighter.AddCardInstanceIdToHand(cardId);
            fighter.deckCardCount -= msg.CardIdList.Count;

            DeckInstance deck = fighter.Deck;
            List<CardInstance> cards = msg.CardIdList.Select(id => deck.GetCard(id)).ToList();
            m_fightStateMachine.GotoMulligan(cards);
        }

        private IEnumerator OnDofusPlacementEvent(DofusPlacementEvent msg)
        {
            if (m_step == FightFrame.FightStep.Terminated)
                yield break;

            m_step = FightFrame.FightStep.DofusStart;

            // The placement coroutine runs to completion before the fight starts. The step becomes
            // DofusDone only after GotoStartFight.
            yield return PrepareDofusState.InitializeDofusPosition(msg);

            m_fightStateMachine.GotoStartFight();

            m_step = FightFrame.FightStep.DofusDone;
        }


        private IEnumerator OnGameEventsEvent(GameEventsEvent msg)
        {
            if (m_step == FightFrame.FightStep.Terminated)
                yield break;

            List<GameEvent> gevs = msg.EventsList.Select(e => GameEventFactory.ToGameEvent(e)).ToList();
            // Takes the last WithRootId event in the batch. For a batch whose root ids are 10 and
            // then 12, m_lastGameEventId becomes 12. A batch with no such event leaves the old
            // value in place.
            WithRootId lastWithRootId = gevs.Where(ge => ge is WithRootId).Cast<WithRootId>().LastOrDefault();
            if (lastWithRootId != null)
                m_lastGameEventId = lastWithRootId.RootId;

            // ExecuteImmediate runs over the whole batch first. The Execute coroutine is then
            // started on the same list, and this handler does not wait for it. OnGameFinishedEvent
            // waits on the executor's executing flag instead.
            GameEventLogicExecutor.ExecuteImmediate(gevs);

            StartCoroutine(GameEventLogicExecutor.Execute(gevs));
        }

        /// <summary>
        /// Virtual, so a subclass can change turn start. If the fighter is missing, an error is
        /// logged, but the side, the turn UI and the state machine are still updated. Cards can be
        /// played only when the turn belongs to this client's side.
        /// </summary>
        protected virtual IEnumerator OnStartOfTurnEvent(StartOfTurnEvent msg)
        {
            if (m_step == FightFrame.FightStep.Terminated)
                yield break;

            StartOfTurnData turnInfo = StartOfTurnData.From(msg);

            Fighter fighter = OmgMain.FightInfo.GetFighter(turnInfo.PlayerIndex);
            if (fighter != null)
            {
                fighter.actionPoints = turnInfo.ActionPoints;

                fighter.UpdateActionPointsUI();
            }
            else
            {
                Debug.LogError("StartOfTurnEvent: Could not find fighter with PlayerIndex #" + msg.PlayerIndex);

            }
            FightSide side = OmgMain.FightInfo.GetSide(turnInfo.PlayerIndex);
            OmgMain.FrontGameUI.SetTurnStart(side);
            OmgMain.FrontGameUI.SetPlayCardEnable(side.IsMine());
            m_fightStateMachine.GotoNextTurn(turnInfo.PlayerIndex);
        }

        private IEnumerator OnEndOfTurnEvent(EndOfTurnEvent msg)
        {
            if (m_step == FightFrame.FightStep.Terminated)
                yield break;

            FightSide side = OmgMain.FightInfo.GetSide(msg.PlayerIndex);
            OmgMain.FrontGameUI.SetTurnEnd(side);

            // Moves the state machine on for the player whose turn ended, then calls
            // MemoryManager.Trigger.
            m_fightStateMachine.GotoNextMovement(msg.PlayerIndex);

            MemoryManager.Trigger();
        }

        private IEnumerator OnGameFinishedEvent(GameFinishedEvent msg)
        {

            // Set before the wait, so gameplay messages that arrive during it are skipped. The
            // loop below yields one frame at a time until the executor stops.
            m_step = FightFrame.FightStep.Terminated;

            while (GameEventLogicExecutor.executing)
                yield return null;

            GameMenuUI gameMenu = UICreator.Instance.GameMenu;
            gameMenu.OnGiveUp -= Resign;
            gameMenu.OnStopWatching -= StopWatching;
            gameMenu.OnQuit -= Resign;

            m_fightStateMachine.GotoEndOfGame();

            // The end state is worked out only after GotoEndOfGame. The new waiter receives it,
            // with the state machine's Stop as its callback, and then runs ExecuteEndOfFight.
            EndFight endState = GetEndStateFrom(msg);

            OmgMain.EndFight = CreateEndResultWaiter(msg.ResultHandlersList);
            OmgMain.EndFight.GameFinished(endState, m_fightStateMachine.Stop);
            OmgMain.EndFight.ExecuteEndOfFight();
        }

        /// <summary>
        /// A spectator always gets a waiter with no result types. A warning is logged if the server
        /// sent any: for example, RANK and QUEST for a spectator give a warning and an empty array.
        /// A player gets a copy of the list.
        /// </summary>
        public static EndResultWaiter CreateEndResultWaiter(IList<GameFinishedEvent.Types.ResultHandlerType> resultTypes)
        {
            if (OmgMain.FightInfo.IsSpectator)
            {
                if (resultTypes.Count != 0)
                {
                    Debug.LogWarning("should not notify spectator with results");
                }

                return new EndResultWaiter(new GameFinishedEvent.Types.ResultHandlerType[0]);
            }

            return new EndResultWaiter(resultTypes.ToArray());
        }

        private EndFight GetEndStateFrom(GameFinishedEvent msg)
        {
            // False when no winner is set, and false when the winner is not the allied index. Only
            // WIN_LOSE uses it. DRAW and CANCELLED map straight across, and any other result
            // throws InvalidEnumArgumentException.
            bool thisSideWins = msg.HasWinnerPlayer && msg.WinnerPlayer == OmgMain.FightInfo.Allied.Index;

            switch (msg.Result)
            {
                case GameFinishedEvent.Types.Result.WIN_LOSE:
                    return thisSideWins ? EndFight.Win : EndFight.Lose;
                case GameFinishedEvent.Types.Result.DRAW:
                    return EndFight.Draw;
                case GameFinishedEvent.Types.Result.CANCELLED:
                    return EndFight.Cancelled;
                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        private IEnumerator OnPlayerSeasonalRankUpdateEvent(PlayerSeasonalRankUpdateEvent msg)
        {
            // Reports the rank result to the waiter, then fills the rank gains. The new ranking is
            // also copied into the player profile.
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.RANK);
            OmgMain.EndFight.Gains.setPlayerRank(
                PlayerRank.From(msg.PreviousRank),
                PlayerRank.From(msg.NewRank),
                msg.Modifications,
                msg.NewBestRank);
            OmgMain.PlayerProfile.PlayerRank.Ranking = msg.NewRank.Rank;
            yield break;
        }
        private IEnumerator OnPlayerGodStatisticsUpdateEvent(PlayerGodStatisticsUpdateEvent msg)
        {
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.GOD_STAT);
            yield break;
        }

        private IEnumerator OnTutorialStateEvent(TutorialStateEvent msg)
        {
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.TUTORIAL_STEP);
            yield break;
        }

        private IEnumerator OnUpdatePlayerQuestEvent(UpdatePlayerQuestEvent evt)
        {
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.QUEST);
            yield break;
        }

        private IEnumerator OnWinningUpdateEvent(WinningUpdateEvent msg)
        {
            // Unlike the rank handler, the gains here are filled before Update is called.
            OmgMain.EndFight.Gains.setDailyWins(msg.Kamas, msg.DailyWins, msg.MaxDailyWinsCount);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.WINNING);
            yield break;
        }

        private IEnumerator OnWinningStreakUpdateEvent(WinningStreakUpdateEvent msg)
        {
            OmgMain.EndFight.Gains.SetStreak(msg.OldStreak, msg.NewStreak);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.WINNING_STREAK);
            yield break;
        }

        /// <summary>
        /// Not a coroutine. The profile's event calls it directly rather than through a message
        /// registration.
        /// </summary>
        private void OnEvolutiveCardsUpdate(EvolutiveCardsModifications modifications)
        {
            OmgMain.EndFight.Gains.SetEvolutiveCards(modifications, false);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.EVOLUTIVE_CARDS);
        }

        /// <summary>
        /// Null checks allow Dispose to run after the profile or the game menu is gone. After this,
        /// m_fightStateMachine is null.
        /// </summary>
        public override void Dispose()
        {
            if (OmgMain.PlayerProfile != null)
            {
                OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate -= OnEvolutiveCardsUpdate;
            }

            GameMenuUI gameMenu = UICreator.Instance.GameMenu;
            if (null != gameMenu)
            {
                gameMenu.OnGiveUp -= Resign;
                gameMenu.OnStopWatching -= StopWatching;
                gameMenu.OnQuit -= Resign;
            }

            m_fightStateMachine = null;

            base.Dispose();
        }
    }
}
