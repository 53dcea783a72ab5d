/*
 * Exercises the shop-side game logic through the project's own classes, driven by EngineLoop:
 * quest progress, end-of-game reward gains, shop item lists and purchases, the in-app and HTTP
 * purchase flows, and the wheel's choice of slice. The constructor gives each test a fresh engine
 * loop and an empty bundle cache. A GameServer is started on first use and serves data bundles,
 * accounts, API keys and service URLs, and Dispose resets the loop again and stops that server.
 * Tests that need bundles go through LoadBundles, asynchronous steps are pumped with Wait, and
 * private members are read, set or called by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Code.Core;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Main;
using Assets.Code.Game.Quests;
using Assets.Code.Game.Shop;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.ServerStandIn;
using UnityEngine;
using Xunit;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using QuestInfo = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo;
using QuestState = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState;
using Item = Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item;
using Slot = Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot;

namespace Pelnerix.Tests
{
    /// <summary>
    /// Rules under the shop jobs (shop, quests, wheel, rewards), through the project's classes on
    /// the engine stand-in, with the server stand-in for data bundles and the shop's HTTP side.
    /// </summary>
    [Collection("Engine")]
    public class ShopQuestTests : IDisposable
    {
        /// <summary>
        /// Starts as null and is filled only by Server, so tests that never call Server start no
        /// server and Dispose skips it.
        /// </summary>
        private GameServer m_server;

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset and cache clear run before
        /// each one, and the Engine collection keeps these tests from running in parallel with the
        /// other tests in that collection.
        /// </summary>
        public ShopQuestTests()
        {
            EngineLoop.Reset();
            // Bundles are cached by name and hash in the run folder that every test shares: load fresh ones.
            Caching.ClearCache();
        }

        /// <summary>
        /// Runs after each test, so loop state queued by one test does not reach the next; the null
        /// check covers tests that never started the server.
        /// </summary>
        public void Dispose()
        {
            EngineLoop.Reset();
            if (m_server != null) m_server.Dispose();
        }

        private GameServer Server()
        {
            if (m_server == null)
            {
                // Walks up from the test output folder to the first ancestor that contains
                // 001_Assets. If no ancestor has it, GetDirectoryName returns null at the root and
                // Path.Combine throws, which fails the test.
                string root = AppContext.BaseDirectory;
                while (!Directory.Exists(Path.Combine(root, "001_Assets"))) root = Path.GetDirectoryName(root);
                // Start returns the server itself, so the field holds a server that is already
                // running.
                m_server = new GameServer(Path.Combine(root, "001_Assets", "data", "bundles")).Start();
            }
            return m_server;
        }

        private static void Wait(Func<bool> done)
        {
            // Asserting the result turns a condition that is not met within ten seconds into a
            // failed test instead of a hang.
            Assert.True(EngineLoop.RunUntil(done, TimeSpan.FromSeconds(10)));
        }

        /// <summary>The data bundles as the game loads them, from the stand-in's bundle URL.</summary>
        private void LoadBundles(params string[] names)
        {
            // The manager has to finish initializing against the server's bundle URL before any
            // LoadAssetBundle call; the wait and the initialized check enforce that.
            var init = AssetBundleManager.Initialize("http://127.0.0.1:" + Server().HttpPort + "/bundles/StandaloneLinux");
            Wait(() => init.isDone);
            Assert.True(AssetBundleManager.initialized);
            foreach (string name in names)
            {
                var load = AssetBundleManager.LoadAssetBundle(name, false);
                Wait(() => load.isDone);
                // A null error is what marks the bundle as loaded; each name is loaded and checked
                // in turn.
                Assert.Null(load.error);
            }
        }

        // ---- QuestManager: progress and completion ----

        private QuestManager LoadQuests()
        {
            // Loads the shared data bundle together with the quests bundle, which the dictionary
            // then reads by the same "data/quests" name.
            LoadBundles(SerializableData<QuestData>.DataBundleName, "data/quests");
            var dictionary = new QuestDictionnary();
            Assert.True(dictionary.InitializeQuest("data/quests"));
            var quests = new QuestManager();
            quests.Initialize(dictionary);
            // This runs after Initialize, so the manager is already built on the dictionary when
            // the WhenDataLoaded delay is stopped.
            ActionsDelaying.WhenDataLoaded.StopDelaying();
            return quests;
        }

        /// <summary>
        /// seen defaults to false, so a quest sent through this helper counts as unseen unless the
        /// caller says otherwise.
        /// </summary>
        private static QuestInfo Info(uint id, QuestState state, int value, bool seen = false)
        {
            return QuestInfo.CreateBuilder().SetQuestId(id).SetState(state).SetValue(value).SetSeen(seen).Build();
        }

        // Quest 302: play 3 games; quest 301: win 1 game (data/bin/quests).
        [Theory]
        [InlineData(QuestState.RUNNING, 2, 2, false)]
        [InlineData(QuestState.RUNNING, 3, 3, true)]
        [InlineData(QuestState.DONE, 0, 3, true)]
        [InlineData(QuestState.REWARDED, 1, 3, true)]
        [InlineData((QuestState)0, 0, 0, false)]
        public void QuestProgressIsTheServerValueWhileRunningAndTheMaxOnceDone(QuestState state, int value, int current, bool completed)
        {
            QuestManager quests = LoadQuests();
            // The row with state 0 skips Update, so quest 302 has no server info for this test.
            if (state != 0) quests.Update(new[] { Info(302, state, value) }, false, false);

            QuestProgression progression = quests.GetPlayerProgression(302);

            Assert.Equal(current, progression.Current);
            // Max comes from the quest data and stays 3 in every row, whatever the state.
            Assert.Equal(3, progression.Max);
            Assert.Equal(completed, progression.IsCompleted);
        }

        [Fact]
        public void QuestUpdatesListSucceededAndNewQuestsAndKeepOmittedOnesUnlessReset()
        {
            QuestManager quests = LoadQuests();
            var resets = new List<bool>();
            // Records the flag each raise of OnUpdateQuests carries. After the first update, whose
            // last argument is true, it holds exactly one true.
            quests.OnUpdateQuests += resets.Add;

            // 301 is DONE and becomes succeeded, 302 is RUNNING and unseen and becomes new, and
            // 999 is expected in neither list.
            quests.Update(new[] { Info(301, QuestState.DONE, 0), Info(302, QuestState.RUNNING, 1), Info(999, QuestState.DONE, 0) }, false, true);

            Assert.Equal(new uint[] { 301 }, quests.GetSucceedPlayerQuests().Select(q => q.Uuid.Value));
            Assert.Equal(new uint[] { 302 }, quests.GetNewPlayerQuests().Select(q => q.Uuid.Value));
            Assert.Equal(new[] { true }, resets);

            // Only 302 is sent, now marked seen. 301 is left out but stays succeeded because the
            // second argument is false, and 302 leaves the new list because it has been seen.
            quests.Update(new[] { Info(302, QuestState.RUNNING, 2, true) }, false, false);
            Assert.Equal(new uint[] { 301 }, quests.GetSucceedPlayerQuests().Select(q => q.Uuid.Value));
            Assert.Empty(quests.GetNewPlayerQuests());
            Assert.Equal(2, quests.GetPlayerProgression(302).Current);

            // With the second argument true, 301 is left out and reset: it drops from the
            // succeeded list and its progress returns to 0, while 302 (DONE) becomes the only
            // succeeded quest.
            quests.Update(new[] { Info(302, QuestState.DONE, 0) }, true, false);
            Assert.Equal(new uint[] { 302 }, quests.GetSucceedPlayerQuests().Select(q => q.Uuid.Value));
            Assert.Equal(0, quests.GetPlayerProgression(301).Current);
        }

        // ---- EndOfGamesHelper: gains of a reward ----

        [Fact]
        public void EndOfGameGainsHoldEveryPartOfTheReward()
        {
            // Card 101 is added twice and 102 once, so the gains count 101 as 2 instead of listing
            // it twice.
            Reward reward = Reward.CreateBuilder().SetKamas(40).SetFragments(15).SetWheelTokens(2)
                .AddTradingCardIds(101).AddTradingCardIds(101).AddTradingCardIds(102)
                .AddBoosterUUID(401).AddCardBack(501).AddCustomisations(7).AddGodUnlocked((int)God.Iop).Build();

            EndOfGameGains gains = EndOfGamesHelper.CreateEndOfGameGains(reward);

            Assert.Equal(40, gains.Kamas);
            Assert.Equal(15, gains.Fragments);
            Assert.Equal(2, gains.WheelToken);
            Assert.Equal(2, gains.Cards[new TradingCardId(101)]);
            Assert.Equal(1, gains.Cards[new TradingCardId(102)]);
            Assert.Equal(1, gains.Boosters[new BoosterId(401)]);
            Assert.Equal(new[] { new CardBackId(501) }, gains.CardBacks);
            Assert.Equal(new[] { new CustomisationId(7) }, gains.Customisations);
            Assert.Equal(new[] { God.Iop }, gains.GodsUnlocked);
            Assert.True(gains.HasReward);
            // A reward holding only wheel tokens gives HasReward false, so wheel tokens alone do
            // not count as a reward here.
            Assert.False(EndOfGamesHelper.CreateEndOfGameGains(Reward.CreateBuilder().SetWheelTokens(1).Build()).HasReward);
        }

        [Fact]
        public void RewardItemsFillTheRewardOneEntryEachAndKamasReplaceEarlierKamas()
        {
            Reward.Builder builder = Reward.CreateBuilder();
            // Kamas come first as 30 and later as 10, and booster 401 is added twice; the tutorial
            // step changes none of the parts asserted below.
            var items = new AbstractRewardItemData[]
            {
                new KamaRewardItemData(30, 30), new BoosterRewardItemData { BoosterId = new BoosterId(401) },
                new BoosterRewardItemData { BoosterId = new BoosterId(401) }, new KamaRewardItemData(10, 10),
                new GodUnlockedRewardItemData { God = God.Cra }, new TutorialStepRewardItemData()
            };
            foreach (AbstractRewardItemData item in items) builder.FillWith(item);

            EndOfGameGains gains = EndOfGamesHelper.CreateEndOfGameGains(builder.Build());

            // The later 10 replaced the earlier 30 instead of adding to it (which would give 40),
            // while the two booster entries added up to 2.
            Assert.Equal(10, gains.Kamas);
            Assert.Equal(2, gains.Boosters[new BoosterId(401)]);
            Assert.Equal(new[] { God.Cra }, gains.GodsUnlocked);
        }

        // ---- PlayerProfile: shop items and purchases ----

        private static Item ShopItem(uint id, uint extension, Slot slot, uint purchaseLimit)
        {
            // Currency, price and quantity are the same for every item, so only id, extension,
            // slot and purchase limit can decide grouping and order.
            return Item.CreateBuilder().SetId(id).SetCurrency(ItemListEvent.Types.Currency.KAMA).SetPrice(100).SetQuantity(1)
                .SetPurchaseLimit(purchaseLimit).SetExtensionId(extension).SetSlot(slot).Build();
        }

        [Fact]
        public void ShopItemsAreGroupedByExtensionAndOrderedBySlotThenLargestPurchaseLimit()
        {
            var profile = new PlayerProfile(1, "buyer");
            int updates = 0;
            profile.OnShopItemsUpdate += () => updates++;
            // Extension 1 gets id 1 (Second, limit 0), id 2 (First, 1) and id 4 (First, 5);
            // extension 2 gets only id 3 (Pack).
            ItemListEvent list = ItemListEvent.CreateBuilder()
                .AddItems(ShopItem(1, 1, Slot.Second, 0)).AddItems(ShopItem(2, 1, Slot.First, 1))
                .AddItems(ShopItem(3, 2, Slot.Pack, 0)).AddItems(ShopItem(4, 1, Slot.First, 5)).Build();

            profile.SetShopItemList(list.ItemsList);

            // A whole list raises OnShopItemsUpdate once, not once per item.
            Assert.Equal(1, updates);
            // First comes before Second. Within First, limit 5 (id 4) comes before limit 1 (id 2),
            // which gives 4, 2, 1.
            Assert.Equal(new uint[] { 4, 2, 1 }, profile.ShopItems[1].Select(i => i.Id));
            Assert.Equal(new uint[] { 3 }, profile.ShopItems[2].Select(i => i.Id));
            Assert.Equal(Slot.Pack, profile.GetShopItem(new ShopEntryId(3)).Slot);
            // An id that is in no group returns null instead of throwing.
            Assert.Null(profile.GetShopItem(new ShopEntryId(9)));
        }

        [Fact]
        public void PurchaseCountsComeFromTheLatestPurchaseList()
        {
            var profile = new PlayerProfile(1, "buyer");
            ShopPurchaseInfo Bought(uint id, int quantity) => ShopPurchaseInfo.CreateBuilder().SetShopEntryId(id).SetQuantity(quantity).Build();

            profile.SetPurchasedShopItems(ListShopPurchasesEvent.CreateBuilder().AddPurchases(Bought(10, 2)).AddPurchases(Bought(11, 1)).Build().PurchasesList);
            Assert.Equal(2, profile.GetPurchaseQuantity(new ShopEntryId(10), 0));
            // Entry 12 was never bought, so the call returns the default passed in, 7.
            Assert.Equal(7, profile.GetPurchaseQuantity(new ShopEntryId(12), 7));
            Assert.True(profile.PurchasedShopEntriesContains(new ShopEntryId(11)));
            Assert.False(profile.PurchasedShopEntriesContains(new ShopEntryId(12)));

            // The second list replaces the first. Entry 10 is absent and falls back to the default
            // 0, and entry 11 reads 3, not 1 + 3.
            profile.SetPurchasedShopItems(ListShopPurchasesEvent.CreateBuilder().AddPurchases(Bought(11, 3)).Build().PurchasesList);
            Assert.Equal(0, profile.GetPurchaseQuantity(new ShopEntryId(10), 0));
            Assert.Equal(3, profile.GetPurchaseQuantity(new ShopEntryId(11), 0));
        }

        [Fact]
        public void OpenedBoosterCardsJoinTheCollection()
        {
            LoadBundles(SerializableData<QuestData>.DataBundleName, "data/cards");
            GameSingleton singleton = Placeholders.Spawn<GameSingleton>("GameSingleton");
            // The card dictionary is a private field of the singleton and is taken by reflection,
            // so the test fills the same instance the game uses.
            var dictionary = (TradingCardDictionary)typeof(GameSingleton).GetField("m_tradingCardDictionary", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(singleton);
            // InitializeCardAsync is a coroutine, so it needs a MonoBehaviour host and the pumped
            // engine loop to advance.
            singleton.StartCoroutine(dictionary.InitializeCardAsync("data/cards"));
            // The wait ends on either the expected count or the failure flag, so a failed load
            // stops early and the next assert reports it.
            Wait(() => dictionary.Count() == 28 || dictionary.initializationFailed);
            Assert.False(dictionary.initializationFailed);
            var profile = new PlayerProfile(1, "opener");
            BoosterContentEvent content = BoosterContentEvent.CreateBuilder().SetBoosterType(401).AddTradingCards(101).AddTradingCards(102).Build();
            var opened = new List<uint>();
            profile.OnBoosterOpened += cards => opened.AddRange(cards.Select(c => c.Id.Value));

            profile.OnBoosterContentEvent(content);
            // SetCards replaces the collection between the two openings. After the first opening,
            // 101 and 102 were at 1 each; it is reset to only 101 at 1, and the second opening
            // brings 101 to 2 and 102 to 1.
            profile.SetCards(new Dictionary<TradingCardId, int> { { new TradingCardId(101), 1 } });
            profile.OnBoosterContentEvent(content);

            // OnBoosterOpened fires once per opening and lists the cards in the event's order.
            Assert.Equal(new uint[] { 101, 102, 101, 102 }, opened);
            Assert.Equal(2, profile.Cards[new TradingCardId(101)]);
            Assert.Equal(1, profile.Cards[new TradingCardId(102)]);
        }

        [Fact]
        public void ABalanceSetsKamasAndBoostersAndReportsOnlyChanges()
        {
            // Starting at 1000 makes the first balance of 900 a visible change.
            var profile = new PlayerProfile(1, "buyer") { Kamas = 1000 };
            var kamas = new List<(uint, uint)>();
            int received = 0, boosterUpdates = 0;
            profile.OnKamasUpdate += (now, before, fromReward) => kamas.Add((now, before));
            profile.OnBalanceReceived += () => received++;
            profile.OnBoosterCountUpdate += () => boosterUpdates++;
            // Every balance built here carries 5 fragments and a single entry for booster 401.
            BalanceEvent Balance(uint kama, uint boosters) => BalanceEvent.CreateBuilder().SetKama(kama).SetFragment(5)
                .AddBooster(BalanceEvent.Types.Booster.CreateBuilder().SetId(401).SetQuantity(boosters)).Build();

            BalanceEvent first = Balance(900, 2);
            profile.OnBalance(first.Kama, first.Fragment, first.BoosterList);
            BalanceEvent same = Balance(900, 2);
            // The second balance is identical to the first, so it has to produce no further
            // notifications.
            profile.OnBalance(same.Kama, same.Fragment, same.BoosterList);

            // Only one kamas change is reported, carrying the new value 900 and the previous 1000.
            Assert.Equal(new[] { (900u, 1000u) }, kamas);
            Assert.Equal(5u, profile.Fragments);
            Assert.Equal(2, profile.TotalBoosters);
            Assert.Equal(1, boosterUpdates);
            // Booster updates and balance notifications each fire once across the two calls.
            Assert.Equal(1, received);
        }

        // ---- IAPManager: the store stand-in never pays ----

        [Fact]
        public void AnUnpaidStorePurchaseEndsInTheErrorCallbackAndCreditsNothing()
        {
            IAPManager iap = IAPManager.Instance;
            iap.InitializePurchasing();
            // IsInitialized is passed as the Func<bool> that Wait polls.
            Wait(iap.IsInitialized);
            var article = new Article { key = HaapiShopManager._KAMA_PACK_1 };
            BuyError error = null, refused = null;
            bool credited = false;

            // The second and third callbacks differ: the second receives the BuyError, and both
            // the first and third set credited, so any success path would show up.
            iap.Buy(article, r => credited = true, e => error = e, id => credited = true);
            // A second Buy issued while the first is still pending is refused at once: refused is
            // checked below without any Wait.
            iap.Buy(article, r => credited = true, e => refused = e, id => credited = true);
            Assert.Equal("PAIDFAILED", refused.reason);
            // The first purchase ends asynchronously, through the error callback and not the
            // success one.
            Wait(() => error != null);

            Assert.Equal("PAIDFAILED", error.reason);
            Assert.False(credited);
            BuyError again = null;
            // A purchase after the first one has finished goes through the asynchronous path again
            // and ends the same way, still crediting nothing.
            iap.Buy(article, r => credited = true, e => again = e, id => credited = true);
            Wait(() => again != null);
            Assert.False(credited);
        }

        // ---- HaapiShopManager: article cache and order matching ----

        /// <summary>The game singleton (coroutine host, URLs) pointed at the stand-in's service addresses.</summary>
        private void PointAtServer()
        {
            // GameSingleton serves as the coroutine host and holds CurrentServerInfo, so it is
            // spawned before the URLs are loaded through it.
            Placeholders.Spawn<GameSingleton>("GameSingleton");
            var server = new ServerInfo { Name = "stand-in", ServiceAddressProviderUrl = Server().ServiceAddressUrl };
            GameSingleton.CurrentServerInfo = server;
            GameSingleton.Instance.StartCoroutine(server.AsyncLoadUrls());
            // The wait ends once AsyncLoadUrls has filled Urls from the server's service address.
            Wait(() => server.Urls != null);
        }

        private HaapiShopManager ShopWithKey(string apiKey)
        {
            var shop = new HaapiShopManager();
            // The key reaches the manager through the same event handler the game uses, not
            // through a direct setter.
            shop.OnShopApiKey(ShopApiKeyEvent.CreateBuilder().SetApikey(apiKey).Build());
            return shop;
        }

        [Fact]
        public void ShopArticlesAreCachedUntilForcedAndAFailedLoadIsNotCached()
        {
            PointAtServer();
            var account = new Account { Login = "buyer", Password = "buyer", Nickname = "Buyer" };
            Server().Accounts.Add(account);
            // The key is issued for an account the server knows, so the article requests below
            // succeed.
            HaapiShopManager shop = ShopWithKey(Server().Accounts.IssueApiKey(account));
            int loaded = 0, failed = 0;

            shop.RequestShopArticles(() => loaded++, () => failed++);
            Wait(() => loaded == 1);
            // The compare ignores order and expects exactly the article keys the manager declares.
            Assert.Equal(HaapiShopManager.ARTICLE_KEYS.OrderBy(k => k), shop.BackofficeShopItem.Keys.OrderBy(k => k));

            shop.RequestShopArticles(() => loaded++, () => failed++);
            // Without force, a cached load calls back synchronously: loaded is 2 with no Wait in
            // between.
            Assert.Equal(2, loaded);
            Assert.Equal(6, shop.BackofficeShopItem.Count);

            shop.RequestShopArticles(() => loaded++, () => failed++, true);
            // A forced request empties the cache straight away and then refills it asynchronously.
            Assert.Empty(shop.BackofficeShopItem);
            Wait(() => loaded == 3);
            Assert.Equal(6, shop.BackofficeShopItem.Count);

            HaapiShopManager unknown = ShopWithKey("not-a-key");
            unknown.RequestShopArticles(() => loaded++, () => failed++);
            // An unknown key ends in the failure callback.
            Wait(() => failed == 1);
            unknown.RequestShopArticles(() => loaded++, () => failed++);
            // The second request also goes to the server and fails again, so a failed load is
            // neither cached nor counted as a success.
            Wait(() => failed == 2);
            Assert.Equal(3, loaded);
            Assert.Empty(unknown.BackofficeShopItem);
        }

        [Fact]
        public void AShopPurchaseThatIsNotPaidEndsInTheBuyErrorAndCompletesNoOrder()
        {
            PointAtServer();
            var account = new Account { Login = "buyer", Password = "buyer", Nickname = "Buyer", Kamas = 100 };
            Server().Accounts.Add(account);
            HaapiShopManager shop = ShopWithKey(Server().Accounts.IssueApiKey(account));
            bool loaded = false, paid = false;
            // No failure callback is given, so the test depends on this load succeeding.
            shop.RequestShopArticles(() => loaded = true, null);
            Wait(() => loaded);
            int completed = 0;
            shop.OnPendingOrderComplete += (id, a) => completed++;
            BuyError refused = null;

            shop.ShopBuy(shop.BackofficeShopItem[HaapiShopManager._KAMA_PACK_1], r => paid = true, e => refused = e, e => paid = true);
            // The wait also stops on paid, so an unexpected success fails the asserts below
            // instead of hanging.
            Wait(() => refused != null || paid);

            Assert.Equal("PAIDFAILED", refused.reason);
            Assert.False(paid);
            Assert.Equal(0, completed);
            // The account's kamas stay at 100: the refused purchase charged and credited nothing.
            Assert.Equal(100, account.Kamas);
        }

        [Theory]
        [InlineData(true, "ORDER")]
        [InlineData(false, "order")]
        public void AConsumedOrderIsMatchedToItsPurchaseWhicheverComesFirst(bool consumedFirst, string externalType)
        {
            var shop = new HaapiShopManager();
            var completed = new List<(long, Article)>();
            var actions = new List<(long, string)>();
            shop.OnPendingOrderComplete += (id, a) => completed.Add((id, a));
            shop.OnGameActionConsumed += (id, type) => actions.Add((id, type));
            // The article carries a GAMEACTION reference, which links this purchase to a consumed
            // game action.
            var article = new Article { key = HaapiShopManager._KAMA_PACK_2, references = new List<Reference> { new Reference { type = ReferenceTypeEnum.GAMEACTION } } };
            BuyResult paid = null;
            // OnShopSuccess is private and takes the article, the BuyResult and the success
            // callback; the test calls it directly to control which of the two events arrives
            // first.
            MethodInfo onShopSuccess = typeof(HaapiShopManager).GetMethod("OnShopSuccess", BindingFlags.Instance | BindingFlags.NonPublic);
            Action result = () => onShopSuccess.Invoke(shop, new object[] { article, new BuyResult { order_id = 7 }, new Action<BuyResult>(r => paid = r) });
            Action consumed = () => shop.OnGameActionConsumedEvent(GameActionConsumedEvent.CreateBuilder().SetExternalType(externalType).SetExternalId(7).Build());

            // Both orders are run. The two rows also differ in the letter case of the external
            // type, and both are treated as an order.
            if (consumedFirst) { consumed(); result(); } else { result(); consumed(); }
            // An event of type KAMAS with id 8 is not an order, so it goes to OnGameActionConsumed
            // instead.
            shop.OnGameActionConsumedEvent(GameActionConsumedEvent.CreateBuilder().SetExternalType("KAMAS").SetExternalId(8).Build());

            Assert.Equal(7, paid.order_id);
            Assert.Equal((7L, article), completed.Last());
            // When the consumption comes first, the order completes once with a null article and
            // again when the purchase result arrives; when the result comes first, it completes
            // once with the article.
            Assert.Equal(consumedFirst ? new[] { (7L, (Article)null), (7L, article) } : new[] { (7L, article) }, completed);
            // Only the KAMAS event reaches OnGameActionConsumed; the order events do not appear
            // there.
            Assert.Equal(new[] { (8L, "KAMAS") }, actions);
        }

        // ---- KrosmicWheelUI: the slice a reward lands on ----

        /// <summary>The wheel as the main menu opens it, with the game's boosters: 401 (bronze, from the data
        /// bundle), 402 (silver) and 403 (gold) in the same form as the shipped booster assets.</summary>
        private KrosmicWheelUI OpenWheel()
        {
            LoadBundles(SerializableData<QuestData>.DataBundleName, "data/cards");
            GameSingleton singleton = Placeholders.Spawn<GameSingleton>("GameSingleton");
            var boosters = (Assets.Code.Game.Datas.Boosters.BoostersDictionary)typeof(GameSingleton)
                .GetField("m_boostersDictionary", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(singleton);
            // The booster dictionary is a private field of the singleton, filled first from the
            // cards bundle.
            Assert.True(boosters.Initialize("data/cards"));
            BoosterAsset Booster(string json)
            {
                var asset = ScriptableObject.CreateInstance<BoosterAsset>();
                JsonUtility.FromJsonOverwrite(json, asset);
                return asset;
            }
            // This second Initialize takes assets directly. FromJsonOverwrite fills the serialized
            // fields m_uuid and m_type, so the assets match the shipped ones without any files.
            boosters.Initialize(new[] { Booster("{\"m_uuid\":402,\"m_type\":\"SILVER\"}"), Booster("{\"m_uuid\":403,\"m_type\":\"GOLD\"}") });
            // The profile is set on the static OmgMain before the wheel is spawned.
            OmgMain.PlayerProfile = new PlayerProfile(1, "spinner");
            return Placeholders.Spawn<KrosmicWheelUI>("KrosmicWheelUI");
        }

        [Theory]
        [InlineData(10, 0u, 0, new[] { 0, 2, 6, 8 })]
        [InlineData(10, 403u, 5, new[] { 0, 2, 6, 8 })]
        [InlineData(0, 401u, 5, new[] { 4, 9 })]
        [InlineData(0, 402u, 0, new[] { 3 })]
        [InlineData(0, 403u, 0, new[] { 11 })]
        [InlineData(0, 0u, 5, new[] { 1, 5, 7, 10 })]
        public void TheWheelLandsOnASliceOfTheRewardsKindAndEachOfItsSlicesCanComeUp(int kamas, uint booster, int fragments, int[] slices)
        {
            KrosmicWheelUI wheel = OpenWheel();
            Reward.Builder reward = Reward.CreateBuilder();
            if (kamas != 0) reward.SetKamas(kamas);
            if (booster != 0) reward.AddBoosterUUID(booster);
            if (fragments != 0) reward.SetFragments(fragments);
            // m_reward is private and is set directly, so the slice depends only on this reward.
            typeof(KrosmicWheelUI).GetField("m_reward", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wheel, reward.Build());
            MethodInfo getIndex = typeof(KrosmicWheelUI).GetMethod("GetIndexForReward", BindingFlags.Instance | BindingFlags.NonPublic);

            // 200 draws are collected into a sorted set of distinct indices. Equality then
            // requires every expected slice to come up at least once and no other to appear, which
            // is why each row lists its slices in ascending order.
            var drawn = new SortedSet<int>(Enumerable.Range(0, 200).Select(_ => (int)getIndex.Invoke(wheel, null)));

            Assert.Equal(slices, drawn);
        }

        [Fact]
        public void ARewardOfNoWheelKindIsRefused()
        {
            KrosmicWheelUI wheel = OpenWheel();
            // Wheel tokens alone match none of the wheel's reward kinds.
            typeof(KrosmicWheelUI).GetField("m_reward", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wheel, Reward.CreateBuilder().SetWheelTokens(1).Build());

            // Invoking the method by reflection wraps the thrown exception in
            // TargetInvocationException, so the real one is checked as the inner exception.
            var e = Assert.Throws<TargetInvocationException>(() => typeof(KrosmicWheelUI).GetMethod("GetIndexForReward", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wheel, null));
            Assert.IsType<ArgumentException>(e.InnerException);
        }
    }
}
