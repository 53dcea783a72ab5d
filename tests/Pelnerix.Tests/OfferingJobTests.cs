// End-to-end test of the offerings job, from the main menu of the running program against the server
// stand-in (GameSession): the offerings of every kind that done quests give, their reward screens, the
// offerings tab where each is revealed and shown, and the completed offering sheet's reward; and the
// rule that a card offering has no item of its own.
using System;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using Pelnerix.Boot;
using Pelnerix.ServerStandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class OfferingJobTests
    {
        static bool Shows(string text)
        {
            return BootScene.Tree().Contains(text);
        }

        /// <summary>
        /// Quests 304-306 done: their reward screens show the quest offering's kamas with the quest's (no error
        /// logged); the tab then offers the puzzle sheet's reward, taken with its get button, and each new
        /// offering (puzzle pieces, video, treasure with its fragments, completed quest offering) is revealed.
        /// </summary>
        [Fact]
        public void OfferingsOfEveryKindAreObtainedRevealedAndTheirSheetRewarded()
        {
            GameSession game;
            using (game = GameSession.Start())
            {
                var account = game.Server.Accounts.FindByLogin("player");
                account.Quests = new[] { 304u, 305u, 306u }.ToDictionary(id => id, id => new QuestRecord { State = 2, Value = 20, Seen = true });
                int fragments = account.Fragments;
                game.LoginToMainMenu();

                foreach (var gain in new[] { "35 kamas", "15 kamas", "20 kamas" })
                {
                    Assert.True(game.WaitUntil(() => GameSession.IsOpen<RewardUI>() && Shows("text  \"" + gain + "\"")), game.Diag());
                    ShopJobTests.Click(game, "rewardui(Clone)/continueButton");
                    Assert.True(game.WaitUntil(() => !Shows("text  \"" + gain + "\"")), game.Diag());
                }
                Assert.True(game.WaitUntil(() => account.Quests.Values.All(q => q.State == 3) && UnityEngine.Object.FindObjectOfType<RewardUI>() == null), game.Diag());
                Assert.Equal(new uint[] { 2, 3, 4, 5, 6 }, account.OfferingsUnrevealed.OrderBy(id => id));
                Assert.Equal(new uint[] { 1 }, account.OfferingSheetsDone);
                Assert.Equal(fragments + 30, account.Fragments);

                ShopJobTests.Click(game, "collectionButton");
                ShopJobTests.Click(game, "offeringsToggle");
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<OfferingUI>() && Shows("sheetCompletedReward  \"50 kamas\"")), game.Diag());
                ShopJobTests.Click(game, "contentSheetCompleted/sheetCompletedGetButton");
                Assert.True(game.WaitUntil(() => account.OfferingSheetsRewarded.Contains(1) && Shows("kamas  \"1 120\"")), game.Diag());

                foreach (var item in new[] { "PuzzleOffering(Clone)[1]", "PuzzleOffering(Clone)[2]", "VideoOffering(Clone)", "TreasureOffering(Clone)", "QuestOffering(Clone)" })
                    ShopJobTests.Click(game, item + "/button");
                Assert.True(game.WaitUntil(() => account.OfferingsRevealed.Count == 5), game.Diag());
                Assert.Equal("0", BootScene.Find("offeringsToggle/text").GetComponent<UnityEngine.UI.Text>().text);
                Assert.True(Shows("rewardText  \"30 fragments\"") && Shows("completionText  \"Completed\"") && Shows("textId  \"Play 10 games\""), game.Diag());
                Assert.Equal(1000 + 35 + 15 + 20 + 50, account.Kamas);
                Assert.Empty(game.Exceptions);
            }
            Assert.Empty(game.Messages(LogType.Error));
        }

        /// <summary>A card offering (an evolutive card level's) has no item in the tab: the factory gives none rather than throwing.</summary>
        [Fact]
        public void ACardOfferingHasNoItem()
        {
            var asset = ScriptableObject.CreateInstance<OfferingAsset>();
            var data = typeof(SerializableData<OfferingData>);
            data.GetField("m_data", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(asset, new OfferingData(new OfferingId(7), new CardGainOfferingDetailsData()));
            data.GetField("m_dataLoaded", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(asset, true);

            Assert.Null(ScriptableObject.CreateInstance<OfferingsFactory>().CreateItem(new Offering(asset, null), inCollection: true));
        }
    }
}
