/*
 * Checks the game protocol's protocol-buffer messages against the wire format. A nested game
 * event, a packed repeated list and a partly built reconnection event are each written to bytes
 * and read back, and two malformed inputs must be refused. SampleEvent builds the one event that
 * the round-trip and truncation tests share. It is three levels deep, so a fault in nested length
 * prefixes shows in both tests. Each test builds its own messages, and no state is shared between
 * tests.
 */
using System;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Xunit;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;
using ReconnectionEvent = Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent;

namespace Pelnerix.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Builds TURN_STARTED holding CARD_PLAYED, which holds CARD_MOVED, plus a bare TURN_ENDED,
        /// so length prefixes sit inside length prefixes.
        /// </summary>
        private static GameEventData SampleEvent()
        {
            // -7 in a plain int field is written as a 10-byte varint, while -300 in the sint field
            // is zigzag-encoded to 599, two bytes; the accented string checks that lengths are
            // counted in UTF-8 bytes, not characters.
            GameEventData moved = GameEventData.CreateBuilder()
                .SetEventType(GameEventData.Types.EventType.CARD_MOVED)
                .SetInt1(-7)
                .SetSint1(-300)
                .SetString1("déplacé")
                .SetLocation1(Common.Location.CreateBuilder()
                    .SetLocType(Common.Location.Types.LocationType.CELL)
                    .SetCell(Common.CellCoord.CreateBuilder().SetX(2).SetY(3)))
                .Build();
            GameEventData played = GameEventData.CreateBuilder()
                .SetEventType(GameEventData.Types.EventType.CARD_PLAYED)
                .SetRelatedCardInstance(42)
                .AddTriggeredEvents(moved)
                .Build();
            return GameEventData.CreateBuilder()
                .SetEventType(GameEventData.Types.EventType.TURN_STARTED)
                .SetBool1(true)
                .AddTriggeredEvents(played)
                .AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(GameEventData.Types.EventType.TURN_ENDED))
                .Build();
        }

        [Fact]
        public void GameEventData_RoundTripsWithNestedTriggeredEvents()
        {
            GameEventData original = SampleEvent();
            byte[] bytes = original.ToByteArray();

            GameEventData parsed = GameEventData.ParseFrom(bytes);

            // Message equality compares every field, nested ones included, so any field lost or
            // changed on the way fails here.
            Assert.Equal(original, parsed);
            // The computed size must match the bytes actually written, or the length prefixes of
            // enclosing messages would be wrong.
            Assert.Equal(bytes.Length, parsed.SerializedSize);
            // Repeated fields keep their order, so index 0 is the CARD_PLAYED event added first.
            GameEventData played = parsed.GetTriggeredEvents(0);
            Assert.Equal(GameEventData.Types.EventType.CARD_PLAYED, played.EventType);
            GameEventData moved = played.GetTriggeredEvents(0);
            Assert.Equal(-7, moved.Int1);
            Assert.Equal(-300, moved.Sint1);
            Assert.Equal("déplacé", moved.String1);
            Assert.Equal(3, moved.Location1.Cell.Y);
            Assert.Equal(GameEventData.Types.EventType.TURN_ENDED, parsed.GetTriggeredEvents(1).EventType);
        }

        [Fact]
        public void PackedRepeatedList_IsWrittenPackedAndReadBack()
        {
            var original = PlayerPublicProtocol.CustomisationCollectionEvent.CreateBuilder()
                .AddSeen(3).AddSeen(300).AddSeen(-1)
                .AddNew(5)
                .Build();
            byte[] bytes = original.ToByteArray();

            // Field 1 packed: one tag (1 << 3 | 2), one length, then the three varints (1 + 2 + 10 bytes).
            Assert.Equal(10, bytes[0]);
            Assert.Equal(13, bytes[1]);
            var parsed = PlayerPublicProtocol.CustomisationCollectionEvent.ParseFrom(bytes);
            Assert.Equal(new[] { 3, 300, -1 }, parsed.SeenList);
            Assert.Equal(new[] { 5 }, parsed.NewList);
        }

        [Fact]
        public void ReconnectionEvent_RoundTripsTheWrittenNestedTypes()
        {
            var original = ReconnectionEvent.CreateBuilder()
                .AddActionPoints(ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder().SetCurrent(2).SetMaxAp(5))
                .AddOwnHand(ReconnectionEvent.Types.Card.CreateBuilder().SetId(9).SetTradingCardId(1234))
                .AddPiles(17)
                .SetState(ReconnectionEvent.Types.PhaseState.MY_TURN)
                .BuildPartial(); // the required initialInfo (a full GameStartedEvent) is left out

            // Read back through a builder with BuildPartial, since ParseFrom would refuse a
            // message that lacks its required field.
            var parsed = ReconnectionEvent.CreateBuilder().MergeFrom(original.ToByteString()).BuildPartial();

            Assert.Equal(original, parsed);
            Assert.Equal(5, parsed.GetActionPoints(0).MaxAp);
            Assert.Equal(1234u, parsed.GetOwnHand(0).TradingCardId);
            Assert.Equal(ReconnectionEvent.Types.PhaseState.MY_TURN, parsed.State);
        }

        [Fact]
        public void TruncatedInput_IsRefused()
        {
            byte[] bytes = SampleEvent().ToByteArray();
            // A cut that ends mid-message must throw rather than yield a partial event.
            byte[] cut = new byte[bytes.Length - 3];
            Array.Copy(bytes, cut, cut.Length);

            Assert.Throws<InvalidProtocolBufferException>(() => GameEventData.ParseFrom(cut));
        }

        [Fact]
        public void ZeroTag_IsRefused()
        {
            // A field tag of 0 is never valid on the wire.
            byte[] bytes = { 0x08, 0x02, 0x00, 0x01 };

            Assert.Throws<InvalidProtocolBufferException>(() => GameEventData.ParseFrom(bytes));
        }
    }
}
