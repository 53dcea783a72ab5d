// End-to-end tests of the collection jobs: the game booted and logged in as a player does,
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
    /// <summary>
    /// Tests in the "Engine" collection run one after another, because they drive the same static
    /// scene and state machine.
    /// </summary>
    [Collection("Engine")]
    public class CollectionJobTests
    {
        /// <summary>Logs in as player (with the given fragments) and opens the collection from the main menu.</summary>
        static GameSession OpenCollection(int fragments = 0)
        {
            // Each test gets its own session. Callers dispose it through a using block.
            var game = GameSession.Start();
            // The fragment count is set on the server account before login, so the client loads it
            // with the profile.
            game.Server.Accounts.FindByLogin("player").Fragments = fragments;
            game.LoginToMainMenu();
            Click(game, "collectionButton");
            // The card slots fill in after the menu opens, so the wait also requires at least one
            // shown card.
            Assert.True(game.WaitUntil(() => GameSession.IsOpen<CollectionMenuUI>() && ShownCards().Length > 0), game.Diag());
            return game;
        }

        static void Click(GameSession game, string path)
        {
            // Unlike the chat tests' Click, this one does not wait, so the object must already be
            // in the scene.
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
            // Only active slots whose parent is named "CardDummy" count as cards on the page.
            // Names are sorted, so comparisons do not depend on layout order.
            return UnityEngine.Object.FindObjectsOfType<CardListCardSlot>()
                .Where(s => s.gameObject.activeInHierarchy && s.transform.parent.name == "CardDummy")
                .Select(s => s.GetComponentsInChildren<Text>().First(t => t.name == "name").text).OrderBy(n => n).ToArray();
        }

        static CardListCardSlot[] CardSlots()
        {
            // Same filter, but kept in scene order and unsorted. The deck test picks slots by
            // index from this order.
            return UnityEngine.Object.FindObjectsOfType<CardListCardSlot>().Where(s => s.gameObject.activeInHierarchy && s.transform.parent.name == "CardDummy").ToArray();
        }

        static bool InState<T>() { return MainStateMachine.Instance.CurrentState is T; }

        [Fact]
        public void CollectionOpensWithTheAccountsCardsAndFiltersNarrowIt()
        {
            using (var game = OpenCollection())
            {
                Assert.Contains("Iop card 1", ShownCards());

                // The search text "AP=2" filters the page down to the four cards listed below.
                Assert.True(EventSystem.SimulateType(BootScene.Find("researchField/inputField"), "AP=2"));
                // The filter applies after the typing, so the test first waits for an unmatched
                // card to vanish, then compares the exact list.
                Assert.True(game.WaitUntil(() => !ShownCards().Contains("Iop card 1")), game.Diag());
                Assert.Equal(new[] { "Cra card 2", "Cra card 4", "Eniripsa card 2", "Eniripsa card 4" }, ShownCards());

                Click(game, "godDropDown");
                // Choosing the "Cra" entry adds a god filter on top of AP=2, which leaves two
                // cards.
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
                // Takes the first shown slot and reads its card id and owned count from the server
                // account.
                var slot = UnityEngine.Object.FindObjectsOfType<CardListCardSlot>()
                    .First(s => s.gameObject.activeInHierarchy && s.transform.parent.name == "CardDummy");
                uint card = slot.CardView.TradingCard.Id.Value;
                int owned = account.Cards[card];
                Assert.True(EventSystem.SimulateClick(slot.gameObject));
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<CollectionCardZoomPopupUI>()), game.Diag());

                Click(game, "cardZoomPopup/craftButton");
                Confirm(game);
                // Crafting costs 20 fragments here: 100 becomes 80 on the client profile, and the
                // server count rises by one.
                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.Fragments == 100 - 20), game.Diag());
                Assert.Equal(owned + 1, account.Cards[card]);
                // The zoom popup's count text follows, for example "x3" when 2 copies were owned.
                Assert.True(game.WaitUntil(() => BootScene.Find("cardZoomPopup/cardCountText").GetComponent<Text>().text == "x" + (owned + 1)), game.Diag());

                Click(game, "cardZoomPopup/recyclableButton");
                Confirm(game);
                // Recycling gives back 5 fragments: 80 becomes 85, and the owned count returns to
                // its start.
                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.Fragments == 100 - 20 + 5), game.Diag());
                Assert.Equal(owned, account.Cards[card]);
                Assert.Equal(85, account.Fragments);
            }
        }

        [Fact]
        public void DeckIsBuiltRefusedWhileShortSavedFoundAgainAndDeleted()
        {
            using (var game = OpenCollection())
            {
                var decks = game.Server.Accounts.FindByLogin("player").Decks;
                EngineLoop.Step(); // the menu's tabs listen from its first frame on
                Click(game, "deckToggle");
                Assert.True(game.WaitUntil(() => InState<DeckSelectionState>() && GameSession.IsOpen<MatchmakingUI>()), game.Diag());
                Click(game, "deckCustomSlot1/createButton");
                // The deck builder lists exactly 4 card slots for this account.
                Assert.True(game.WaitUntil(() => InState<DeckBuildingState>() && GameSession.IsOpen<CardCollectionWindowUI>() && CardSlots().Length == 4), game.Diag());
                EngineLoop.Step();
                Assert.True(EventSystem.SimulateType(BootScene.Find("deckWindow/nameInputField"), "My deck"));
                // The 4 Iop cards, 2 copies owned of each: 7 cards, one short of a deck.
                var slots = CardSlots();
                // Click i goes to slot i / 2, giving slots 0,0,1,1,2,2,3. That is two copies each
                // of the first three cards and one of the fourth, 7 cards in all.
                for (int i = 0; i < 7; i++) Assert.True(EventSystem.SimulateClick(slots[i / 2].gameObject));
                Click(game, "deckWindow/saveButton");
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<PopupInfoUI>()), game.Diag());
                // Answers no to the popup raised by the short deck.
                Click(game, "buttonNo");
                // This wait is expected to time out after one second: no deck reaches the server
                // and the building state is kept.
                Assert.False(game.WaitUntil(() => decks.Count > 0 || !InState<DeckBuildingState>(), TimeSpan.FromSeconds(1)), game.Diag());

                // The second copy of the fourth card brings the deck to 8, which the counter shows
                // as "8 / 8".
                Assert.True(EventSystem.SimulateClick(slots[3].gameObject));
                Assert.Equal("8 / 8", BootScene.Find("deckWindow/cardCountText").GetComponent<Text>().text);
                Click(game, "deckWindow/saveButton");
                Confirm(game);
                Assert.True(game.WaitUntil(() => InState<DeckSelectionState>() && GameSession.IsOpen<MatchmakingUI>()), game.Diag());
                // The server now holds a single deck of 8 cards.
                Assert.Equal(8, decks.Single().Cards.Count);

                Click(game, "collectionmenuui(Clone)/returnButton");
                Assert.True(game.WaitUntil(GameSession.MainMenuOpen), game.Diag());
                Click(game, "mainmenuui(Clone)/playButton");
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<MatchmakingUI>()), game.Diag());
                // After leaving and reopening through Play, the saved deck appears by name in the
                // first custom slot.
                Assert.Equal("My deck", BootScene.Find("deckCustomSlot1/toggleAnimated/name").GetComponent<Text>().text);
                Click(game, "deckCustomSlot1/toggleAnimated");
                Click(game, "deckSelection/deleteButton");
                Confirm(game);
                // Deletion empties the server's deck list, and the slot shows its create button
                // again.
                Assert.True(game.WaitUntil(() => decks.Count == 0 && BootScene.Find("deckCustomSlot1/createButton") != null), game.Diag());
            }
        }

        [Fact]
        public void ALockedGodIsChosenAndItsUnlockMatchStarts()
        {
            using (var game = GameSession.Start())
            {
                // Only Iop is unlocked, so the god chosen below is locked for this account.
                game.Server.Accounts.FindByLogin("player").UnlockedGods = new System.Collections.Generic.List<int> { (int)com.pelnerix.omg.data.God.Iop };
                game.LoginToMainMenu();
                Click(game, "mainmenuui(Clone)/playButton");
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<MatchmakingUI>()), game.Diag());
                Click(game, "godButton2/enableToggleAnimated");
                // The second god button selects Cra, which this account has not unlocked.
                Assert.Equal("-CRA-", BootScene.Find("deckSelection/godNameText").GetComponent<Text>().text);
                Click(game, "buyPrecoObject/buyButton");
                // The buy button starts a fight, and the test requires that fight's game type to
                // be UNLOCK_CRA.
                Assert.True(game.WaitUntil(() => InState<FightState>() && OmgMain.FightInfo != null
                    && OmgMain.FightInfo.FightConfig.GameType == Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.UNLOCK_CRA), game.Diag());
            }
        }
    }
}
