// End-to-end test of the designers' windows as an admin uses them in the booted game: the card
// dropper (opened with its key, a search typed, a card picked into the collection, then in a match into the
// hand and, with Shift, into the opponent's) and the cheat keys (its key held with a click on an empty board
// cell plays its card there, no AP spent).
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
    [Collection("Engine")]
    public class DesignerWindowsJobTests
    {
        // What the open window of that type drew in the last frame.
        static List<GUIDrawn> Drawn<T>() where T : MonoBehaviour
        {
            return GUI.Drawn.Where(w => w.Key is T && w.Key.isActiveAndEnabled).SelectMany(w => w.Value).ToList();
        }

        static List<string> Entries()
        {
            return Drawn<CardDropper>().Where(c => c.kind == "entry").Select(c => c.text).ToList();
        }

        static int Owned(uint card)
        {
            int owned;
            return OmgMain.PlayerProfile.Cards.TryGetValue(new TradingCardId(card), out owned) ? owned : 0;
        }

        static int InHand(HandView hand, uint card)
        {
            return hand.Cards.Count(c => c.TradingCard.Id.Value == card);
        }

        [Fact]
        public void AdminDropsCardsAndPlaysACheatKey()
        {
            using (var game = GameSession.Start())
            {
                game.LoginToMainMenu("admin", "admin");
                Input.SimulateKey(BootScene.CardDropperKey);
                Assert.True(game.WaitUntil(() => Drawn<CardDropper>().Any(c => c.kind == "text field")), game.Diag());
                Input.SimulateText("Cra");
                // Cra card 1 (105) is found by its name, Iop card 1 (101) no longer.
                Assert.True(game.WaitUntil(() => Drawn<CardDropper>().Any(c => c.kind == "text field" && c.text == "Cra") && !Entries().Contains("tradingcard_101")), game.Diag());
                Assert.Contains("tradingcard_105", Entries());
                Assert.Contains(Drawn<CardDropper>(), c => c.text.EndsWith("card(s) found by description"));

                int owned = Owned(105);
                Assert.Null(BootScene.HostClick("tradingcard_105", true));
                Assert.True(game.WaitUntil(() => Owned(105) == owned + 1), game.Diag());

                Assert.True(EventSystem.SimulateClick(BootScene.Find("mainmenuui(Clone)/playButton")));
                Assert.True(game.WaitUntil(() => BootScene.Find("matchmakingui(Clone)/playButton") is GameObject play && play.GetComponent<Button>().interactable), game.Diag());
                Assert.True(EventSystem.SimulateClick(BootScene.Find("matchmakingui(Clone)/playButton")));
                Assert.True(game.WaitUntil(() => BootScene.Find("confirmButtonAlert/button") != null), game.Diag());
                Assert.True(EventSystem.SimulateClick(BootScene.Find("confirmButtonAlert/button")));
                var fight = new System.Func<FightStateMachine>(() => Object.FindObjectOfType<FightStateMachine>());
                Assert.True(game.WaitUntil(() => fight().CurrentState is MyTurnFightState && OmgMain.FrontGameUI.EndOfTurnButton.Interactable, System.TimeSpan.FromSeconds(60)), game.Diag());

                HandView hand = OmgMain.FrontGameUI.PlayerHandView, opponentHand = OmgMain.FrontGameUI.OpponentHandView;
                int mine = InHand(hand, 105), theirs = opponentHand.Cards.Count;
                Assert.Null(BootScene.HostClick("tradingcard_105", true));
                Assert.True(game.WaitUntil(() => InHand(hand, 105) == mine + 1), game.Diag());
                Assert.Null(BootScene.HostClick("tradingcard_105", true, KeyCode.LeftShift));
                Assert.True(game.WaitUntil(() => opponentHand.Cards.Count == theirs + 1 && InHand(opponentHand, 105) >= 1), game.Diag());
                Assert.Equal(mine + 1, InHand(hand, 105));

                Input.SimulateKey(BootScene.CheatKeysKey);
                Assert.True(game.WaitUntil(() => Drawn<CheatKeys>().Any(c => c.text == BootScene.CheatKey + " => tradingcard_" + BootScene.CheatKeyCard)), game.Diag());
                int ap = OmgMain.FightInfo.Allied.actionPoints, handCount = hand.Cards.Count;
                // cell6 is (1, 1), in front of the player's dofus, empty.
                Assert.Null(BootScene.HostClick("cell6", false, BootScene.CheatKey));
                Assert.True(game.WaitUntil(() => OmgMain.Playground.Board.Summons.Any(s => s.Coords == new Coords(1, 1) && s.CardInstance.TradingCard.Id.Value == BootScene.CheatKeyCard)), game.Diag());
                Assert.True(game.WaitUntil(() => hand.Cards.Count == handCount), game.Diag());
                Assert.Equal(ap, OmgMain.FightInfo.Allied.actionPoints);
                Assert.Empty(game.Exceptions);
            }
        }
    }
}
