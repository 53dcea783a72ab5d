// End-to-end test of the fight's rules as a player plays them: from the main menu of the
// booted game, a match against the server stand-in's opponent, won by play (summons that walk and
// attack, spells that deal their damage; a damage spell dropped on an empty cell is refused) when the
// opponent's last dofus breaks, lost when the opponent breaks the player's last dofus, and drawn when
// neither side can change the match any more with as many dofus each.
using System;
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
    [Collection("Engine")]
    public class FightRulesJobTests : IDisposable
    {
        readonly GameSession m_game = StartSeeded();

        // The decks' order decides how a match between the test's moves and the stand-in's opponent goes: it is fixed.
        static GameSession StartSeeded()
        {
            Pelnerix.ServerStandIn.Match.ShuffleSeed = 2;
            return GameSession.Start();
        }

        public void Dispose()
        {
            m_game.Dispose();
            Pelnerix.ServerStandIn.Match.ShuffleSeed = null;
        }

        static FightStateMachine Fight { get { return UnityEngine.Object.FindObjectOfType<FightStateMachine>(); } }

        [Fact]
        public void MatchIsWonByBreakingTheOpponentsLastDofus()
        {
            StartTrainingMatch();
            bool moved = false, refused = false;
            Func<bool> won = () => BootScene.Find("victoryui(Clone)/continueButton") != null;
            for (int turn = 0; turn < 40 && !won(); turn++)
            {
                if (!MyTurn(won)) break;
                moved |= OmgMain.Playground.Board.Summons.Any(s => s.IsMine && s.Coords.x > 1);
                CardView spell = OmgMain.FrontGameUI.PlayerHandView.Cards.FirstOrDefault(c => c.TradingCard.CardData.CastTarget == CastTarget.SummonOrDofus && c.EnoughActionPoints);
                if (!refused && spell != null)
                {
                    // A damage spell dropped on an empty cell is refused (the error shown, the card back in the hand, its AP kept); on a dofus it is played.
                    refused = true;
                    var dofus = OmgMain.BoardSynchronizedState.GetDofusAt(Dofuses(false).First()).Value;
                    int ap = OmgMain.FightInfo.Allied.actionPoints, life = dofus.life;
                    DragOnCell(spell, Enumerable.Range(0, 5).Select(y => new Coords(4, y)).First(c => !OmgMain.BoardSynchronizedState.HasFightObjectAt(c)));
                    Require(m_game.WaitUntil(() => BootScene.Tree().Contains("A valid cell is required as location") && !spell.IsBeingPlayed), "not refused");
                    Assert.Contains(spell, OmgMain.FrontGameUI.PlayerHandView.Cards);
                    Assert.Equal(ap, OmgMain.FightInfo.Allied.actionPoints);
                    m_game.WaitUntil(() => OmgMain.OpenedMenuCount == 0);
                    DragOnCell(spell, dofus.coords);
                    Require(m_game.WaitUntil(() => !OmgMain.FrontGameUI.PlayerHandView.Cards.Contains(spell) && !spell.IsBeingPlayed && dofus.life < life), "not played");
                    Assert.True(OmgMain.FightInfo.Allied.actionPoints < ap);
                }
                CardView card;
                var tried = new System.Collections.Generic.List<CardView>();
                while (!won() && (card = OmgMain.FrontGameUI.PlayerHandView.Cards.FirstOrDefault(c => !tried.Contains(c) && c.EnoughActionPoints && Target(c, turn) != null)) != null)
                {
                    // A card the server refuses (its error shown) goes back to the hand: tried once a turn.
                    tried.Add(card);
                    DragOnCell(card, Target(card, turn));
                    m_game.WaitUntil(() => won() || !OmgMain.FrontGameUI.PlayerHandView.Cards.Contains(card) && !card.IsBeingPlayed, TimeSpan.FromSeconds(5));
                    m_game.WaitUntil(() => won() || !card.IsBeingPlayed && OmgMain.OpenedMenuCount == 0, TimeSpan.FromSeconds(5));
                }
                if (won()) break;
                EndTurn(won);
            }

            Require(won(), "no victory " + string.Join(" ", Dofuses(false)) + " / mine " + string.Join(" ", Dofuses(true)) + " / summons " + string.Join(" ", OmgMain.Playground.Board.Summons.Select(s => s.IsMine + "@" + s.Coords)) + " hand " + string.Join(" ", OmgMain.FrontGameUI.PlayerHandView.Cards.Select(c => c.TradingCard.CardData.Id + ":" + c.EnoughActionPoints + ":" + (Target(c, 40) != null))));
            Assert.True(moved);
            Assert.Empty(Dofuses(false));
            Assert.Equal(1, m_game.Server.Accounts.FindByLogin("player").Victories);
            Assert.Empty(m_game.Exceptions);
        }

        /// <summary>
        /// The stand-in's opponent plays by the same rules: it breaks the dofus of a player who only ends turns. The
        /// history finds who struck each object its summons remove.
        /// </summary>
        [Fact]
        public void MatchIsLostWhenTheOpponentBreaksThePlayersLastDofus()
        {
            StartTrainingMatch();
            Func<bool> lost = () => BootScene.Find("defeatui(Clone)/continueButton") != null;
            for (int turn = 0; turn < 30 && MyTurn(lost); turn++) EndTurn(lost);

            Require(lost(), "no defeat, mine " + string.Join(" ", Dofuses(true)) + " / summons " + string.Join(" ", OmgMain.Playground.Board.Summons.Select(s => s.IsMine + "@" + s.Coords)));
            Assert.Equal(1, m_game.Server.Accounts.FindByLogin("player").Defeats);
            Assert.Empty(m_game.Exceptions);
            Assert.DoesNotContain(m_game.Messages(), m => m.Contains("cannot find triggerer"));
        }

        /// <summary>
        /// A match neither side can change any more (both out of cards, no summon in a row of the other's dofus)
        /// ends at once; with as many dofus each, in a draw: the draw screen, then back to the play menu.
        /// </summary>
        [Fact]
        public void MatchIsDrawnWhenNeitherSideCanBreakAnotherDofus()
        {
            // The seed with which this play (each card at once, Target as late in the match: summons in a row of the opponent's dofus,
            // spells on its dofus) and the opponent's leave one dofus each.
            Pelnerix.ServerStandIn.Match.ShuffleSeed = 8;
            // No new quests: the login's, shown late, would open over the match.
            m_game.Server.Accounts.FindByLogin("player").Quests = new System.Collections.Generic.Dictionary<uint, Pelnerix.ServerStandIn.QuestRecord>();
            StartTrainingMatch();
            Func<bool> drawn = () => GameSession.IsOpen<VictoryDefeatUI>() && BootScene.Find("matchdrawui(Clone)/continueButton") != null;
            for (int turn = 0; turn < 30 && MyTurn(drawn); turn++)
            {
                CardView card;
                while (!drawn() && (card = OmgMain.FrontGameUI.PlayerHandView.Cards.FirstOrDefault(c => c.EnoughActionPoints && Target(c, 20) != null)) != null)
                {
                    DragOnCell(card, Target(card, 20));
                    Require(m_game.WaitUntil(() => drawn() || !OmgMain.FrontGameUI.PlayerHandView.Cards.Contains(card)), "card not played");
                    // Then, as in the win, for the play's end and any popup to close.
                    m_game.WaitUntil(() => drawn() || !card.IsBeingPlayed && OmgMain.OpenedMenuCount == 0, TimeSpan.FromSeconds(5));
                }
                if (!drawn()) EndTurn(drawn);
            }

            Require(drawn(), "no draw, mine " + string.Join(" ", Dofuses(true)) + " / theirs " + string.Join(" ", Dofuses(false)));
            Assert.Equal(EndFight.Draw, OmgMain.EndFight.EndFightResult);
            Click("matchdrawui(Clone)/continueButton");
            Require(m_game.WaitUntil(() => MainStateMachine.Instance.CurrentState is MatchMakingState && BootScene.Find("matchmakingui(Clone)/playButton") != null), "not back on the play menu");
            // A game played, neither won nor lost.
            Assert.Equal(0, m_game.Server.Accounts.FindByLogin("player").Victories);
            Assert.Equal(0, m_game.Server.Accounts.FindByLogin("player").Defeats);
            Assert.Empty(m_game.Exceptions);
        }

        /// <summary>The discard pile clicked again while its graveyard is closing: once closed, the graveyard opens again.</summary>
        [Fact]
        public void GraveyardOpensAgainAfterItsPileIsClickedWhileItCloses()
        {
            StartTrainingMatch();
            MyTurn(() => false);
            Func<bool> shown = () => BootScene.Find("graveyardui(Clone)/background") != null;
            Click("allyDiscardPile");
            Require(m_game.WaitUntil(shown), "no graveyard");
            Click("graveyardui(Clone)/background");
            Click("allyDiscardPile");
            Require(m_game.WaitUntil(() => !shown()), "the graveyard did not close");
            Click("allyDiscardPile");

            Assert.True(m_game.WaitUntil(shown, TimeSpan.FromSeconds(5)), m_game.Diag());
            Assert.Empty(m_game.Exceptions);
        }

        void StartTrainingMatch()
        {
            m_game.LoginToMainMenu();
            Click("mainmenuui(Clone)/playButton");
            Require(m_game.WaitUntil(() => BootScene.Find("matchmakingui(Clone)/playButton") is GameObject play && play.GetComponent<Button>().interactable), "matchmaking not ready");
            Click("matchmakingui(Clone)/playButton");
            Require(m_game.WaitUntil(() => Fight != null && Fight.CurrentState is MulliganState && BootScene.Find("confirmButtonAlert/button") != null), "no mulligan");
            Click("confirmButtonAlert/button");
        }

        /// <summary>Waits for the player's turn; false once the match is over.</summary>
        bool MyTurn(Func<bool> over)
        {
            Require(m_game.WaitUntil(() => over() || Fight.CurrentState is MyTurnFightState && OmgMain.FrontGameUI.EndOfTurnButton.Interactable, TimeSpan.FromSeconds(60)), "no turn of mine");
            return !over();
        }

        void EndTurn(Func<bool> over)
        {
            Require(EventSystem.SimulateClick(OmgMain.FrontGameUI.EndOfTurnButton.GetComponentInChildren<Button>().gameObject), "end of turn");
            Require(m_game.WaitUntil(() => over() || Fight.CurrentState is OpponentTurnFightState), "no opponent turn");
        }

        static System.Collections.Generic.IEnumerable<Coords> Dofuses(bool mine)
        {
            return OmgMain.BoardSynchronizedState.GetTargetableDofusLocations(d => d.isMine == mine && !d.isDestroyed).OfType<CardTargetCell>().Select(c => c.Coords);
        }

        /// <summary>
        /// Where the card goes: a summon in a row whose opponent's dofus stands, with the fewest of the
        /// opponent's summons in the way; a spell on an opponent's dofus, once the spells of the hand
        /// are enough to break the dofus left (or late in the match).
        /// </summary>
        static Coords Target(CardView card, int turn)
        {
            var cells = OmgMain.CardTargetValidator.GetValidTargets(card.CardInstance, card.TradingCard.CardData.CastTarget, null)
                .OfType<CardTargetCell>().Select(c => c.Coords).ToList();
            Func<int, bool, int> inRow = (row, mine) => OmgMain.Playground.Board.Summons.Count(s => s.Coords.y == row && s.IsMine == mine);
            var dofuses = Dofuses(false).ToList();
            if (card.TradingCard.CardType == CardType.Summon)
                return cells.Where(c => dofuses.Any(d => d.y == c.y)).OrderBy(c => inRow(c.y, false)).ThenBy(c => inRow(c.y, true)).ThenBy(c => -c.y).FirstOrDefault();
            int spells = OmgMain.FrontGameUI.PlayerHandView.Cards.Count(c => c.TradingCard.CardType != CardType.Summon);
            if (dofuses.Count > spells && turn < 20) return null;
            return cells.Where(c => dofuses.Contains(c)).OrderBy(c => inRow(c.y, true)).FirstOrDefault();
        }

        void DragOnCell(CardView card, Coords cell)
        {
            Vector2 screen = Camera.main.WorldToScreenPoint(IsoWorld.IsoToWorld(new Vector3(cell.x, cell.y, 0f)));
            Require(EventSystem.SimulateDrag(card.gameObject, screen), "drag");
            Require(m_game.WaitUntil(() => OmgMain.Playground.Board.CurrentMouseTarget is CardTargetCell target && target.Coords == cell), "the pointer is not on " + cell);
            EventSystem.SimulateDrop();
        }

        void Click(string path)
        {
            Require(EventSystem.SimulateClick(BootScene.Find(path)), path);
        }

        void Require(bool ok, string what)
        {
            if (!ok) throw new InvalidOperationException(what + "\n" + m_game.Diag());
        }
    }
}
