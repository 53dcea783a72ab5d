using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.Events;
using Assets.Code.Game.Fights;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Boot;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.ServerStandIn;
using UnityEngine;
using Xunit;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.Tests
{
    /// <summary>
    /// The card data as the client loads it (the server stand-in serves the shipped bundles, the
    /// AssetBundleManager downloads them), the woken GameSingleton, and a match's HUD and model.
    /// </summary>
    public sealed class FightData : IDisposable
    {
        public readonly GameServer Server;

        /// <summary>
        /// A GUID in "N" format (32 hex digits, no dashes) keeps each fixture's folder apart from
        /// concurrent or earlier runs.
        /// </summary>
        readonly string m_runFolder = Path.Combine(Path.GetTempPath(), "pelnerix-fight-" + Guid.NewGuid().ToString("N"));

        public FightData()
        {
            // A run folder of its own, as GameSession's: no bundle cached by an earlier run.
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", m_runFolder);
            // The reset also runs the Resetting handlers registered by GameSession's module
            // initializer, so state left by a previous scene is cleared before this fixture builds
            // its objects.
            EngineLoop.Reset();
            // Port 0 is passed as in the other tests; the port actually used is read back from
            // Server.HttpPort.
            Server = BootScene.StartServer(0);
            BootScene.PrepareRunFolder(Server.HttpPort);

            var go = new GameObject("GameSingleton");
            // A component added to an inactive GameObject does not wake until the object is
            // activated, which leaves room to set the private camera fields first.
            go.SetActive(false);
            var singleton = go.AddComponent<GameSingleton>();
            // The scene file's references, set before the object wakes.
            foreach (var name in new[] { "m_cameraUI", "m_cameraBoard" })
                typeof(GameSingleton).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(singleton, new GameObject(name).AddComponent<Camera>());
            // Activation wakes the singleton, now with both cameras assigned.
            go.SetActive(true);

            var init = AssetBundleManager.Initialize(BuildInfoHelper.FormatURL("http://127.0.0.1:" + Server.HttpPort + "/bundles/{platform}"));
            Assert.True(EngineLoop.RunUntil(() => init.isDone, TimeSpan.FromSeconds(20)), "no bundle manifest");
            foreach (var bundle in new[] { "data/bin", "data/cards" })
            {
                var load = AssetBundleManager.LoadAssetBundle(bundle, false);
                Assert.True(EngineLoop.RunUntil(() => load.isDone, TimeSpan.FromSeconds(20)), bundle);
                // A bundle that finished with an error fails here, rather than later in
                // LoadAssetImmediate inside a test.
                Assert.Null(load.error);
            }

            // The card catalogue, as the game reads it at its start (the match's history reads it).
            var catalogue = ((TradingCardDictionary)typeof(GameSingleton).GetField("m_tradingCardDictionary", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(singleton)).InitializeCardAsync("data/cards");
            // Each check of the condition advances the enumerator by one step, so the loop runs
            // frames and steps until MoveNext returns false, meaning the catalogue is loaded.
            Assert.True(EngineLoop.RunUntil(() => !catalogue.MoveNext(), TimeSpan.FromSeconds(20)), "no card catalogue");

            // The match's HUD, as FightState opens it once the match is known; its Start picks the HUD.
            NewMatch();
            OmgMain.FrontGameUI = Placeholders.Spawn<FrontGameUI>("FrontGameUI");
            // One frame is enough for Start to run on the spawned HUD.
            EngineLoop.Step();
        }

        /// <summary>
        /// A new match's model: the allied fighter (index 0, first to play) and the opponent in
        /// OmgMain.FightInfo, and an empty board.
        /// </summary>
        public static void NewMatch()
        {
            // The allied fighter gets index 0 and the opponent index 1, which is why the event
            // tests below address the allied fighter as 0; both have default stats and empty
            // decks.
            var allied = new Fighter("me", God.Iop, default(Fighter.Stats), 0, new Fighter.Customisation(), DeckInstance.Empty);
            var opponent = new OpponentFighter("them", God.Cra, default(Fighter.Stats), 1, new Fighter.Customisation(), DeckInstance.Empty);
            OmgMain.FightInfo = new FightInfo(allied, opponent, "Amakna", FightInfo.Config.Default());
            // The new object is not kept here; FightTests reads the board back from
            // OmgMain.BoardSynchronizedState right after this call.
            new BoardSynchronizedState();
        }

        public void Dispose()
        {
            Server.Dispose();
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", null);
            // A folder that cannot be deleted is left behind rather than failing the test run;
            // only these two exception types are swallowed.
            try { Directory.Delete(m_runFolder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// The tests in the "Engine" collection run one after another, because the engine loop and
    /// OmgMain are static and shared.
    /// </summary>
    [Collection("Engine")]
    public class FightTests : IClassFixture<FightData>, IDisposable
    {
        readonly Fighter m_allied;
        readonly BoardSynchronizedState m_board;

        /// <summary>
        /// xUnit builds a new FightTests for each test, so each test starts on a fresh match and
        /// board, while the loaded bundles in FightData are shared.
        /// </summary>
        public FightTests(FightData data)
        {
            FightData.NewMatch();
            m_allied = OmgMain.FightInfo.Allied;
            m_board = OmgMain.BoardSynchronizedState;
            // The fight's executors, as FightState installs them.
            GameEventLogicExecutor.Push(new EventLogicExecutor(new EventLogicCollection()));
        }

        public void Dispose()
        {
            // Cancel returns an enumerator; draining it at once ensures the executor is removed
            // before the next test pushes its own.
            var cancel = GameEventLogicExecutor.Cancel();
            while (cancel.MoveNext()) { }
        }

        // A spell of the shipped data (trading card 112) with the cost, target and secondary costs given.
        static CardInstance Card(int id, int costAP, CastTarget castTarget, params SecondaryCost[] secondaryCosts)
        {
            // Every call loads the same trading card 112 and overwrites its cost, target and
            // secondary costs, so a card's settings are those of its last Card call; the id
            // becomes the instance id used in the hand.
            TradingCardAsset tradingCard = AssetBundleManager.LoadAssetImmediate<TradingCardAsset>("data/cards", "tradingcard_112");
            tradingCard.CardData.CostAP = costAP;
            tradingCard.CardData.CastTarget = castTarget;
            tradingCard.CardData.SecondaryCosts = secondaryCosts.ToList();
            return new CardInstance(id, tradingCard);
        }

        // --- Fighter.IsCardPlayable: hand, AP cost after modifiers, secondary costs, restrictions ---

        [Theory]
        [InlineData("in hand, AP enough", true)]
        [InlineData("not in hand", false)]
        [InlineData("AP short", false)]
        [InlineData("AP short, cost lowered", true)]
        [InlineData("cost lowered below zero", true)]
        [InlineData("immutable set ignores later modifiers", false)]
        [InlineData("modifier for summons only", false)]
        [InlineData("graveyard short", false)]
        [InlineData("graveyard enough", true)]
        [InlineData("all AP with none left", false)]
        [InlineData("all reserve with empty reserve", false)]
        [InlineData("reserve short", false)]
        [InlineData("reserve enough", true)]
        [InlineData("spell while spells forbidden", false)]
        [InlineData("graveyard pays AP", true)]
        public void IsCardPlayable_FollowsHandCostAndRestrictions(string situation, bool playable)
        {
            // The baseline of cost 3, 3 AP, a reserve of 2 and 1 graveyard card is playable; each
            // case changes one part of it.
            int cost = 3;
            var secondary = new List<SecondaryCost>();
            m_allied.actionPoints = 3;
            m_allied.actionPointReserve = 2;
            m_allied.graveyardCardCount = 1;
            switch (situation)
            {
                case "AP short": m_allied.actionPoints = 2; break;
                // With 2 AP and a -1 modifier on all cards, the cost becomes 3 - 1 = 2, which is
                // affordable.
                case "AP short, cost lowered":
                    m_allied.actionPoints = 2;
                    m_allied.AddCardCostModifier(1, -1, new AllCardsFilter(), false, false);
                    break;
                // With 0 AP, a cost of 3 - 5 still counts as affordable, so the effective cost
                // does not go below what 0 AP can pay.
                case "cost lowered below zero":
                    m_allied.actionPoints = 0;
                    m_allied.AddCardCostModifier(1, -5, null, false, false);
                    break;
                // The first modifier is flagged and the later -4 is expected not to apply, which
                // leaves the cost above the 3 AP available.
                case "immutable set ignores later modifiers":
                    m_allied.AddCardCostModifier(1, 5, null, true, true);
                    m_allied.AddCardCostModifier(2, -4, null, false, false);
                    break;
                // The card is a spell, so the -2 for summons does not apply, and a cost of 4
                // exceeds the 3 AP.
                case "modifier for summons only":
                    cost = 4;
                    m_allied.AddCardCostModifier(1, -2, new SummonCardsFilter(), false, false);
                    break;
                // This case needs 2 graveyard cards but the fighter has only 1; the next case
                // needs 1.
                case "graveyard short": secondary.Add(new CardCost(CardLocation.OwnGraveyard, CardLocation.Nowhere, 2)); break;
                case "graveyard enough": secondary.Add(new CardCost(CardLocation.OwnGraveyard, CardLocation.Nowhere, 1)); break;
                // Spending all AP needs at least one AP, even when the base cost is 0.
                case "all AP with none left": cost = 0; m_allied.actionPoints = 0; secondary.Add(new AllAPConsumption()); break;
                case "all reserve with empty reserve": m_allied.actionPointReserve = 0; secondary.Add(new AllAPReserveConsumption()); break;
                // A reserve cost of 3 exceeds the reserve of 2; a reserve cost of 2 fits exactly.
                case "reserve short": secondary.Add(new ApReserveCost(3)); break;
                case "reserve enough": secondary.Add(new ApReserveCost(2)); break;
                case "spell while spells forbidden": m_allied.SetProperty(SummonProperty.CantCastSpells); break;
                // With 0 AP, the 3 graveyard cards are expected to cover the cost of 3.
                case "graveyard pays AP":
                    m_allied.actionPoints = 0;
                    m_allied.graveyardCardCount = 3;
                    m_allied.SetProperty(SummonProperty.DiscardFromGraveyardAsApCost);
                    break;
            }
            CardInstance spell = Card(7, cost, CastTarget.Cell, secondary.ToArray());
            // Every case except one puts instance 7 in hand, so playability is checked against the
            // hand and not only against the cost.
            if (situation != "not in hand")
            {
                m_allied.AddCardInstanceIdToHand(7);
            }

            Assert.Equal(playable, m_allied.IsCardPlayable(spell));
        }

        // --- CardTargetValidator: the targets a row, cell or god card may be played on ---

        [Theory]
        [InlineData(CastTarget.AnyRow, 5, "r0 r4", "")]
        [InlineData(CastTarget.EmptyAlliedCells, 23, "c1,1 c4,4", "c1,2 c0,2 c5,0")]
        [InlineData(CastTarget.EmptyOpponentCells, 23, "c8,1 c5,4", "c8,2 c9,2 c4,0")]
        [InlineData(CastTarget.EmptyCell, 46, "c0,0 c9,4", "c1,2 c0,2 c8,2 c9,2")]
        [InlineData(CastTarget.EmptyAlliedSpawnCells, 4, "c1,0 c1,4", "c1,2 c8,0")]
        [InlineData(CastTarget.EmptyOpponentSpawnCells, 4, "c8,0 c8,4", "c8,2 c1,0")]
        [InlineData(CastTarget.AlliedSummon, 1, "c1,2", "")]
        [InlineData(CastTarget.OpponentSummon, 1, "c8,2", "")]
        [InlineData(CastTarget.AlliedGod, 1, "gA", "gO")]
        [InlineData(CastTarget.AnyGod, 2, "gA gO", "")]
        public void GetValidTargets_OfRowCellAndGodCards(CastTarget castTarget, int count, string included, string excluded)
        {
            // The summon arguments are fight object id (20, 21), allied flag, cell and card
            // instance id. The board is 10 by 5 (50 cells), so EmptyCell gives 50 minus the 4
            // occupied cells = 46. Each side's half has 25 cells minus its summon and Dofus = 23,
            // and AnyRow gives the 5 rows.
            m_board.AddSummon(new SummonSynchronizedState(101, 20, true, new Coords(1, 2), 5));
            m_board.AddSummon(new SummonSynchronizedState(105, 21, false, new Coords(8, 2), 6));
            m_board.AddDofus(new DofusSynchronizedState(0, 30, true, new Coords(0, 2), 5));
            m_board.AddDofus(new DofusSynchronizedState(0, 31, false, new Coords(9, 2), 5));
            CardInstance card = Card(7, 1, castTarget);

            // No extra context is passed as the third argument; the targets are compared by value
            // against the ones built by Location.
            List<CardTargetLocationPlayable> targets = new CardTargetValidator().GetValidTargets(card, castTarget, null).ToList();

            Assert.Equal(count, targets.Count);
            foreach (var token in included.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                Assert.Contains(Location(token), targets);
            foreach (var token in excluded.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                Assert.DoesNotContain(Location(token), targets);
        }

        // r<row>, c<x>,<y>, gA / gO (the allied / opponent god)
        static CardTargetLocationPlayable Location(string token)
        {
            // Tokens are picked by their first character; any token that is not 'r' or 'g' is read
            // as a cell "c<x>,<y>".
            switch (token[0])
            {
                case 'r': return new CardTargetRow(int.Parse(token.Substring(1)));
                // Any 'g' token other than "gA" means the opponent's god.
                case 'g': return new CardTargetGod(token == "gA" ? FightSide.Allied : FightSide.Opponent);
                default:
                    var xy = token.Substring(1).Split(',');
                    return new CardTargetCell(new Coords(int.Parse(xy[0]), int.Parse(xy[1])));
            }
        }

        [Fact]
        public void Cleanup_KeepsTheCardLookupOfALaterSummonOfTheSameCard()
        {
            // Both summons carry card instance 5: the card was played again as fight object 22
            // before object 20 is removed.
            m_board.AddSummon(new SummonSynchronizedState(101, 20, true, new Coords(1, 2), 5));
            var replayed = new SummonSynchronizedState(101, 22, true, new Coords(1, 3), 5);
            m_board.AddSummon(replayed);

            m_board.RemoveFightObject(20);
            m_board.Cleanup();

            // After object 20 is removed and the board cleaned up, the lookup by card instance
            // must still point to the later summon.
            Assert.Same(replayed, m_board.GetFightObjectWithCardInstanceId(5).Value);
        }

        [Fact]
        public void GetDestroyedDofusLocations_GivesOnlyTheBrokenDofus()
        {
            m_board.AddDofus(new DofusSynchronizedState(0, 30, true, new Coords(0, 1), 2));
            m_board.AddDofus(new DofusSynchronizedState(0, 31, true, new Coords(0, 2), 2));
            // Only Dofus 30 is removed, so (0, 1) is the only destroyed location, and the Dofus at
            // (0, 2) is not listed.
            m_board.RemoveFightObject(30);

            Assert.Equal(new[] { new CardTargetCell(new Coords(0, 1)) }, m_board.GetDestroyedDofusLocations().Cast<CardTargetCell>());
        }

        [Fact]
        public void IsValid_PlaysARowCardAimedAtACellOnItsRowAndRefusesAnOtherTarget()
        {
            var validator = new CardTargetValidator();

            // A row card aimed at the cell (3, 4) is accepted, because the cell lies on a row; a
            // card for the allied god refuses the opponent's god and a null target.
            Assert.True(validator.IsValid(Card(7, 1, CastTarget.AnyRow), new CardTargetCell(new Coords(3, 4))));
            Assert.False(validator.IsValid(Card(7, 1, CastTarget.AlliedGod), new CardTargetGod(FightSide.Opponent)));
            Assert.False(validator.IsValid(Card(7, 1, CastTarget.AlliedGod), null));
        }

        // --- ExecutionTree: a server event tree played as groups ---

        static GameEventData Moved(int obj, int fromX, int toX, int y)
        {
            // Int1 is the moving object, and CellCoord1 and CellCoord2 are the start and end cells
            // on the same row y.
            return GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.FIGHT_OBJECT_MOVED).SetInt1(obj)
                .SetCellCoord1(CellCoord.CreateBuilder().SetX(fromX).SetY(y).Build())
                .SetCellCoord2(CellCoord.CreateBuilder().SetX(toX).SetY(y).Build())
                .SetMovementType1(MovementType.WALK).Build();
        }

        static ValueModification Modif(int before, int after)
        {
            // The modification is derived from the two values, e.g. Modif(5, 3) gives before 5,
            // modification -2 and after 3.
            return ValueModification.CreateBuilder().SetValueBefore(before).SetModification(after - before).SetValueAfter(after).Build();
        }

        static GameEventData.Builder Damage(int obj, int lifeBefore, int lifeAfter, int armorBefore = 0, int armorAfter = 0)
        {
            // ValueModification1 carries the life and ValueModification2 the armor; a builder is
            // returned so that triggered events can still be added to it.
            return GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.DAMAGE).SetInt1(obj).SetInt2(-1)
                .SetValueModification1(Modif(lifeBefore, lifeAfter)).SetValueModification2(Modif(armorBefore, armorAfter)).SetBool1(false);
        }

        static GameEventData.Builder ApUsed(int fighter, int before, int after)
        {
            return GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.ACTION_POINTS_USED).SetInt1(fighter).SetValueModification1(Modif(before, after));
        }

        [Fact]
        public void ExecutionTree_GroupsTheEventTreeDepthFirst()
        {
            // Two chained moves of 20 become one; the moves of 20 and 21 start together; the damage
            // plays after them, then what it triggered: 31 and 32 together, 31 again alone (it is
            // already hit in that group), then the AP.
            var events = new[]
            {
                Moved(20, 1, 2, 1), Moved(20, 2, 3, 1), Moved(21, 1, 2, 3),
                Damage(30, 5, 4).AddTriggeredEvents(Damage(31, 5, 4)).AddTriggeredEvents(Damage(32, 5, 4))
                    .AddTriggeredEvents(Damage(31, 4, 3)).AddTriggeredEvents(ApUsed(0, 3, 1)).Build(),
            }.Select(e => GameEventFactory.ToGameEvent(e)).ToList();

            // The tree is a list of groups, each group a list of nodes that expose current and
            // parent.
            var tree = new ExecutionTree();
            tree.Build(events);

            // A group is described by its events joined with ", ", which turns the expected
            // grouping into a plain string comparison.
            string Describe(GameEvent e)
            {
                switch (e)
                {
                    case FightObjectMovedEvent m: return "move " + m.ConcernedFightObject + " to " + m.To.x;
                    case DamageEvent d: return "damage " + d.ConcernedFightObject;
                    default: return e.EventType.ToString();
                }
            }
            Assert.Equal(new[] { "move 20 to 3, move 21 to 2", "damage 30", "damage 31, damage 32", "damage 31", "ACTION_POINTS_USED" },
                tree.Select(g => string.Join(", ", g.Select(x => Describe(x.current)))).ToArray());
            // events[3] is the root damage on 30, so the first damage on 31 in the third group
            // keeps that root as its parent.
            Assert.Same(events[3], tree[2][0].parent);
        }

        // --- GameEventLogicExecutor.ExecuteImmediate: the model right after the server's events ---

        [Fact]
        public void ExecuteImmediate_SetsActionPointsLifeAndArmorAtOnce()
        {
            // The summon is created with life 10 and armor 2; the damage below takes the life to 6
            // and the armor to 0, and it is triggered by the allied fighter spending AP from 5 to
            // 3.
            var summon = new SummonSynchronizedState(101, 20, false, new Coords(8, 2), 5) { life = 10, armor = 2 };
            m_board.AddSummon(summon);
            m_allied.actionPoints = 5;
            var events = new[] { ApUsed(0, 5, 3).AddTriggeredEvents(Damage(20, 10, 6, 2, 0)).Build() }
                .Select(e => GameEventFactory.ToGameEvent(e)).ToList();

            GameEventLogicExecutor.ExecuteImmediate(events);

            Assert.Equal(3, m_allied.actionPoints);
            Assert.Equal(6, summon.life);
            Assert.Equal(0, summon.armor);
            // The hierarchy leads from the triggered damage back to the AP event that caused it.
            Assert.Same(events[0], GameEventLogicExecutor.Hierarchy.GetParentEvent<ActionPointsUsedEvent>(events[0].TriggeredEvents[0]));
        }

        [Fact]
        public void ExecuteImmediate_UndoesWhatAStoppedEffectHadApplied()
        {
            // Int1 0 is the allied fighter's index and Int2 is the property applied to it.
            GameEventData forbidSpells = GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.PROPERTY_APPLIED)
                .SetInt1(0).SetInt2((int)SummonProperty.CantCastSpells).Build();

            GameEventLogicExecutor.ExecuteImmediate(new[] { GameEventFactory.ToGameEvent(forbidSpells) });
            Assert.True(m_allied.HasProperty(SummonProperty.CantCastSpells));

            // The applied property comes back as a triggered child of EFFECT_STOPPED, and running
            // it has to remove the property again.
            GameEventData stopped = GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.EFFECT_STOPPED).AddTriggeredEvents(forbidSpells).Build();
            GameEventLogicExecutor.ExecuteImmediate(new[] { GameEventFactory.ToGameEvent(stopped) });
            Assert.False(m_allied.HasProperty(SummonProperty.CantCastSpells));
        }
    }
}
