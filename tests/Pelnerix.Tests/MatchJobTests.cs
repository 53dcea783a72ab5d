// End-to-end tests of the match as a player plays it: from the main menu of the booted
// game, against the server stand-in playing the opponent. The steps share one booted session
// (MatchSession), each step run once, in order, whichever test asks for it first.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using com.pelnerix.omg.data;
using Pelnerix.Boot;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    public sealed class MatchSession : IDisposable
    {
        public readonly GameSession Game = GameSession.Start();
        bool m_found, m_mulliganDone;
        public List<int> DealtCards, ShownAfterMulligan;

        public MatchSession()
        {
            Game.LoginToMainMenu();
        }

        public static FightStateMachine Fight { get { return UnityEngine.Object.FindObjectOfType<FightStateMachine>(); } }

        static List<int> ShownCards()
        {
            var ui = UnityEngine.Object.FindObjectOfType<MulliganUI>();
            return ui == null ? new List<int>() : ui.GetComponentsInChildren<CardView>().Select(c => c.CardInstanceId.Value).ToList();
        }

        /// <summary>Main menu: play, then play with the selected deck; the match is found and its mulligan deals the cards.</summary>
        public void FindMatch()
        {
            if (m_found) return;
            m_found = true;
            Click("mainmenuui(Clone)/playButton");
            Require(Game.WaitUntil(() => BootScene.Find("matchmakingui(Clone)/playButton") is GameObject play && play.GetComponent<Button>().interactable), "matchmaking not ready");
            Click("matchmakingui(Clone)/playButton");
            Require(Game.WaitUntil(() => Fight != null && Fight.CurrentState is MulliganState && BootScene.Find("confirmButtonAlert/button") != null), "no mulligan");
            DealtCards = ShownCards();
            StateOnceFound = MainStateMachine.Instance.CurrentState;
            AlliedGod = OmgMain.FightInfo.Allied.God;
        }

        public object StateOnceFound;
        public God AlliedGod;

        /// <summary>The mulligan: the first two dealt cards are chosen and the choice confirmed; their replacements are shown, then the kept and new cards go to the hand.</summary>
        public void Mulligan()
        {
            FindMatch();
            if (m_mulliganDone) return;
            m_mulliganDone = true;
            var chosen = UnityEngine.Object.FindObjectOfType<MulliganUI>().GetComponentsInChildren<MulliganCardViewController>().Take(2).ToList();
            ChosenCards = chosen.Select(c => c.GetComponent<CardView>().CardInstanceId.Value).ToList();
            foreach (var card in chosen) Require(EventSystem.SimulateClick(card.gameObject), "card");
            Click("confirmButtonAlert/button");
            // The frames run faster than the clock here: held for the server's 2 s to the dofus placement, as a
            // client showing the exchange at its real pace is when the placement comes.
            System.Threading.Thread.Sleep(2500);
            Require(Game.WaitUntil(() => !ShownCards().Intersect(ChosenCards).Any() && ShownCards().Count == DealtCards.Count), "the chosen cards were not replaced");
            ShownAfterMulligan = ShownCards();
            MulliganCardsInHand = Game.WaitUntil(() => !ShownAfterMulligan.Except(OmgMain.FrontGameUI.PlayerHandView.Cards.Select(c => c.CardInstanceId.Value)).Any());
        }

        public List<int> ChosenCards;
        public bool MulliganCardsInHand;

        public Coords PlayedOn;
        public CardView PlayedCard;
        public SummonController Summon;
        public bool PlayedCardInHand;

        public bool RefusedCardInHand;
        public int SummonsBeforeRefusal, SummonsAfterRefusal = -1;

        /// <summary>In my turn, a summon card of the hand that can be paid is dropped on a cell it can't be played on: it goes back to the hand, nothing played.</summary>
        public void DropOnInvalidCell()
        {
            Mulligan();
            if (SummonsAfterRefusal >= 0) return;
            // The deck is shuffled: turns are ended until a summon of the hand can be paid.
            for (int turn = 0; turn < 4 && PlayedCard == null; turn++)
            {
                if (turn > 0) Require(EventSystem.SimulateClick(OmgMain.FrontGameUI.EndOfTurnButton.GetComponentInChildren<Button>().gameObject), "end of turn");
                Require(Game.WaitUntil(() => Fight.CurrentState is MyTurnFightState && OmgMain.FrontGameUI.EndOfTurnButton.Interactable), "no turn of mine");
                Game.WaitUntil(() => false, TimeSpan.FromSeconds(0.5));
                PlayedCard = OmgMain.FrontGameUI.PlayerHandView.Cards.FirstOrDefault(c => c.TradingCard.CardType == CardType.Summon && c.EnoughActionPoints);
            }
            Require(PlayedCard != null, "no playable summon in hand");
            // The first such cell holds the player's dofus: the server refuses the summon there.
            var refused = Cells().First(c => !OmgMain.CardTargetValidator.IsValid(PlayedCard.CardInstance, new CardTargetCell(c)));
            SummonsBeforeRefusal = OmgMain.Playground.Board.Summons.Count;
            Vector3 inHand = PlayedCard.transform.position;
            DragOnCell(PlayedCard, refused);
            // The refusal's error message holds the board's input until it closes.
            Require(Game.WaitUntil(() => OmgMain.OpenedMenuCount > 0), "no refusal shown");
            Require(Game.WaitUntil(() => !PlayedCard.IsBeingPlayed && PlayedCard.transform.position == inHand && OmgMain.OpenedMenuCount == 0), "the card did not go back to its place");
            RefusedCardInHand = OmgMain.FrontGameUI.PlayerHandView.Cards.Contains(PlayedCard) && PlayedCard.gameObject.activeSelf;
            SummonsAfterRefusal = OmgMain.Playground.Board.Summons.Count;
        }

        /// <summary>In my turn, a summon card of the hand is dragged onto a cell it can be played on: the server plays it and its summon stands there.</summary>
        public void PlayCard()
        {
            DropOnInvalidCell();
            if (PlayedOn != null) return;
            var card = PlayedCard.CardInstance;
            PlayedOn = Cells().First(c => OmgMain.CardTargetValidator.IsValid(card, new CardTargetCell(c)));
            DragOnCell(PlayedCard, PlayedOn);
            Require(Game.WaitUntil(() => (Summon = OmgMain.Playground.Board.Summons.FirstOrDefault(s => s.CardInstance.Id == card.Id)) != null), "no summon");
            PlayedCardInHand = OmgMain.FrontGameUI.PlayerHandView.Cards.Contains(PlayedCard);
        }

        static IEnumerable<Coords> Cells()
        {
            return Enumerable.Range(0, Board.ColumnCount).SelectMany(x => Enumerable.Range(0, Board.LineCount).Select(y => new Coords(x, y)));
        }

        /// <summary>Drags the card from the hand to the cell's place on the screen (the board camera's view), holds it there, drops it.</summary>
        void DragOnCell(CardView card, Coords cell)
        {
            Vector2 screen = Camera.main.WorldToScreenPoint(IsoWorld.IsoToWorld(new Vector3(cell.x, cell.y, 0f)));
            Require(EventSystem.SimulateDrag(card.gameObject, screen), "drag");
            Require(Game.WaitUntil(() => OmgMain.Playground.Board.CurrentMouseTarget is CardTargetCell target && target.Coords == cell), "the pointer is not on " + cell);
            EventSystem.SimulateDrop();
        }

        public int EventsBeforeOpponentTurn, EventsAfterOpponentTurn;
        public bool OpponentTurnSeen;

        /// <summary>My turn is ended with the end of turn button; the opponent's turn plays and gives the turn back.</summary>
        public void EndTurn()
        {
            PlayCard();
            if (EventsAfterOpponentTurn > 0) return;
            Require(Game.WaitUntil(() => Fight.CurrentState is MyTurnFightState && OmgMain.FrontGameUI.EndOfTurnButton.Interactable), "no turn of mine");
            EventsBeforeOpponentTurn = Fight.FightFrame.LastGameEventId;
            Require(EventSystem.SimulateClick(OmgMain.FrontGameUI.EndOfTurnButton.GetComponentInChildren<Button>().gameObject), "end of turn");
            Require(Game.WaitUntil(() => Fight.CurrentState is OpponentTurnFightState), "no opponent turn");
            OpponentTurnSeen = true;
            Require(Game.WaitUntil(() => Fight.CurrentState is MyTurnFightState), "the turn did not come back");
            EventsAfterOpponentTurn = Fight.FightFrame.LastGameEventId;
        }

        public object StateAfterReconnection;
        public List<int> HandBeforeDisconnection, HandAfterReconnection;
        public int GameMenusAfterReconnection;

        static List<int> HandCards()
        {
            return OmgMain.FrontGameUI.PlayerHandView.Cards.Select(c => c.CardInstanceId.Value).OrderBy(c => c).ToList();
        }

        /// <summary>In my turn, the game menu's disconnect, confirmed; the player logs in again and is back in the match, in the turn.</summary>
        public void Reconnect()
        {
            EndTurn();
            if (StateAfterReconnection != null) return;
            HandBeforeDisconnection = HandCards();
            Click("gamemenuui(Clone)/disconnectButton");
            Require(Game.WaitUntil(() => GameSession.IsOpen<PopupInfoUI>() && BootScene.Find("buttonYes") != null), "no confirmation");
            Click("buttonYes");
            Game.Login("player", "player");
            Require(Game.WaitUntil(() => Fight != null && Fight.CurrentState is MyTurnFightState && OmgMain.FrontGameUI.EndOfTurnButton.Interactable), "not back in the match");
            HandAfterReconnection = HandCards();
            StateAfterReconnection = MainStateMachine.Instance.CurrentState;
            GameMenusAfterReconnection = UnityEngine.Object.FindObjectsOfType<GameMenuUI>().Length;
        }

        public bool DefeatShown;

        /// <summary>Give up from the game menu, confirmed: the defeat screen.</summary>
        public void Resign()
        {
            Reconnect();
            if (DefeatShown) return;
            Click("giveUpButton");
            Require(Game.WaitUntil(() => GameSession.IsOpen<PopupInfoUI>() && BootScene.Find("buttonYes") != null), "no confirmation");
            Click("buttonYes");
            Require(Game.WaitUntil(() => GameSession.IsOpen<VictoryDefeatUI>() && BootScene.Find("defeatui(Clone)/continueButton") != null), "no defeat screen");
            DefeatShown = true;
            FightStateOnDefeat = Fight.CurrentState;
        }

        public object FightStateOnDefeat;

        public object StateAfterDefeat;

        /// <summary>Continue on the defeat screen, then on the new quests shown after it: the match ends, back on the play menu.</summary>
        public void ContinueAfterDefeat()
        {
            Resign();
            if (StateAfterDefeat != null) return;
            Click("defeatui(Clone)/continueButton");
            // Each new quest is shown in turn until its continue is clicked.
            Require(Game.WaitUntil(() =>
            {
                var next = BootScene.Find("endgamequests(Clone)/continueButton");
                if (next != null && next.GetComponent<Button>().interactable) EventSystem.SimulateClick(next);
                return MainStateMachine.Instance.CurrentState is MatchMakingState && BootScene.Find("matchmakingui(Clone)/playButton") != null;
            }), "not back on the play menu");
            StateAfterDefeat = MainStateMachine.Instance.CurrentState;
        }

        void Click(string path)
        {
            Require(EventSystem.SimulateClick(BootScene.Find(path)), path);
        }

        void Require(bool ok, string what)
        {
            if (!ok) throw new InvalidOperationException(what + "\n" + Game.Diag());
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [Collection("Engine")]
    public class MatchJobTests : IClassFixture<MatchSession>
    {
        readonly MatchSession m_match;

        public MatchJobTests(MatchSession match) { m_match = match; }

        [Fact]
        public void PlayWithTheSelectedDeckFindsAMatch()
        {
            m_match.FindMatch();

            Assert.IsType<FightState>(m_match.StateOnceFound);
            Assert.Equal(God.Iop, m_match.AlliedGod);
            Assert.Equal(3, m_match.DealtCards.Distinct().Count());
        }

        [Fact]
        public void MulliganExchangesTheChosenCardsIntoTheHand()
        {
            m_match.Mulligan();

            Assert.Empty(m_match.ShownAfterMulligan.Intersect(m_match.ChosenCards));
            Assert.Equal(2, m_match.ShownAfterMulligan.Except(m_match.DealtCards).Count());
            Assert.True(m_match.MulliganCardsInHand);
        }

        [Fact]
        public void CardDroppedOnAnInvalidCellGoesBackToTheHand()
        {
            m_match.DropOnInvalidCell();

            Assert.True(m_match.RefusedCardInHand);
            Assert.Equal(m_match.SummonsBeforeRefusal, m_match.SummonsAfterRefusal);
        }

        [Fact]
        public void CardDraggedOnAValidCellIsPlayedAndItsSummonShown()
        {
            m_match.PlayCard();

            Assert.Equal(m_match.PlayedOn, m_match.Summon.Coords);
            Assert.False(m_match.PlayedCardInHand);
        }

        [Fact]
        public void EndOfTurnPlaysTheOpponentsTurn()
        {
            m_match.EndTurn();

            Assert.True(m_match.OpponentTurnSeen);
            Assert.True(m_match.EventsAfterOpponentTurn > m_match.EventsBeforeOpponentTurn);
        }

        [Fact]
        public void PlayerWhoDisconnectsMidMatchIsBackInItOnLoggingInAgain()
        {
            m_match.Reconnect();

            Assert.IsType<FightState>(m_match.StateAfterReconnection);
            Assert.Equal(m_match.HandBeforeDisconnection, m_match.HandAfterReconnection);
            Assert.Equal(1, m_match.GameMenusAfterReconnection);
        }

        [Fact]
        public void ResignEndsTheMatchOnTheDefeatScreen()
        {
            m_match.Resign();

            Assert.True(m_match.DefeatShown);
            Assert.IsType<EndFightState>(m_match.FightStateOnDefeat);
        }

        [Fact]
        public void ContinueAfterTheDefeatEndsTheMatch()
        {
            m_match.ContinueAfterDefeat();

            Assert.IsType<MatchMakingState>(m_match.StateAfterDefeat);
            Assert.Null(MatchSession.Fight);

            // Back on the main menu, the collection opens without its Infinite card hint (no Infinite card owned).
            var game = m_match.Game;
            game.WaitUntil(() => false, TimeSpan.FromSeconds(0.5));
            Assert.True(EventSystem.SimulateClick(BootScene.Find("matchmakingui(Clone)/returnButton")) && game.WaitUntil(GameSession.MainMenuOpen), game.Diag());
            game.WaitUntil(() => false, TimeSpan.FromSeconds(0.5));
            Assert.True(EventSystem.SimulateClick(BootScene.Find("collectionButton")) && game.WaitUntil(() => GameSession.IsOpen<CollectionMenuUI>()), game.Diag());
            game.WaitUntil(() => false, TimeSpan.FromSeconds(0.5));
            Assert.Empty(game.Exceptions);
        }
    }
}
