// Test of the data loading after login: the boot scene's own objects log in to the server
// stand-in, then GameSingleton.Initialize downloads the shipped bundles (001_Assets/data/bundles)
// through AssetBundleManager and fills the game's dictionaries; the values must be those of the data
// files, read here as they are shipped.
using System;
using System.IO;
using System.Linq;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Newtonsoft.Json.Linq;
using Pelnerix.Boot;
using Pelnerix.ServerStandIn;
using UnityEngine;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class DataLoadingTests : IDisposable
    {
        /// <summary>
        /// Set only by the loading test; the text-key test leaves it null, so Dispose stops a
        /// server only when one was started.
        /// </summary>
        GameServer m_server;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test points UNITY_STANDIN_DATA at a
        /// new temp folder whose name ends in a 32-digit hex Guid, and no saved state carries over
        /// between tests.
        /// </summary>
        public DataLoadingTests()
        {
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", Path.Combine(Path.GetTempPath(), "data-tests-" + Guid.NewGuid().ToString("N")));
            EngineLoop.Reset();
        }

        public void Dispose()
        {
            // The loop is reset before the variable is cleared, so anything still running stops
            // before the data folder setting goes away.
            EngineLoop.Reset();
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", null);
            if (m_server != null) m_server.Dispose();
        }

        /// <summary>
        /// Joins the repo root, 001_Assets/data/bundles and the given parts, e.g. ("data", "bin",
        /// "deckConfig.json") gives &lt;root&gt;/001_Assets/data/bundles/data/bin/deckConfig.json.
        /// </summary>
        static string Bundles(params string[] path) { return Path.Combine(new[] { BootScene.RepoRoot(), "001_Assets", "data", "bundles" }.Concat(path).ToArray()); }
        static JObject Read(params string[] path) { return JObject.Parse(File.ReadAllText(Bundles(path))); }
        /// <summary>
        /// Splits the folder on '/' and adds name + ".asset.json", so ("data/cards", "X") reads
        /// data/cards/X.asset.json under the bundles.
        /// </summary>
        static JObject Asset(string folder, string name) { return Read(folder.Split('/').Concat(new[] { name + ".asset.json" }).ToArray()); }

        [Fact]
        public void AfterLoginTheShippedDataLoadsAndTheMainMenuOpens()
        {
            m_server = BootScene.StartServer(0);
            // The run folder is given the port the server actually listens on, so the booted game
            // connects to this server.
            BootScene.PrepareRunFolder(m_server.HttpPort);
            // Saved credentials with RememberPassword let the boot scene's objects log in as
            // "player" by themselves, with no UI input.
            PlayerPreferences.Load();
            PlayerPreferences.LastLogin = "player";
            PlayerPreferences.LastPassword = "player";
            PlayerPreferences.RememberPassword = true;
            PlayerPreferences.Save();
            BootScene.CreateRootObjects();

            // Waits up to 60 seconds for both the main menu state and its UI; on failure the
            // message reports the current state and whether GameSingleton finished initializing.
            Assert.True(EngineLoop.RunUntil(() => MainStateMachine.Instance != null && MainStateMachine.Instance.CurrentState is MainMenuState && UnityEngine.Object.FindObjectOfType<MainMenuUI>() != null,
                TimeSpan.FromSeconds(60)), "state=" + MainStateMachine.Instance?.CurrentState + " initialized=" + GameSingleton.IsInitialized);
            var game = GameSingleton.Instance;

            // Cards: each trading card asset, its linked card data asset and both data files.
            var cardFiles = Directory.GetFiles(Bundles("data", "cards"), "tradingcard_*.asset.json");
            // Equal counts mean the game loaded no trading card without a shipped file, and
            // skipped none.
            Assert.Equal(cardFiles.Length, game.AllTradingCards.Count());
            foreach (var file in cardFiles)
            {
                var asset = JObject.Parse(File.ReadAllText(file));
                var card = game.GetTradingCard((uint)asset["m_uuid"]);
                // m_cardDataAsset holds the name of the card data asset file; its m_uuid must
                // match both the loaded card and the DataId in the trading card's bin file.
                var cardData = Asset("data/cards", (string)asset["m_cardDataAsset"]);
                Assert.Equal((uint)cardData["m_uuid"], card.CardDataAsset.Id.Value);
                Assert.Equal((uint)cardData["m_uuid"], (uint)Read("data", "bin", "tradingCards", asset["m_uuid"] + ".json")["DataId"]);
                var data = Read("data", "bin", "cards", cardData["m_uuid"] + ".json");
                // $type has the form "Namespace.Type, Assembly", so the part before the first
                // comma is the full name of the type that was deserialized.
                Assert.Equal(((string)data["$type"]).Split(',')[0], card.CardData.GetType().FullName);
                Assert.Equal((string)data["Rarity"], card.CardData.Rarity.ToString());
                Assert.Equal((string)data["GodType"], card.CardData.GodType.ToString());
                Assert.Equal((int)data["CostAP"], card.CardData.CostAP);
            }

            // Gods.
            foreach (var file in Directory.GetFiles(Bundles("data", "gods"), "*.asset.json"))
            {
                var asset = JObject.Parse(File.ReadAllText(file));
                var god = game.GetGodData(Enum.Parse<God>((string)asset["m_god"]));
                Assert.NotNull(god);
                Assert.Equal((bool)asset["m_isMan"], god.isMan);
            }

            // Deck rules, prices, preset decks and card backs.
            var config = OmgMain.DeckConfiguration;
            var configAsset = Asset("factories/prefab_factories", "Deck Config");
            var rules = Read("data", "bin", "deckConfig.json");
            Assert.Equal(configAsset["m_availableGods"].Select(g => (string)g), config.AvailableGods.Select(g => g.ToString()));
            Assert.Equal((int)rules["MaxCardPerDeck"], config.MaxCardPerDeck);
            // Only the rarities listed in MaxCardOccurences are checked; any other rarity is
            // skipped.
            foreach (var rarity in Enum.GetValues<CardRarity>().Where(r => rules["MaxCardOccurences"][r.ToString()] != null))
                Assert.Equal((int)rules["MaxCardOccurences"][rarity.ToString()], config.GetMaxPerDeck(rarity));
            foreach (var price in rules["CardPrices"])
            {
                var rarity = Enum.Parse<CardRarity>((string)price["Rarity"]);
                Assert.Equal((int)price["NormalBuyingPrice"], config.GetBuyingPrice(rarity));
                Assert.Equal((int)price["FoilSellingPrice"], config.GetSellingPrice(rarity, true));
            }
            // m_deckPresets holds asset names, each read from the prefab_factories folder.
            var presets = configAsset["m_deckPresets"].Select(n => Asset("factories/prefab_factories", (string)n)).ToList();
            Assert.Equal(presets.Count, config.DeckPresets.Count());
            foreach (var preset in presets)
            {
                var data = Read("data", "bin", "deckPresets", preset["m_uuid"] + ".json");
                var deck = config.GetDeckPreset(Enum.Parse<God>((string)preset["m_god"]));
                // The preset is looked up by its god, so this Id check proves that the lookup
                // returns this very preset.
                Assert.Equal(Guid.Parse((string)preset["m_uuid"]), deck.Id.Value);
                Assert.Equal((string)data["Name"], deck.Name);
                Assert.Equal(data["TradingCardIds"].Select(id => (uint)id), deck.CardGuids.Select(id => id.Value));
            }
            foreach (var back in configAsset["m_cardBacks"].Select(n => Asset("factories/prefab_factories", (string)n)))
            {
                var data = Read("data", "bin", "cardBacks", back["m_uuid"] + ".json");
                // Only default card backs are checked: for their ForGod, GetCardBack must return
                // them.
                if ((bool)data["IsDefault"])
                    Assert.Equal((uint)back["m_uuid"], config.GetCardBack(Enum.Parse<God>((string)data["ForGod"])).Id.Value);
            }
        }

        /// <summary>Every text key the code names (i18nTextKey.X in 001_Assets) and the keys it builds for the shipped cards, quests and offerings have an entry in each language.</summary>
        [Fact]
        public void EveryTextKeyTheCodeAsksForIsInEachLanguage()
        {
            var sources = Directory.GetFiles(Path.Combine(BootScene.RepoRoot(), "001_Assets"), "*.cs", SearchOption.AllDirectories);
            // Collects every name written after i18nTextKey. in the sources; the HashSet drops
            // names used in more than one place.
            var keys = sources.SelectMany(f => System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(f), @"i18nTextKey\.([A-Z0-9_]+)").Select(m => m.Groups[1].Value)).ToHashSet();
            // File names without .json, so a bin file X.json gives the keys CARD_NAME_X and
            // CARD_DESC_X.
            string[] Ids(string folder) { return Directory.GetFiles(Bundles("data", "bin", folder), "*.json").Select(Path.GetFileNameWithoutExtension).ToArray(); }
            keys.UnionWith(Ids("cards").SelectMany(id => new[] { "CARD_NAME_" + id, "CARD_DESC_" + id }));
            keys.UnionWith(Ids("quests").SelectMany(id => new[] { "QUEST_NAME_" + id, "QUEST_DESC_" + id }));
            keys.UnionWith(Ids("offerings").SelectMany(id => new[] { "OFFERING_NAME_" + id, "OFFERING_DESC_" + id }));
            foreach (var language in new[] { "language.en", "language.fr" })
            {
                var entries = Read("localized", language, "Data.asset.json")["m_entries"].Select(e => (string)e["m_key"]).ToHashSet();
                // On failure, lists the keys missing from that language in sorted order.
                Assert.True(keys.IsSubsetOf(entries), language + " misses " + string.Join(", ", keys.Except(entries).OrderBy(k => k)));
            }
        }
    }
}
