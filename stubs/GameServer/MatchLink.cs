// Plain stand-in for the game's server, written for this project (not the real server): what the
// friendly games, the spectating and the fast chat need of the match stand-in (MatchService),
// wired in GameServer.Start.
using System;

namespace Pelnerix.ServerStandIn
{
    public sealed class MatchLink
    {
        /// <summary>The match a session plays now; null when none.</summary>
        public Func<ClientSession, object> MatchOf { get; set; }
        /// <summary>The other player's session in the session's match; null when the stand-in plays the other side.</summary>
        public Func<ClientSession, ClientSession> OpponentOf { get; set; }
        /// <summary>Starts a friendly match between two sides whose decks are chosen.</summary>
        public Action<FriendlySide, FriendlySide> StartFriendly { get; set; }
        /// <summary>A watcher starts receiving the match of a player; false when it cannot.</summary>
        public Func<ClientSession, ClientSession, bool> AddWatcher { get; set; }
        /// <summary>A watcher stops receiving the match it watched.</summary>
        public Action<ClientSession> RemoveWatcher { get; set; }
        /// <summary>Whether the account plays a running match other than a tutorial fight (which a new session of it takes back).</summary>
        public Func<Account, bool> AccountInMatch { get; set; }

        public bool InMatch(ClientSession session)
        {
            return session != null && MatchOf != null && MatchOf(session) != null;
        }
    }
}
