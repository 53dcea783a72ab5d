/*
 * Loads the game data through the client's own start-up code against a local GameServer that
 * serves a temporary copy of the shipped bundles, then checks deck rules, card text filtering,
 * collection syncing, crafting and recycling against that data. xUnit builds CollectionData once
 * for the test class and hands it to the constructor. The tests share state through statics:
 * GameSingleton, OmgMain.PlayerProfile and PlayerPrefs. Every test that depends on owned cards
 * sets OmgMain.PlayerProfile itself through Profile, overwriting whatever an earlier test left.
 * Tests of the "Engine" collection run one after another, so this shared state is never touched by
 * two tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.Main;
using Assets.Code.Game.UI.Collection;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using Pelnerix.ServerStandIn;
using Pelnerix.Spin.Connector.Network;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using static Pelnerix.Spin.CommonMessages;

namespace Pelnerix.Tests
{
    /// <summary>
    /// The game data as the client loads it: the server stand-in serves a copy of the shipped bundles
    /// (with two evolutive cards added and two evolutive cards allowed a deck) and GameSingleton's own
    /// initialization reads it: cards, evolutive cards, deck rules and prices, language.
    /// </summary>
    public sealed class CollectionData : IDisposable
    {
        /// <summary>
        /// Started in the constructor and disposed in Dispose; its HttpPort and ServiceAddressUrl
        /// are written into the client settings and the ServerInfo so the client talks only to it.
        /// </summary>
        public readonly GameServer Server;
        /// <summary>
        /// A fresh GUID in the name gives each fixture its own folder, so File.Copy below never
        /// finds a file already there.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "collection-tests-" + Guid.NewGuid().ToString("N"));

        public CollectionData()
        {
            EngineLoop.Reset();
            // The text filter cases read the French names, whatever language an earlier test left.
            PlayerPrefs.SetString("LastLangCode", "FR");
            // Walks up from the test binaries until a folder holds 001_Assets; if none does,
            // GetDirectoryName ends at null and Path.Combine throws ArgumentNullException.
            string root = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "001_Assets"))) root = Path.GetDirectoryName(root);
            string shipped = Path.Combine(root, "001_Assets", "data", "bundles");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to the bundles folder, so the server sees the
                // same layout as the shipped data.
                string dest = Path.Combine(m_folder, Path.GetRelativePath(shipped, file));
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(file, dest);
            }
            // Evolutive card 601: Iop cards 102 (level 1) and 103 (level 2); 602: Iop spell 104.
            Write("data/cards/evolutivecard_601.asset.json", "{\"m_Script\":\"EvolutiveCardAsset\",\"m_uuid\":601}");
            Write("data/cards/evolutivecard_602.asset.json", "{\"m_Script\":\"EvolutiveCardAsset\",\"m_uuid\":602}");
            // Levels tie 601 to cards 102 and 103, which gives the
            // MaxSpecificEvolutiveCardCountReached case ("102" plus 103) and the
            // OnlyAvailableThroughEvolutiveCards case for 103.
            Write("data/bin/evolutiveCards/601.json", "{\"Id\":601,\"Levels\":[{\"Level\":1,\"RelatedTradingCardId\":102},{\"Level\":2,\"RelatedTradingCardId\":103}]}");
            // A second evolutive card, so "102 104" already holds two evolutive cards and adding
            // 103 hits MaxEvolutiveCardCountReached.
            Write("data/bin/evolutiveCards/602.json", "{\"Id\":602,\"Levels\":[{\"Level\":1,\"RelatedTradingCardId\":104}]}");
            string deckConfig = Path.Combine(m_folder, "data/bin/deckConfig.json");
            // A plain text Replace: it matches only this exact spelling, with one space after the
            // colon; any other formatting leaves the file unchanged without an error.
            File.WriteAllText(deckConfig, File.ReadAllText(deckConfig).Replace("\"MaxInfiniteCards\": 1", "\"MaxInfiniteCards\": 2"));

            // The changed bundles get new hashes (all do, simply), or the client keeps its cached copies.
            string manifest = Path.Combine(m_folder, "StandaloneLinux", "AssetBundleManifest.json");
            // Every "hash" value made of word characters gets its own new GUID, changed bundles or
            // not.
            File.WriteAllText(manifest, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(manifest),
                "\"hash\": \"\\w+\"", m => "\"hash\": \"" + Guid.NewGuid().ToString("N") + "\""));
            Server = new GameServer(m_folder).Start();
            // The shipped settings in the run folder, as the host installs them.
            Directory.CreateDirectory(Application.streamingAssetsPath);
            foreach (string file in Directory.GetFiles(Path.Combine(root, "001_Assets", "config", "StreamingAssets")))
                File.WriteAllText(Path.Combine(Application.streamingAssetsPath, Path.GetFileName(file)),
                    System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), @"127\.0\.0\.1:\d+", "127.0.0.1:" + Server.HttpPort));

            // The boot scene's objects that the data loading reads (the scene file's references set
            // before the object wakes).
            var go = new GameObject("GameSingleton");
            // Kept inactive until the fields below are set; SetActive(true) further down is what
            // wakes the component.
            go.SetActive(false);
            var singleton = go.AddComponent<GameSingleton>();
            SetField(singleton, "m_cameraUI", new GameObject("CameraUI").AddComponent<Camera>());
            SetField(singleton, "m_cameraBoard", new GameObject("CameraBoard").AddComponent<Camera>());
            foreach (string canvas in new[] { "m_canvasUIWorld", "m_canvasUI", "m_canvasUITop", "m_canvasUIOverlay" })
            {
                // Substring(2) drops the "m_" prefix, e.g. "m_canvasUI" names the object
                // "canvasUI".
                var canvasObject = new GameObject(canvas.Substring(2), typeof(RectTransform), typeof(Canvas), typeof(CanvasScaler), typeof(GraphicRaycaster));
                canvasObject.transform.SetParent(go.transform, false);
                SetField(singleton, canvas, canvasObject.GetComponent<Canvas>());
                // GetType with throwOnError true makes a missing "Version" type fail the fixture
                // at once.
                if (canvas == "m_canvasUITop")
                    new GameObject("Version", typeof(RectTransform), typeof(Text), typeof(GameSingleton).Assembly.GetType("Version", true))
                        .transform.SetParent(canvasObject.transform, false);
            }
            go.SetActive(true);
            new GameObject("AudioManager", typeof(Pelnerix.OMG.Audio.AudioManager));

            var server = new ServerInfo { Name = "Local", ServiceAddressProviderUrl = Server.ServiceAddressUrl };
            GameSingleton.CurrentServerInfo = server;
            // Initialize needs the service addresses, so the coroutine must finish first; RunUntil
            // advances EngineLoop until the condition holds or 20 seconds pass.
            singleton.StartCoroutine(server.AsyncLoadUrls());
            Assert.True(EngineLoop.RunUntil(() => server.Urls != null, TimeSpan.FromSeconds(20)), "no service addresses");
            singleton.Initialize();
            // A false result fails every test of the class here, with the message naming the
            // failing stage.
            Assert.True(EngineLoop.RunUntil(() => GameSingleton.IsInitialized, TimeSpan.FromSeconds(30)), "game data not loaded");
        }

        void Write(string path, string text)
        {
            string dest = Path.Combine(m_folder, path);
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            File.WriteAllText(dest, text);
        }

        /// <summary>
        /// The field is always looked up on GameSingleton, whatever the target; a renamed field
        /// makes GetField return null and SetValue throw NullReferenceException.
        /// </summary>
        static void SetField(object target, string name, object value)
        {
            typeof(GameSingleton).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public void Dispose()
        {
            Server.Dispose();
            // Only IOException is swallowed, so a file still in use does not fail teardown; other
            // exceptions still surface.
            try { Directory.Delete(m_folder, true); } catch (IOException) { }
        }
    }

    [Collection("Engine")]
    public class CollectionTests : IClassFixture<CollectionData>
    {
        /// <summary>
        /// The fixture is taken only so xUnit builds it before the tests; everything it loads is
        /// reached through statics.
        /// </summary>
        public CollectionTests(CollectionData data)
        {
        }

        static TradingCardId Id(uint id)
        {
            return new TradingCardId(id);
        }

        /// <summary>
        /// Each deck gets a new preset id; empty entries are removed, so "" gives an empty deck.
        /// </summary>
        static Deck DeckOf(God god, string cards)
        {
            return Deck.Custom((DeckPresetId)Guid.NewGuid(), god, "test",
                cards.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(c => Id(uint.Parse(c))));
        }

        /// <summary>
        /// Sets the global OmgMain.PlayerProfile as well as returning it; a card id given twice
        /// makes ToDictionary throw.
        /// </summary>
        static PlayerProfile Profile(uint fragments, params (uint id, int count)[] cards)
        {
            var profile = new PlayerProfile(1, "Player");
            profile.SetCards(cards.ToDictionary(c => Id(c.id), c => c.count));
            profile.SetFragments(fragments);
            OmgMain.PlayerProfile = profile;
            return profile;
        }

        // --- deck building: DeckValidator ---

        // Rules of the data: 8 cards a deck; Common/Silver 3 copies, Gold 2; 2 evolutive cards a
        // deck, one copy of each. 101-104 are Iop's (102/103 evolutive card 601, 104 evolutive 602),
        // 105-108 Cra's (105 Common, 106 Silver, 107 Gold, 108 Common).
        [Theory]
        [InlineData(God.Cra, "", 105u, DeckValidator.CardValidity.Valid)]
        [InlineData(God.Cra, "", 999u, DeckValidator.CardValidity.CardUnknown)]
        [InlineData(God.Cra, "", 101u, DeckValidator.CardValidity.InvalidGod)]
        [InlineData(God.Iop, "102 104", 103u, DeckValidator.CardValidity.MaxEvolutiveCardCountReached)]
        [InlineData(God.Iop, "102", 103u, DeckValidator.CardValidity.MaxSpecificEvolutiveCardCountReached)]
        [InlineData(God.Cra, "107 107", 107u, DeckValidator.CardValidity.MaxTradingCardCountReached)]
        [InlineData(God.Cra, "105 105 105 108 108 108 106 106", 106u, DeckValidator.CardValidity.DeckFull)]
        public void CanAddCard_refuses_by_rule(God god, string deckCards, uint card, DeckValidator.CardValidity expected)
        {
            // In the DeckFull case the deck holds only two copies of Silver 106 (three allowed),
            // so the refusal comes from its eight cards, not the copy rule.
            Assert.Equal(expected, DeckValidator.CanAddCard(Id(card), DeckOf(god, deckCards)));
        }

        [Theory]
        [InlineData("105 105 105 108 108 108 106", DeckValidator.DeckValidity.NotEnoughcards)]
        [InlineData("105 105 105 108 108 108 106 106", DeckValidator.DeckValidity.Valid)]
        [InlineData("105 105 105 108 108 108 106 106 106", DeckValidator.DeckValidity.ToMuchCards)]
        public void IsDeckValid_needs_exactly_the_deck_size(string cards, DeckValidator.DeckValidity expected)
        {
            // Seven cards, eight and nine: only eight, the deck size, is Valid.
            Assert.Equal(expected, DeckValidator.IsDeckValid(DeckOf(God.Cra, cards)));
        }

        // A deck from the server keeps only the copies the rules allow.
        [Fact]
        public void Deck_from_server_drops_cards_breaking_the_rules()
        {
            // Trace: 101 is Iop's and is dropped from this Cra deck, 105 stays once, and Gold 107
            // sent three times is cut to its limit of two.
            DeckInfo info = DeckInfo.CreateBuilder().SetUuid(Guid.NewGuid().ToUuid()).SetGodId((int)God.Cra).SetName("Cra deck")
                .AddCardsWithQty1(101).AddCardsWithQty1(105).AddCardsWithQty3(107).Build();

            Deck deck = PlayerProfileSynchronizationFrame.Convert(info);

            Assert.Equal(new uint[] { 105, 107, 107 }, deck.CardGuids.Select(c => c.Value).ToArray());
        }

        // A saved custom deck does not stand in for a preset asked by its id.
        [Fact]
        public void GetDeck_finds_a_preset_after_a_custom_deck_was_saved()
        {
            PlayerProfile profile = Profile(0);
            profile.AddCustomDeck(DeckOf(God.Iop, "101"));
            Deck preset = OmgMain.DeckConfiguration.GetDeckPreset(God.Cra);

            // Assert.Same needs the very preset instance, not an equal copy or the saved custom
            // deck.
            Assert.Same(preset, profile.GetDeck(new DeckIdentifier(preset.Id, false)));
        }

        // Summons and spells by cost (Iop: 101 summon AP1, 102 summon AP2, 103 summon AP4, 104 spell AP2).
        [Fact]
        public void ManaCurve_counts_summons_and_spells_by_cost()
        {
            var curve = new Deck.ManaCurve(DeckOf(God.Iop, "101 102 103 104 104"));

            // Index is the cost: summons 101, 102 and 103 land at 1, 2 and 4; the two copies of
            // spell 104 put 2 at index 2.
            Assert.Equal(new[] { 0, 1, 1, 0, 1, 0, 0, 0 }, curve.nbSummonByCost);
            Assert.Equal(new[] { 0, 0, 2, 0, 0, 0, 0, 0 }, curve.nbSpellByCost);
            // Cost 2 holds one summon and two spells, 3 in all, the largest column.
            Assert.Equal(3, curve.nbMaxPerCost);
            // Three summons out of five cards: 3 / 5 = 0.6; the empty deck below gives 0, not a
            // division error.
            Assert.Equal(0.6f, curve.NbSummonPercent, 3);
            Assert.Equal(0f, new Deck.ManaCurve(DeckOf(God.Iop, "")).NbSpellPercent);
        }

        // --- collection filter: TextCardFilter ---

        // Names are "Iop card 1".."Iop card 4", "Cra card 1".., "Eniripsa card 1".. (in French "Carte
        // Cra 1"..: only god names and numbers are searched); card 1 is a
        // Common summon AP1 ATT1 HP2 MP1, 2 Silver AP2 ATT2 HP3 MP1, 3 Gold AP4 ATT4 HP5 MP2, 4 a spell AP2.
        [Theory]
        [InlineData("AP=2", "102 104 106 108 110 112")]
        [InlineData("ap:1-", "101 105 109 120 121 122")]
        [InlineData("PA=4+", "103 107 111")]
        [InlineData("ATT:2-3", "102 106 110 121 122")]
        [InlineData("HP=3+", "102 103 106 107 110 111 121 122")]
        [InlineData("PM=2", "103 107 111")]
        [InlineData("1 cra", "37 105 201 367 372 379 546 575")]
        [InlineData("\"1 cra\"", "")]
        [InlineData("\"cra 1\"", "37 105 201 367 372 379 546 575")]
        [InlineData("Cra AP=2", "106 108")]
        [InlineData("AP=99999999999", "")]
        [InlineData("  ", "37 78 90 101 102 103 104 105 106 107 108 109 110 111 112 120 121 122 162 201 263 367 372 379 504 546 575")]
        public void TextCardFilter_keeps_matching_cards(string search, string expected)
        {
            var filter = new TextCardFilter(search);

            // Ids are sorted numerically so the result does not depend on the order of
            // AllDisplayableTradingCards.
            string kept = string.Join(" ", GameSingleton.Instance.AllDisplayableTradingCards
                .Where(filter.Predicate).Select(c => c.Id.Value).OrderBy(v => v));

            Assert.Equal(expected, kept);
        }

        // --- collection: ListCollectionCardsEvent full, then incremental ---

        sealed class Transport : IOmgConnection
        {
            readonly List<IMessageHandler> m_handlers = new List<IMessageHandler>();

            public void Receive(object message)
            {
                // Only handlers whose MessageType is the exact runtime type get the message;
                // ToList copies them first, so a handler may register or unregister during
                // Execute.
                foreach (IMessageHandler handler in m_handlers.Where(h => h.MessageType == message.GetType()).ToList())
                    handler.Execute(message);
                // Advances EngineLoop before returning, so the assertions read the state after it.
                EngineLoop.Run(3);
            }

            public void Register(IMessageHandler handler) { m_handlers.Add(handler); }
            public void Unregister(IMessageHandler handler) { m_handlers.Remove(handler); }
            /// <summary>
            /// Outgoing messages are dropped: the frame's requests never leave the test.
            /// </summary>
            public void Send(IMessageLite message, ServiceId serviceId, bool highPriority = false) { }
            public event ConnectionHandler OnConnectionStateChange { add { } remove { } }
            public event ErrorHandler OnError { add { } remove { } }
            public event Action<IMessageLite, ServiceId> OnSendMessage { add { } remove { } }
            public ConnectionStatus ConnectionState { get { return ConnectionStatus.Connected; } }
            public string Scheme { get { return null; } }
            public string Hostname { get { return "127.0.0.1"; } }
            public bool KeepAlive { get; set; }
            public bool AllowOnlyHighPriorityMessage { get; set; }
            public bool LogMessage { get; set; }
            public float SimulatedLag { get; set; }
            public float SimulatedBandwidth { get; set; }
            public void Connect(UrlsConf.ServerData server) { }
            public void Disconnect() { }
            public void ManualDisconnect() { }
        }

        [Fact]
        public void Collection_full_list_replaces_and_incremental_list_merges()
        {
            var transport = new Transport();
            var frame = new PlayerProfileSynchronizationFrame(transport);
            try
            {
                // BuildPartial skips the builder's check for unset required fields.
                transport.Receive(PlayerAccountLoadedEvent.CreateBuilder().SetHash(7).SetNickName("Player").SetAccountType("PELNERIX")
                    .SetAdmin(false).SetKamas(0).SetFragments(0).SetWheelTokens(0).SetTutorialStep(14).SetClientPrefs("")
                    .SetSeasonRank(PlayerRankInfo.DefaultInstance).BuildPartial());
                // The QtyAfter list is read in pairs, card id then count, so 106 gets 5 copies and
                // 107 gets 9 next to the one-, two- and three-copy lists.
                transport.Receive(ListCollectionCardsEvent.CreateBuilder().SetIncremental(false)
                    .AddCardsWithQty1(101).AddCardsWithQty2(102).AddCardsWithQty3(105)
                    .AddCardsWithQtyAfter(106).AddCardsWithQtyAfter(5).AddCardsWithQtyAfter(107).AddCardsWithQtyAfter(9).Build());

                Assert.Equal("101:1 102:2 105:3 106:5 107:9", Owned());

                // Crafted a 101, recycled every 107, got a 110: only those change.
                transport.Receive(ListCollectionCardsEvent.CreateBuilder().SetIncremental(true)
                    .AddCardsWithQty2(101).AddCardsWithQty1(110).AddCardsWithQtyAfter(107).AddCardsWithQtyAfter(0).Build());

                Assert.Equal("101:2 102:2 105:3 106:5 107:0 110:1", Owned());

                // A non-incremental list drops every card it does not name.
                transport.Receive(ListCollectionCardsEvent.CreateBuilder().SetIncremental(false).AddCardsWithQty1(108).Build());

                Assert.Equal("108:1", Owned());
            }
            finally
            {
                // Disposed even when an assertion fails, so the frame does not outlive the test.
                frame.Dispose();
            }
        }

        static string Owned()
        {
            // Sorted by card id and written "id:count", so the expected strings are compared in a
            // fixed order.
            return string.Join(" ", OmgMain.PlayerProfile.Cards.OrderBy(c => c.Key.Value).Select(c => c.Key.Value + ":" + c.Value));
        }

        // --- craft and recycle ---

        // Common: buy 20, sell 5, 3 a deck. 103 is level 2 of evolutive card 601.
        [Theory]
        [InlineData(101u, 3, 1000u, CraftAvailability.AlreadyMaxedOut)]
        [InlineData(103u, 0, 1000u, CraftAvailability.OnlyAvailableThroughEvolutiveCards)]
        [InlineData(105u, 0, 19u, CraftAvailability.NotEnoughResources)]
        [InlineData(105u, 2, 20u, CraftAvailability.Ok)]
        public void CanBeCrafted_by_copies_source_and_fragments(uint card, int owned, uint fragments, CraftAvailability expected)
        {
            // Trace: 101 owned three times is at the Common limit; 105 costs 20 fragments, so 19
            // is too few and 20 with two owned is Ok.
            Profile(fragments, (card, owned));

            Assert.Equal(expected, GameSingleton.Instance.GetTradingCard(Id(card)).CanBeCrafted());
        }

        // Copies above the deck maximum are worth their rarity's selling price: 101 Common (3 a
        // deck, 5 each) x5 -> 2 extra, 106 Silver (3, 10) x3 -> none, 107 Gold (2, 20) x4 -> 2 extra.
        [Fact]
        public void Recycle_totals_count_copies_above_the_deck_maximum()
        {
            // 111 owned once is under every limit and adds nothing: the total is 2 extra Commons
            // at 5 plus 2 extra Golds at 20 = 50.
            Profile(0, (101u, 5), (106u, 3), (107u, 4), (111u, 1));
            Assert.Equal(2 * 5 + 2 * 20, RecycleHelper.TotalRecycleValue());

            CraftUI craft = Placeholders.Spawn<CraftUI>("CraftUI");
            AutoRecycleWindow window = craft.GetComponentInChildren<AutoRecycleWindow>(true);
            window.UselessCardByRarity = new[] { CardRarity.Common, CardRarity.Silver, CardRarity.Gold }.Select(rarity =>
            {
                UselessCardUI line = Placeholders.Spawn<UselessCardUI>("Useless" + rarity);
                // The rarity enum is written as its int into the private m_rarity field, so each
                // line counts one rarity.
                JsonUtility.FromJsonOverwrite("{\"m_rarity\":" + (int)rarity + "}", line);
                return line;
            }).ToArray();

            // setCards gets the owned counts from OmgMain.PlayerProfile as Profile set them above.
            craft.setCards(GameSingleton.Instance.AllDisplayableTradingCards.ToList(), OmgMain.PlayerProfile.Cards);

            // Counts in Common, Silver, Gold order: 2 extra of 101, none of 106, 2 extra of 107;
            // the "50" text is the same total as TotalRecycleValue.
            Assert.Equal(new[] { "2", "0", "2" }, window.UselessCardByRarity.Select(l => l.CardCount.text).ToArray());
            Assert.Contains(window.GetComponentsInChildren<Text>(true), text => text.text == "50");
            Assert.True(craft.RecycleButton.interactable);
        }
    }
}
