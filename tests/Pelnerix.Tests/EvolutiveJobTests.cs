// End-to-end test of the evolutive cards: the game booted and logged in as a player does, the
// collection's hints on the Infinite card then on the offerings, XP bought for the card from the collection's
// popup until the kamas run short, the level reached giving its card and offering on their reward screens;
// and the server stand-in's level-crossing rule.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.Boot;
using Pelnerix.ServerStandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class EvolutiveJobTests
    {
        static string Text(string path)
        {
            return BootScene.Find(path).GetComponent<Text>().text;
        }

        [Fact]
        public void XpIsBoughtWithKamasTheLevelReachedGivesItsCardAndOfferingThenTooFewKamasAreRefused()
        {
            using (var game = GameSession.Start())
            {
                var account = game.Server.Accounts.FindByLogin("player");
                account.Kamas = 100;
                account.Quests = new Dictionary<uint, QuestRecord>(); // no new quests shown over the collection
                account.TutorialBlocks.Add((int)TutorialBlock.FirstInfinite); // as after a booster revealed the card
                game.LoginToMainMenu();
                ShopJobTests.Click(game, "collectionButton");

                // The collection's hints: the Infinite card, then (that one closed) the offerings.
                Assert.True(game.WaitUntil(() => BootScene.Tree().Contains("text  \"Your infinite card is here\"") && BootScene.Find("tutotooltipui(Clone)/blocker").GetComponent<Button>().interactable), game.Diag());
                ShopJobTests.Click(game, "tutotooltipui(Clone)/blocker");
                Assert.True(game.WaitUntil(() => BootScene.Tree().Contains("text  \"Your offerings are here\"")), game.Diag());
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<CollectionMenuUI>() && BootScene.Find("researchField/inputField") != null), game.Diag());
                Assert.True(EventSystem.SimulateType(BootScene.Find("researchField/inputField"), "Infinite"));
                ShopJobTests.Click(game, "cardSlotPrefab(Clone)");
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<CollectionCardZoomPopupUI>()), game.Diag());
                Assert.Contains("text  \"Your offerings are here\"", BootScene.Tree()); // shown until the offerings are opened
                Assert.Equal("Infinite Eniripsa: level 1", Text("cardZoomPopup/evolutiveCardLevel"));
                Assert.Equal("0/100", Text("cardZoomPopup/evolutiveCardProgressText"));
                Assert.Equal("-50", Text("cardZoomPopup/xpCostText"));

                ShopJobTests.Click(game, "xpGainButton");
                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.Kamas == 50 && Text("cardZoomPopup/evolutiveCardProgressText") == "100/300"), game.Diag());
                Assert.Equal("Infinite Eniripsa: level 2", Text("cardZoomPopup/evolutiveCardLevel"));
                Assert.Equal(100u, account.EvolutiveCardsXp[700]);
                Assert.Equal(1, account.Cards[121]);
                Assert.Contains(10u, account.OfferingsUnrevealed);
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<RewardUI>() && BootScene.Tree().Contains("titleText  \"INFINITE ENIRIPSA reaches level 2\"")), game.Diag());
                Assert.Contains("text  \"The evolving card Infinite Eniripsa, awakened\"", BootScene.Tree());
                ShopJobTests.Click(game, "rewardui(Clone)/continueButton");
                Assert.True(game.WaitUntil(() => BootScene.Tree().Contains("nameRevelead  \"The Infinite's awakening\"")), game.Diag());
                ShopJobTests.Click(game, "rewardui(Clone)/continueButton");
                Assert.True(game.WaitUntil(() => BootScene.Find("rewardui(Clone)") == null), game.Diag());

                // Level 2's price is 75 kamas: the button is off, the popup says why, and a click buys nothing.
                Assert.Equal("-75", Text("cardZoomPopup/xpCostText"));
                Assert.False(BootScene.Find("xpGainButton").GetComponent<Button>().interactable);
                Assert.Equal("Not enough kamas to gain experience", Text("cardZoomPopup/infoCraftText"));
                EventSystem.SimulateClick(BootScene.Find("xpGainButton"));
                game.WaitUntil(() => false, System.TimeSpan.FromSeconds(1));
                Assert.Equal(100u, account.EvolutiveCardsXp[700]);
                Assert.Equal(50, account.Kamas);
                Assert.Empty(game.Exceptions);
            }
        }

        /// <summary>Every level reached gives its rewards, whatever the jump; XP within a level or lost gives none.</summary>
        [Fact]
        public void TheLevelsReachedAreThoseAboveTheFormerXpsUpToTheNewOnes()
        {
            var levels = GameData.Load(Path.Combine(BootScene.RepoRoot(), "001_Assets", "data", "bundles")).EvolutiveCards[700];

            var reached = EvolutiveCards.LevelsReached(levels, 0, 1500).ToList();
            Assert.Equal(new uint[] { 121, 121, 121, 121, 122 }, reached.Select(l => l.TradingCard));
            Assert.Equal(new uint[] { 10, 11 }, reached.SelectMany(l => l.Offerings));
            Assert.Equal(new uint[] { 121 }, EvolutiveCards.LevelsReached(levels, 99, 100).Select(l => l.TradingCard));
            Assert.Empty(EvolutiveCards.LevelsReached(levels, 150, 299));
            Assert.Empty(EvolutiveCards.LevelsReached(levels, 1500, 0));
            Assert.Single(EvolutiveCards.LevelsReached(levels, 2800, 99999));
        }
    }
}
