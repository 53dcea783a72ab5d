// Plain stand-in for the game's server, written for this project (not the real server): what the
// match stand-in reads of the game data (data/bin of the data bundles): each trading card's cost
// in AP, whether it is a summon (life, attack) or a spell, the damage its effects deal, and the
// preset decks with their ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using com.pelnerix.omg.data;

namespace Pelnerix.ServerStandIn
{
    public sealed class MatchCards
    {
        public class Card
        {
            public uint TradingCardId;
            public int CostAP;
            public bool IsSummon;
            public int Life;
            public int Attack;
            /// <summary>The damage of the card's damage effects on its target (0: none).</summary>
            public int Damage;
        }

        public class Preset
        {
            public Guid Id;
            public int God;
            public List<uint> Cards = new List<uint>();
        }

        private readonly Dictionary<uint, Card> m_cards = new Dictionary<uint, Card>();
        public readonly List<Preset> Presets = new List<Preset>();

        /// <param name="bundlesFolder">the folder of the data bundles (null or missing: no cards)</param>
        public static MatchCards Load(string bundlesFolder)
        {
            var cards = new MatchCards();
            if (bundlesFolder == null) return cards;
            string bin = Path.Combine(bundlesFolder, "data", "bin");
            var data = new Dictionary<uint, JsonElement>();
            foreach (JsonElement card in ReadAll(Path.Combine(bin, "cards")))
                data[card.GetProperty("Id").GetUInt32()] = card;
            foreach (JsonElement trading in ReadAll(Path.Combine(bin, "tradingCards")))
            {
                JsonElement card;
                if (!data.TryGetValue(trading.GetProperty("DataId").GetUInt32(), out card)) continue;
                string type = Text(card, "$type") ?? string.Empty;
                var info = new Card
                {
                    TradingCardId = trading.GetProperty("Id").GetUInt32(),
                    CostAP = Int(card, "CostAP"),
                    IsSummon = type.Contains("SummonCardData"),
                    Life = Int(card, "Life"),
                    Attack = Int(card, "Attack")
                };
                if (card.TryGetProperty("Effects", out JsonElement effects) && effects.ValueKind == JsonValueKind.Array)
                    foreach (JsonElement effect in effects.EnumerateArray())
                        if ((Text(effect, "$type") ?? string.Empty).Contains("DamageData") && effect.TryGetProperty("Damage", out JsonElement damage))
                            info.Damage += damage.ValueKind == JsonValueKind.Number ? damage.GetInt32() : Int(damage, "Value");
                cards.m_cards[info.TradingCardId] = info;
            }
            foreach (JsonElement preset in ReadAll(Path.Combine(bin, "deckPresets")))
            {
                God god;
                var p = new Preset
                {
                    Id = Guid.TryParse(Text(preset, "Id"), out Guid id) ? id : Guid.Empty,
                    God = Enum.TryParse(Text(preset, "God") ?? string.Empty, true, out god) ? (int)god : (int)God.None
                };
                if (preset.TryGetProperty("TradingCardIds", out JsonElement ids))
                    p.Cards.AddRange(ids.EnumerateArray().Select(i => i.GetUInt32()));
                cards.Presets.Add(p);
            }
            return cards;
        }

        /// <summary>The card's data; a card the data lacks costs nothing and has no effect.</summary>
        public Card Get(uint tradingCardId)
        {
            Card card;
            return m_cards.TryGetValue(tradingCardId, out card) ? card : new Card { TradingCardId = tradingCardId };
        }

        private static IEnumerable<JsonElement> ReadAll(string folder)
        {
            if (!Directory.Exists(folder)) yield break;
            foreach (string file in Directory.GetFiles(folder, "*.json").OrderBy(f => f, StringComparer.Ordinal))
                yield return JsonDocument.Parse(File.ReadAllText(file)).RootElement;
        }

        private static string Text(JsonElement element, string name)
        {
            return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
        }

        private static int Int(JsonElement element, string name)
        {
            return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
        }
    }
}
