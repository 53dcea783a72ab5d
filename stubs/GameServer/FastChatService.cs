// Plain stand-in for the game's server, written for this project (not the real server): the fast
// chat of a match. A player's entry goes to the other side as FastChatEvent (the sender shows its
// own entry itself). When the stand-in plays the other side, it answers an entry with the same
// entry the first time that entry comes in the match, and keeps silent on repeats.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class FastChatService
    {
        /// <summary>The entries of FastChatEntry: texts 1 to 6, emotes 7 to 10.</summary>
        private const int FirstEntry = 1, LastEntry = 10;

        private readonly MatchLink m_matches;
        /// <summary>Per match and player: the entries the stand-in already answered.</summary>
        private readonly ConditionalWeakTable<object, Dictionary<ClientSession, HashSet<int>>> m_answered = new ConditionalWeakTable<object, Dictionary<ClientSession, HashSet<int>>>();

        public FastChatService(MatchLink matches)
        {
            m_matches = matches;
        }

        public void Register(SpinServer server)
        {
            server.On<GamesPlayingPublicProtocol.FastChatCmd>(OnFastChat);
        }

        private void OnFastChat(ClientSession session, GamesPlayingPublicProtocol.FastChatCmd msg, CommonMessages.ServiceId serviceId)
        {
            object match = m_matches.MatchOf == null ? null : m_matches.MatchOf(session);
            if (match == null || !msg.HasEntry || msg.Entry < FirstEntry || msg.Entry > LastEntry)
            {
                SpinServer.Log("fast chat: entry " + msg.Entry + " from " + session.Account.Nickname + " ignored (no match or unknown entry)");
                return;
            }
            var chat = GamesPlayingPublicProtocol.FastChatEvent.CreateBuilder().SetEntry(msg.Entry).Build();
            ClientSession opponent = m_matches.OpponentOf == null ? null : m_matches.OpponentOf(session);
            if (opponent != null)
            {
                opponent.Send(chat, serviceId);
                return;
            }
            bool first;
            lock (m_answered)
            {
                Dictionary<ClientSession, HashSet<int>> players = m_answered.GetOrCreateValue(match);
                HashSet<int> answered;
                if (!players.TryGetValue(session, out answered)) players[session] = answered = new HashSet<int>();
                first = answered.Add(msg.Entry);
            }
            if (first) session.Send(chat, serviceId);
        }
    }
}
