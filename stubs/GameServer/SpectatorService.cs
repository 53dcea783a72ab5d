// Plain stand-in for the game's server, written for this project (not the real server): watching a
// player's match. The request (or an admin's console games/watch) goes to the watched player
// (WatchGameRequestCmd), who accepts or declines; a request to a player in no match, unknown or not
// connected (the stand-in friend plays no watchable match) is aborted. The watched player kicks one
// or all watchers; a watcher stops when it likes, and the watched player is told.
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class SpectatorService
    {
        public static readonly CommonMessages.ServiceId Service = CommonMessages.CreateServiceId("omg-games");

        private readonly object m_lock = new object();
        private readonly Players m_players;
        private readonly MatchLink m_matches;
        private readonly StandInFriend m_friend;
        /// <summary>Requests waiting for an answer: watcher, watched player's nickname.</summary>
        private readonly List<KeyValuePair<ClientSession, string>> m_requests = new List<KeyValuePair<ClientSession, string>>();
        /// <summary>Watched player's session -> its watchers.</summary>
        private readonly Dictionary<ClientSession, List<ClientSession>> m_watchers = new Dictionary<ClientSession, List<ClientSession>>();

        public SpectatorService(Players players, MatchLink matches, StandInFriend friend)
        {
            m_players = players;
            m_matches = matches;
            m_friend = friend;
        }

        public void Register(SpinServer server)
        {
            server.On<GamesSpectatorPublicProtocol.WatchGameRequestCmd>(OnRequest);
            server.On<GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd>(OnAccept);
            server.On<GamesSpectatorPublicProtocol.WatchGameDeclineRequestCmd>(OnDecline);
            server.On<GamesSpectatorPublicProtocol.StopWatchingCmd>(OnStop);
            server.On<GamesSpectatorPublicProtocol.KickWatcherCmd>(OnKick);
            server.On<GamesSpectatorPublicProtocol.KickAllWatcherCmd>(OnKickAll);
        }

        /// <summary>Forgets the watchers of ended matches and the closed sessions.</summary>
        private void Prune()
        {
            foreach (ClientSession player in m_watchers.Keys.Where(p => !m_matches.InMatch(p)).ToList())
                m_watchers.Remove(player);
            foreach (List<ClientSession> watchers in m_watchers.Values)
                watchers.RemoveAll(w => w.Closed);
            m_requests.RemoveAll(r => r.Key.Closed);
        }

        private void OnRequest(ClientSession session, GamesSpectatorPublicProtocol.WatchGameRequestCmd msg, CommonMessages.ServiceId serviceId)
        {
            Request(session, msg.Nickname);
        }

        /// <summary>
        /// The console's games/watch (admin accounts): the admin asks to watch any player's match, as
        /// a watch request does; aborted when the player is in no match. Returns the command's output.
        /// </summary>
        public string Watch(ClientSession session, string name)
        {
            return Request(session, name) ? "waiting for " + name + "'s answer" : name + " plays no match";
        }

        /// <summary>Sends the request to the watched player; false (the watcher's request aborted) when it is in no match.</summary>
        private bool Request(ClientSession session, string name)
        {
            ClientSession watched = m_friend.Is(name) ? null : m_players.GameSession(name);
            lock (m_lock)
            {
                Prune();
                if (watched == null || watched.Account == session.Account || !m_matches.InMatch(watched))
                {
                    SpinServer.Log("watch: " + session.Account.Nickname + " cannot watch " + name + " (in no match, or not connected)");
                    session.Send(GamesSpectatorPublicProtocol.WatchGameAbortEvent.DefaultInstance, Service);
                    return false;
                }
                if (m_requests.Any(r => r.Key == session && r.Value == watched.Account.Nickname)) return true;
                m_requests.Add(new KeyValuePair<ClientSession, string>(session, watched.Account.Nickname));
                watched.Send(GamesSpectatorPublicProtocol.WatchGameRequestCmd.CreateBuilder().SetNickname(session.Account.Nickname).Build(), Service);
                return true;
            }
        }

        private void OnAccept(ClientSession session, GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                Prune();
                ClientSession watcher = TakeRequest(session, msg.Nickname);
                if (watcher == null) return;
                if (watcher.Closed) return;
                if (!m_matches.InMatch(session) || m_matches.AddWatcher == null || !m_matches.AddWatcher(session, watcher))
                {
                    watcher.Send(GamesSpectatorPublicProtocol.WatchGameAbortEvent.DefaultInstance, Service);
                    return;
                }
                List<ClientSession> watchers;
                if (!m_watchers.TryGetValue(session, out watchers)) m_watchers[session] = watchers = new List<ClientSession>();
                watchers.Add(watcher);
            }
        }

        private void OnDecline(ClientSession session, GamesSpectatorPublicProtocol.WatchGameDeclineRequestCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                Prune();
                ClientSession watcher = TakeRequest(session, msg.Nickname);
                if (watcher != null)
                    watcher.Send(GamesSpectatorPublicProtocol.WatchGameAbortEvent.DefaultInstance, Service);
            }
        }

        /// <summary>The watcher leaves the match it watches, or drops its request.</summary>
        private void OnStop(ClientSession session, GamesSpectatorPublicProtocol.StopWatchingCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                Prune();
                m_requests.RemoveAll(r => r.Key == session);
                foreach (var watched in m_watchers.Where(w => w.Value.Remove(session)).Select(w => w.Key).ToList())
                {
                    if (m_matches.RemoveWatcher != null) m_matches.RemoveWatcher(session);
                    watched.Send(GamesSpectatorPublicProtocol.WatchStopedByEvent.CreateBuilder().SetNickname(session.Account.Nickname).Build(), Service);
                }
            }
        }

        private void OnKick(ClientSession session, GamesSpectatorPublicProtocol.KickWatcherCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                Prune();
                List<ClientSession> watchers;
                if (!m_watchers.TryGetValue(session, out watchers)) return;
                foreach (ClientSession watcher in watchers.Where(w => Same(w.Account.Nickname, msg.Nickname)).ToList())
                    Kick(watchers, watcher);
            }
        }

        private void OnKickAll(ClientSession session, GamesSpectatorPublicProtocol.KickAllWatcherCmd msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                Prune();
                List<ClientSession> watchers;
                if (!m_watchers.TryGetValue(session, out watchers)) return;
                foreach (ClientSession watcher in watchers.ToList())
                    Kick(watchers, watcher);
            }
        }

        private void Kick(List<ClientSession> watchers, ClientSession watcher)
        {
            watchers.Remove(watcher);
            if (m_matches.RemoveWatcher != null) m_matches.RemoveWatcher(watcher);
            watcher.Send(GamesSpectatorPublicProtocol.KickedFromWatchEvent.DefaultInstance, Service);
        }

        /// <summary>Removes and gives the request of this watcher to this player; null when none.</summary>
        private ClientSession TakeRequest(ClientSession watched, string watcherName)
        {
            var request = m_requests.FirstOrDefault(r => Same(r.Value, watched.Account.Nickname) && Same(r.Key.Account.Nickname, watcherName));
            if (request.Key == null) return null;
            m_requests.Remove(request);
            return request.Key;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
