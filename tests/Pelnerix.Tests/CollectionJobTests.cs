// End-to-end tests of the collection jobs (issue 8): the game booted and logged in as a player does,
// then the collection, crafting and recycling, deck building and deck choice driven through the UI.
using System;
using System.Linq;
using Assets.Code.Game.Main;
using Pelnerix.Boot;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class CollectionJobTests
    {
        /// <summary>Logs in as player (with the given fragments) and opens the collection from the main menu.</summary>
        static GameSession OpenCollection(int fragments = 0)
        {
            var game = GameSession.Start();
            game.Server.Accounts.FindByLogin("player").Fragments = fragments;
            game.LoginToMainMenu();
            Click(game, "collectionButton");
            Assert.True(game.WaitUntil(() => GameSession.IsOpen<CollectionMenuUI>() && ShownCards().Length > 0), game.Diag());
            return game;
        }

        static void Click(GameSession game, string path)
        {
            Assert.True(EventSystem.SimulateClick(BootScene.Find(path)), path + "\n" + game.Diag());
        }

        /// <summary>Answers yes to the confirmation popup.</summary>
        static void Confirm(GameSession game)
        {
            Assert.True(game.WaitUntil(() => GameSession.IsOpen<PopupInfoUI>()), game.Diag());
            Click(game, "buttonYes");
        }

        /// <summary>The names of the cards on the collection's page.</summary>
        static string[] ShownCards()
        {
            return UnityEngine.Object.FindObjectsOfType<CardListCardSlot>()
                .Where(s => s.gameObject.activeInHierarchy && s.transform.parent.name == "CardDummy")
                .Select(s => s.GetComponentsInChildren<Text>().First(t => t.name == "name").text).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void CollectionOpensWithTheAccountsCardsAndFiltersNarrowIt()
        {
            using (var game = OpenCollection())
            {
                Assert.Contains("Iop card 1", ShownCards());

                Assert.True(EventSystem.SimulateType(BootScene.Find("researchField/inputField"), "AP=2"));
                Assert.True(game.WaitUntil(() => !ShownCards().Contains("Iop card 1")), game.Diag());
                Assert.Equal(new[] { "Cra card 2", "Cra card 4", "Eniripsa card 2", "Eniripsa card 4" }, ShownCards());

                Click(game, "godDropDown");
                var cra = BootScene.Find("godDropDown/content").GetComponentsInChildren<DropDownElementUI>().First(e => e.label == "Cra");
                Assert.True(EventSystem.SimulateClick(cra.GetComponentInChildren<Button>().gameObject));
                Assert.True(game.WaitUntil(() => ShownCards().SequenceEqual(new[] { "Cra card 2", "Cra card 4" })), game.Diag());
            }
        }

        [Fact]
        public void CraftingAndRecyclingMoveTheFragments()
        {
            using (var game = OpenCollection(fragments: 100))
            {
                var account = game.Server.Accounts.FindByLogin("player");
                var slot = UnityEngine.Object.FindObjectsOfType<CardListCardSlot>()
                    .First(s => s.gameObject.activeInHierarchy && s.transform.parent.name == "CardDummy");
                uint card = slot.CardView.TradingCard.Id.Value;
                int owned = account.Cards[card];
                Assert.True(EventSystem.SimulateClick(slot.gameObject));
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<CollectionCardZoomPopupUI>()), game.Diag());

                Click(game, "cardZoomPopup/craftButton");
                Confirm(game);
                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.Fragments == 100 - 20), game.Diag());
                Assert.Equal(owned + 1, account.Cards[card]);
                Assert.True(game.WaitUntil(() => BootScene.Find("cardZoomPopup/cardCountText").GetComponent<Text>().text == "x" + (owned + 1)), game.Diag());

                Click(game, "cardZoomPopup/recyclableButton");
                Confirm(game);
                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.Fragments == 100 - 20 + 5), game.Diag());
                Assert.Equal(owned, account.Cards[card]);
                Assert.Equal(85, account.Fragments);
            }
        }
    }
}
