// End-to-end tests of the shop jobs, from the main menu of the running program against the server
// stand-in (GameSession): the shop's boosters bought and opened, a quest's reward, the wheel, the
// offerings, the leaderboard and the real-money shop, each through the UI as a player does.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Main;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.UI.Reward;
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
    public class ShopJobTests
    {
        /// <summary>Boots, lets the test set the player's account on the stand-in, and logs in up to the main menu.</summary>
        static GameSession MainMenu(Action<Account> setUp = null)
        {
            var game = GameSession.Start();
            if (setUp != null) setUp(game.Server.Accounts.FindByLogin("player"));
            game.LoginToMainMenu();
            return game;
        }

        /// <summary>Waits until the object at path is shown and a click reaches it.</summary>
        internal static void Click(GameSession game, string path)
        {
            Assert.True(game.WaitUntil(() => BootScene.Find(path) is GameObject shown && EventSystem.SimulateClick(shown)), "no click on " + path + "\n" + game.Diag());
        }

        /// <summary>Types a command in the game console (opened and closed with its key), as an admin does.</summary>
        internal static void ConsoleCommand(GameSession game, string command)
        {
            Input.SimulateKey(BootScene.ConsoleKey);
            Assert.True(game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<Pelnerix.GameConsole.GameConsoleUI>().Activated), game.Diag());
            game.WaitUntil(() => false, TimeSpan.FromSeconds(0.3));
            Input.SimulateText(command);
            Input.SimulateKey(KeyCode.Return);
            game.WaitUntil(() => false, TimeSpan.FromSeconds(0.3));
            Input.SimulateKey(BootScene.ConsoleKey);
        }

        static bool Shows(string text)
        {
            return BootScene.Tree().Contains(text);
        }

        static void OpenBoosterShop(GameSession game)
        {
            Click(game, "mainmenuui(Clone)/shopButton");
            Assert.True(game.WaitUntil(GameSession.IsOpen<BoosterUI>), game.Diag());
        }

        [Fact]
        public void BuyingABoosterWithKamasLowersTheBalance()
        {
            using (var game = MainMenu())
            {
                OpenBoosterShop(game);
                Click(game, "buyButton");

                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.TotalBoosters == 1 && Shows("kamas  \"900\"")), game.Diag());
                var account = game.Server.Accounts.FindByLogin("player");
                Assert.Equal(900, account.Kamas);
                Assert.Equal(1, account.Boosters.Values.Sum());
            }
        }

        /// <summary>Short of kamas, the buy button is off and a click sends nothing.</summary>
        [Fact]
        public void BuyingWithoutEnoughKamasIsRefused()
        {
            using (var game = MainMenu(a => a.Kamas = 50))
            {
                OpenBoosterShop(game);
                Assert.False(BootScene.Find("buyButton").GetComponent<Button>().interactable);
                Click(game, "buyButton");
                game.WaitUntil(() => false, TimeSpan.FromSeconds(1));

                var account = game.Server.Accounts.FindByLogin("player");
                Assert.Equal(50, account.Kamas);
                Assert.Empty(account.ShopPurchases);
                Assert.Equal(0, OmgMain.PlayerProfile.TotalBoosters);
            }
        }

        /// <summary>A double click on the pile opens the booster; its cards join the collection, then the screen goes back to the menu.</summary>
        [Fact]
        public void AnOpenedBoostersCardsJoinTheCollection()
        {
            // The first Infinite card's hint (which a booster may reveal) is seen: it would hold the opened cards.
            using (var game = MainMenu(a => { a.Boosters[401] = 1; a.TutorialBlocks.Add((int)TutorialBlock.FirstInfinite); }))
            {
                int before = OmgMain.PlayerProfile.Cards.Values.Sum();
                Click(game, "boosterButton");
                Assert.True(game.WaitUntil(GameSession.IsOpen<OpenBoosterUI>), game.Diag());
                Click(game, "boosterPileContainer/(Clone)");
                Click(game, "boosterPileContainer/(Clone)");

                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.Cards.Values.Sum() == before + ShopService.CardsPerBooster && GameSession.MainMenuOpen()), game.Diag());
                var account = game.Server.Accounts.FindByLogin("player");
                Assert.Equal(before + ShopService.CardsPerBooster, account.Cards.Values.Sum());
                Assert.Equal(0, account.Boosters[401]);
            }
        }

        /// <summary>A done quest's reward is claimed on reaching the menu and shown until the player goes on.</summary>
        [Fact]
        public void ADoneQuestsRewardIsClaimed()
        {
            using (var game = MainMenu(a => a.Quests = new Dictionary<uint, QuestRecord> { [301] = new QuestRecord { State = 2, Value = 1, Seen = true } }))
            {
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<RewardUI>() && Shows("text  \"10 kamas\"")), game.Diag());
                Assert.Contains("progressText  \"Complete\"", BootScene.Tree());
                Click(game, "rewardui(Clone)/continueButton");

                Assert.True(game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<RewardUI>() == null && Shows("kamas  \"1 010\"")), game.Diag());
                var account = game.Server.Accounts.FindByLogin("player");
                Assert.Equal(3, account.Quests[301].State);
                Assert.Equal(1010, account.Kamas);
            }
        }

        /// <summary>
        /// After the tutorial the menu's quest panel lists the daily quests: one that the admin
        /// completes from the console shows there, then is claimed (its reward shown and credited).
        /// </summary>
        [Fact]
        public void TheQuestPanelListsADailyQuestThenItIsClaimed()
        {
            using (var game = GameSession.Start())
            {
                var account = game.Server.Accounts.FindByLogin("admin");
                account.Quests = new Dictionary<uint, QuestRecord> { [301] = new QuestRecord { Seen = true } };
                game.LoginToMainMenu("admin", "admin");
                Click(game, "questButton");
                Func<bool> listed = () => UnityEngine.Object.FindObjectsOfType<ChallengeUI>().Any(b => b.GetComponentInParent<MainMenuUI>() != null && b.GetComponentsInChildren<Text>().Any(t => t.text == "WIN A GAME"));
                bool shown = false;
                OmgMain.QuestManager.OnUpdateQuests += _ => shown |= listed();
                ConsoleCommand(game, "quest/setValue 301 1");
                Assert.True(game.WaitUntil(() => shown && GameSession.IsOpen<RewardUI>() && Shows("text  \"10 kamas\"")), game.Diag());
                Click(game, "rewardui(Clone)/continueButton");
                Assert.True(game.WaitUntil(() => account.Quests[301].State == 3 && Shows("kamas  \"100 010\"") && !listed()), game.Diag());
            }
        }

        /// <summary>
        /// An admin's console command gives its account a season's reward; at the next login its chest and
        /// kamas are shown, the kamas credited.
        /// </summary>
        [Fact]
        public void ASeasonRewardFromTheConsoleIsClaimedAtTheNextLogin()
        {
            using (var game = GameSession.Start())
            {
                var account = game.Server.Accounts.FindByLogin("admin");
                account.Quests = new Dictionary<uint, QuestRecord>();
                game.LoginToMainMenu("admin", "admin");
                ConsoleCommand(game, "player/seasonReward 1 10 2");
                Assert.True(game.WaitUntil(() => account.SeasonsToReward.ContainsKey(1)), game.Diag());
                Click(game, "gamemenuui(Clone)/menuButton");
                Click(game, "gamemenuui(Clone)/disconnectButton");
                Click(game, "buttonYes");
                game.LoginToMainMenu("admin", "admin");

                Assert.True(game.WaitUntil(() => GameSession.IsOpen<RewardUI>() && UnityEngine.Object.FindObjectOfType<UpdatedSeasonRankRewardUI>() != null && Shows("text  \"100\"")), game.Diag());
                Click(game, "rewardui(Clone)/continueButton");

                Assert.True(game.WaitUntil(() => OmgMain.PlayerProfile.SeasonsToReward.Count == 0 && UnityEngine.Object.FindObjectOfType<RewardUI>() == null && Shows("kamas  \"100 100\"")), game.Diag());
                Assert.Empty(account.SeasonsToReward);
            }
        }

        /// <summary>A token turns the wheel; the reward the stand-in drew is shown on the reward screen.</summary>
        [Fact]
        public void TheWheelTurnsAndShowsItsReward()
        {
            using (var game = MainMenu(a => { a.WheelTokens = 1; a.TutorialBlocks.Add((int)TutorialBlock.KrosmicWheel); }))
            {
                Click(game, "wheelButton");
                Assert.True(game.WaitUntil(GameSession.IsOpen<KrosmicWheelUI>), game.Diag());
                Click(game, "krozmikWheelContainer/(Clone)/playButton");

                Assert.True(game.WaitUntil(() => GameSession.IsOpen<RewardUI>() && BootScene.Find("rewardLayout").GetComponentsInChildren<AbstractRewardUI>().Length == 1), game.Diag());
                Assert.Equal(0, game.Server.Accounts.FindByLogin("player").WheelTokens);
                Assert.Equal(0u, OmgMain.PlayerProfile.WheelTokens);
            }
        }

        /// <summary>
        /// A done quest that rewards an offering gives it when claimed; the collection's offerings tab,
        /// reached again after the cards tab, counts it as new until a click reveals it; a second click opens it.
        /// </summary>
        [Fact]
        public void AQuestsOfferingIsRevealedAndOpened()
        {
            using (var game = MainMenu(a => a.Quests = new Dictionary<uint, QuestRecord> { [302] = new QuestRecord { State = 2, Value = 3, Seen = true } }))
            {
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<RewardUI>()), game.Diag());
                Click(game, "rewardui(Clone)/continueButton");
                Assert.True(game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<RewardUI>() == null && game.Server.Accounts.FindByLogin("player").OfferingsUnrevealed.Contains(1)), game.Diag());
                Click(game, "collectionButton");
                Assert.True(game.WaitUntil(GameSession.IsOpen<CollectionMenuUI>), game.Diag());
                Click(game, "offeringsToggle");
                Assert.True(game.WaitUntil(GameSession.IsOpen<OfferingUI>), game.Diag());
                Click(game, "cardToggle");
                Assert.True(game.WaitUntil(GameSession.IsOpen<CardCollectionWindowUI>), game.Diag());
                Click(game, "offeringsToggle");

                Assert.True(game.WaitUntil(() => GameSession.IsOpen<OfferingUI>() && Shows("nameRevelead  \"The first story\"")), game.Diag());
                Assert.Equal("1", BootScene.Find("offeringsToggle/text").GetComponent<Text>().text);
                Click(game, "StoryOffering(Clone)/button");
                Assert.True(game.WaitUntil(() => game.Server.Accounts.FindByLogin("player").OfferingsRevealed.Contains(1)), game.Diag());
                Assert.Equal("0", BootScene.Find("offeringsToggle/text").GetComponent<Text>().text);
                Click(game, "StoryOffering(Clone)/button");
                Assert.True(game.WaitUntil(() => Shows("storyDescription  \"The first story of the gods, told for the new ones.\"")), game.Diag());
            }
        }

        /// <summary>The ladder button shows the season's entries (every account, ranked) and the player's own row.</summary>
        [Fact]
        public void TheLeaderboardShowsEntries()
        {
            using (var game = MainMenu())
            {
                Click(game, "ladderButton");

                Func<LadderPlayer[]> rows = () => BootScene.Find("ladder/content")?.GetComponentsInChildren<LadderPlayer>() ?? new LadderPlayer[0];
                Assert.True(game.WaitUntil(() => rows().Length == 2 && BootScene.Find("personalEntry/nicknameText") != null), game.Diag());

                Assert.Equal(new[] { "Admin", "Player" }, rows().Select(r => r.transform.Find("nicknameText").GetComponent<Text>().text));
                Assert.Equal("Player", BootScene.Find("personalEntry/nicknameText").GetComponent<Text>().text);
            }
        }

        /// <summary>
        /// The special offer's purchase goes to the store, which takes no payment: the buy error is
        /// the client's answer (logged, the window unlocked for another try) and nothing is credited.
        /// </summary>
        [Fact]
        public void ARealMoneyPurchaseEndsUnpaid()
        {
            using (var game = MainMenu())
            {
                Click(game, "openButton");
                Click(game, "shopWindow/purchaseButton");

                Assert.True(game.WaitUntil(() => game.Messages().Any(m => m.StartsWith("[IAP]Buy error PAIDFAILED"))), game.Diag());
                Assert.True(BootScene.Find("shopWindow/purchaseButton").GetComponent<Button>().interactable);
                Assert.Equal(1000, game.Server.Accounts.FindByLogin("player").Kamas);
                Assert.Equal(1000u, OmgMain.PlayerProfile.Kamas);
            }
        }
    }
}
