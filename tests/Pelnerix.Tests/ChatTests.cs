/*
 * These tests check the chat rules on plain values, with no game running: which occupations can be
 * challenged, the round trip of occupations and statuses through the protocol enums, and the flood
 * checker's rate limit. The class is in the "Engine" collection, so it runs one after another with
 * the end-to-end tests.
 */
using System;
using System.Threading;
using Assets.Code.Chat;
using Assets.Code.Game.UI.FastChat;
using Xunit;
using UserOccupation = com.pelnerix.chat.Protocol.UserOccupation;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class ChatTests
    {
        // Only Krosmaga players who are idle, in the shop or in their collection can be challenged.
        [Theory]
        [InlineData(ChatOccupation.App.OMG, "idle", true)]
        [InlineData(ChatOccupation.App.OMG, "collection", true)]
        [InlineData(ChatOccupation.App.OMG, "shop", true)]
        [InlineData(ChatOccupation.App.OMG, "game", false)]
        [InlineData(ChatOccupation.App.OMG, "matchmaking", false)]
        [InlineData(ChatOccupation.App.DOFUS, "idle", false)]
        [InlineData(ChatOccupation.App.OMG, "somewhere-new", false)]
        public void AcceptChallenge_only_in_krosmaga_while_free(int appId, string occupation, bool challengeable)
        {
            // An unknown occupation string, as in "somewhere-new", counts as not challengeable. So
            // does any app id other than OMG, even while idle.
            Assert.Equal(challengeable, new ChatOccupation(appId, occupation).CanBeChallenged);
        }

        [Fact]
        public void Occupation_received_from_server_keeps_challenge_rule()
        {
            // Converts to the protocol form and back. The result must be equal to the start and
            // must give the same challenge answer.
            var fromServer = ChatOccupation.InShop.ToOccupation().ToChatOccupation();
            Assert.Equal(ChatOccupation.InShop, fromServer);
            Assert.True(fromServer.CanBeChallenged);
            // A game occupation stays unchallengeable after the round trip.
            Assert.False(ChatOccupation.InGame.ToOccupation().ToChatOccupation().CanBeChallenged);
        }

        [Fact]
        public void FloodChecker_refuses_over_limit_until_the_period_has_passed()
        {
            // With these arguments, two registrations are accepted and the third is refused. After
            // the one-second period passes, two more are accepted again.
            var checker = new FloodChecker(2, 1);
            Assert.True(checker.TryRegister());
            Assert.True(checker.TryRegister());
            Assert.False(checker.TryRegister());

            // 1100 ms is just over the one-second period. This leaves some margin for timer
            // resolution.
            Thread.Sleep(1100);
            Assert.True(checker.TryRegister());
            Assert.True(checker.TryRegister());
            Assert.False(checker.TryRegister());
        }

        [Theory]
        [InlineData(ChatStatus.Available, UserOccupation.ONLINE)]
        [InlineData(ChatStatus.Away, UserOccupation.AWAY)]
        [InlineData(ChatStatus.Busy, UserOccupation.DND)]
        public void Status_maps_to_protocol_and_back(ChatStatus status, UserOccupation occupation)
        {
            Assert.Equal(occupation, status.ToOccupation());
            // Each status maps to exactly one occupation and back, so the two conversions undo
            // each other.
            Assert.Equal(status, occupation.ToChatStatus());
        }

        [Fact]
        public void Offline_status_is_never_sent()
        {
            // Offline has no protocol occupation, so converting it throws instead of sending
            // something.
            Assert.Throws<ArgumentOutOfRangeException>(() => ChatStatus.Offline.ToOccupation());
        }
    }
}
