/*
 * Tests the conversion of GameEventData messages into typed event objects through
 * GameEventFactory.FromProto. The checks cover nested triggered events, a round trip through
 * serialized bytes, and the exceptions raised for missing fields or an undefined event type.
 * Damage and NewSummon return unbuilt builders, so each test can add children or clear a field
 * before Build. The last tests cover the Coords and ValueModif conversions, AppErrors message
 * lookup and Guid to Uuid conversion.
 */
using System;
using System.ComponentModel;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.Spin.CommonMessages;
using Xunit;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.Tests
{
    public class GameEventTests
    {
        static CellCoord Cell(int x, int y)
        {
            return CellCoord.CreateBuilder().SetX(x).SetY(y).Build();
        }

        /// <summary>
        /// Arguments follow the message's order of before, modification, after, but ValueModif's
        /// constructor takes before, after, modification, so Modif(10, -4, 6) is expected back as
        /// new ValueModif(10, 6, -4).
        /// </summary>
        static ValueModification Modif(int before, int modification, int after)
        {
            return ValueModification.CreateBuilder().SetValueBefore(before).SetModification(modification).SetValueAfter(after).Build();
        }

        static GameEventData.Builder Damage()
        {
            // FromProto maps Int1 to ConcernedFightObject, Int2 to Damager, Bool1 to Silent, and
            // the first and second value modifications to LifeLoss and ArmorLoss.
            return GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.DAMAGE)
                .SetInt1(7).SetInt2(3).SetValueModification1(Modif(10, -4, 6)).SetValueModification2(Modif(2, -2, 0)).SetBool1(true);
        }

        static GameEventData.Builder NewSummon()
        {
            // FromProto maps Int1 to ConcernedFightObject, Int2 to OwnerFighter, Int3 to
            // CardInstanceId, Uint1 to TradingCardId, the first cell to Where, Bool1 to
            // HasSummoningSickness and Bool2 to Resurrection.
            return GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.NEW_SUMMON)
                .SetInt1(20).SetInt2(1).SetInt3(55).SetCellCoord1(Cell(2, 5)).SetUint1(901).SetBool1(true).SetBool2(false);
        }

        // --- FromProto: a server event tree becomes typed events ---

        [Fact]
        public void FromProto_TurnsEventTreeIntoTypedEventsWithValuesAndChildren()
        {
            GameEventData moved = GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.FIGHT_OBJECT_MOVED)
                .SetInt1(20).SetCellCoord1(Cell(2, 5)).SetCellCoord2(Cell(3, 5)).SetMovementType1(MovementType.TELEPORT).Build();
            GameEventData aoe = GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.NEW_A_O_E)
                .SetInt1(30).SetInt2(2).SetInt3(66).SetUint1(4242).Build();
            // The tree is two levels deep: the damage root has the summon, which carries the move,
            // and the AoE as its children, in that order. Triggerer and related card instance are
            // set only on the root.
            GameEventData root = Damage().SetTriggerer(3).SetRelatedCardInstance(11)
                .AddTriggeredEvents(NewSummon().AddTriggeredEvents(moved).Build())
                .AddTriggeredEvents(aoe)
                .Build();

            DamageEvent damage = Assert.IsType<DamageEvent>(GameEventFactory.FromProto(root));
            Assert.Equal(GameEventData.Types.EventType.DAMAGE, damage.EventType);
            Assert.Equal(7, damage.ConcernedFightObject);
            Assert.Equal(3, damage.Damager);
            Assert.True(damage.Silent);
            Assert.Equal(new ValueModif(10, 6, -4), damage.LifeLoss);
            Assert.Equal(new ValueModif(2, 0, -2), damage.ArmorLoss);
            Assert.Equal(3, damage.Triggerer);
            Assert.Equal(11, damage.RelatedCardInstance);
            // No related trading card was set, so the property is expected to stay null rather
            // than take a default number.
            Assert.Null(damage.RelatedTradingCard);
            // Children are expected in the order they were added.
            Assert.Equal(2, damage.TriggeredEvents.Count);

            NewSummonEvent summon = Assert.IsType<NewSummonEvent>(damage.TriggeredEvents[0]);
            Assert.Equal(20, summon.ConcernedFightObject);
            Assert.Equal(1, summon.OwnerFighter);
            Assert.Equal(55, summon.CardInstanceId);
            Assert.Equal(901u, summon.TradingCardId);
            Assert.Equal(new Coords(2, 5), summon.Where);
            Assert.True(summon.HasSummoningSickness);
            Assert.False(summon.Resurrection);

            FightObjectMovedEvent move = Assert.IsType<FightObjectMovedEvent>(Assert.Single(summon.TriggeredEvents));
            Assert.Equal(new Coords(2, 5), move.From);
            Assert.Equal(new Coords(3, 5), move.To);
            Assert.Equal(MovementType.TELEPORT, move.MoveType);
            // A leaf event gets an empty list of triggered events, not null.
            Assert.Empty(move.TriggeredEvents);

            NewAOEEvent newAoe = Assert.IsType<NewAOEEvent>(damage.TriggeredEvents[1]);
            Assert.Equal(GameEventData.Types.EventType.NEW_A_O_E, newAoe.EventType);
            Assert.Equal(30, newAoe.ConcernedFightObject);
            Assert.Equal(2, newAoe.OwnerFighter);
            Assert.Equal(66, newAoe.CardInstanceId);
            Assert.Equal(4242u, newAoe.TradingCardId);
        }

        [Fact]
        public void FromProto_DecodesEventReadBackFromWire()
        {
            // AddTriggeredEvents takes the unbuilt summon builder here, and ToByteArray serializes
            // the whole tree.
            byte[] bytes = Damage().AddTriggeredEvents(NewSummon()).Build().ToByteArray();

            // Parsing the bytes back before converting checks that nested values survive the wire
            // format, not only the in-memory message.
            GameEvent evt = GameEventData.ParseFrom(bytes).ToGameEvent();

            Assert.Equal(new ValueModif(10, 6, -4), Assert.IsType<DamageEvent>(evt).LifeLoss);
            Assert.Equal(new Coords(2, 5), Assert.IsType<NewSummonEvent>(Assert.Single(evt.TriggeredEvents)).Where);
        }

        // --- FromProto: faults ---

        [Fact]
        public void FromProto_MissingRequiredFieldThrowsNamingIt()
        {
            // Each message is valid except for one cleared field, so the exception text must name
            // that field.
            GameEventData noArmorLoss = Damage().ClearValueModification2().Build();
            GameEventData noCardInstance = NewSummon().ClearInt3().Build();

            Assert.Contains("armorLoss", Assert.Throws<ArgumentException>(() => GameEventFactory.FromProto(noArmorLoss)).Message);
            Assert.Contains("cardInstanceId", Assert.Throws<ArgumentException>(() => GameEventFactory.FromProto(noCardInstance)).Message);
        }

        [Fact]
        public void FromProto_BadChildFailsTheWholeTree()
        {
            // Only the child lacks its cell and the root is valid, so the throw shows that a
            // child's failure reaches the caller instead of leaving a partial tree.
            GameEventData root = Damage().AddTriggeredEvents(NewSummon().ClearCellCoord1()).Build();

            Assert.Contains("where", Assert.Throws<ArgumentException>(() => GameEventFactory.FromProto(root)).Message);
        }

        [Fact]
        public void FromProto_UndefinedEventTypeThrows()
        {
            // The cast produces a value the factory rejects as an undefined event type.
            GameEventData unknown = GameEventData.CreateBuilder().SetEventType((GameEventData.Types.EventType)21).Build();

            Assert.Throws<InvalidEnumArgumentException>(() => GameEventFactory.FromProto(unknown));
        }

        // --- the small rules the events rest on ---

        [Fact]
        public void CoordsFrom_KeepsXAndYApart()
        {
            Coords c = Coords.From(Cell(2, 5));

            Assert.Equal(2, c.x);
            Assert.Equal(5, c.y);
        }

        [Fact]
        public void ValueModifFrom_KeepsBeforeAfterAndModificationApart()
        {
            ValueModif m = ValueModif.From(Modif(10, -4, 6));

            Assert.Equal(10, m.ValueBefore);
            Assert.Equal(6, m.ValueAfter);
            Assert.Equal(-4, m.Modification);
        }

        [Fact]
        public void AppErrorsGetMessage_KnownAndUnknownGuids()
        {
            Assert.Equal("No enough PA to make this action", AppErrors.GetMessage(new Guid("1F8A1A76-4E77-49D0-BBCA-7FA7132AF901")));

            Guid unknown = new Guid("00000000-0000-0000-0000-000000000001");
            // An unknown guid yields a placeholder text that embeds the guid's string form,
            // instead of throwing.
            Assert.Equal("<unknow errror: 00000000-0000-0000-0000-000000000001>", AppErrors.GetMessage(unknown));
        }

        [Fact]
        public void GuidExtensions_UuidHoldsTheGuidBigEndianAndConvertsBack()
        {
            Guid guid = new Guid("00112233-4455-6677-8899-aabbccddeeff");

            Uuid uuid = guid.ToUuid();

            // HighBits holds the first sixteen hex digits as written in the string and LowBits the
            // last sixteen, so both halves read in textual order, and ToGuid must restore the same
            // Guid.
            Assert.Equal(0x0011223344556677UL, uuid.HighBits);
            Assert.Equal(0x8899AABBCCDDEEFFUL, uuid.LowBits);
            Assert.Equal(guid, uuid.ToGuid());
        }
    }
}
