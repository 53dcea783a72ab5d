// Plain stand-in for the game's server, written for this project (not the real server): friendly
// games. A challenge goes to the named player's game session (FriendlyGameRequestEvent), who accepts
// or declines; the stand-in friend answers at once by its status. Once accepted both sides choose a
// deck (GetFriendlyDeckEvent, FriendlyDeckUsedCmd) and the match starts through the match stand-in.
// A challenge that cannot go on ends with FriendlyGameCreationAbortedEvent and its reason. The
// account's AllowChallenge option (OptionEvent) switches challenges on or off.
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;
using Reason = Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason;

namespace Pelnerix.ServerStandIn
{
    /// <summary>One side of a friendly match: a player's session, or none for the stand-in friend.</summary>
    public sealed class FriendlySide
    {
        /// <summary>Null for the stand-in friend, whom the match stand-in plays.</summary>
        public ClientSession Session { get; internal set; }
        public string Nickname { get; internal set; }
        /// <summary>The deck chosen (one of the account's decks or a preset deck); null for the stand-in friend.</summary>
        public CommonMessages.Uuid DeckId { get; internal set; }
        public IList<GamesCreationPublicProtocol.SelectedCustomisationSlot> Custom { get; internal set; }
    }

    public sealed class FriendlyService
    {
        public static readonly CommonMessages.ServiceId Service = CommonMessages.CreateServiceId("omg-friendly-games");
        private static readonly CommonMessages.ServiceId PlayerService = CommonMessages.CreateServiceId("omg-players");

        private readonly object m_lock = new object();
        private readonly List<Challenge> m_challenges = new List<Challenge>();
        private readonly StandInFriend m_friend;
        private readonly Players m_players;
        private readonly MatchLink m_matches;
        private ChatServer m_chat;

        public FriendlyService(StandInFriend friend, Players players, MatchLink matches)
        {
            m_friend = friend;
            m_players = players;
            m_matches = matches;
            friend.Friendly = this;
        }

        public void Register(SpinServer server, ChatServer chat)
        {
            m_chat = chat;
            server.On<GamesCreationPublicProtocol.CreateFriendlyGameCmd>(OnCreate);
            server.On<GamesCreationPublicProtocol.FriendlyAcceptRequestCmd>(OnAccept);
            server.On<GamesCreationPublicProtocol.FriendlyDeclineRequestCmd>(OnDecline);
            server.On<GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd>(OnCancel);
            server.On<GamesCreationPublicProtocol.FriendlyDeckUsedCmd>(OnDeckUsed);
        }

        /// <summary>Switches the challenges of an account on or off and tells its game session.</summary>
        public void SetAllowChallenge(Account account, bool allow)
        {
            lock (account) account.AllowChallenge = allow;
            ClientSession session = m_players.GameSession(account.Nickname);
            if (session != null)
                session.Send(PlayerPublicProtocol.OptionEvent.CreateBuilder().SetAllowChallengeUI(allow).Build(), PlayerService);
        }

        private void OnCreate(ClientSession session, GamesCreationPublicProtocol.CreateFriendlyGameCmd msg, CommonMessages.ServiceId serviceId)
        {
            string me = session.Account.Nickname;
            string name = msg.FriendName ?? string.Empty;
            lock (m_lock)
            {
                Prune();
                if (!session.Account.AllowChallenge)
                {
                    Abort(session, name, Reason.MANUAL_ABORTION);
                    return;
                }
                if (Find(me, name) != null || Busy(me))
                {
                    Abort(session, name, Reason.FRIEND_NOT_FREE);
                    return;
                }
                if (m_friend.Is(name))
                {
                    CreateWithFriend(session);
                    return;
                }
                ClientSession target = m_players.GameSession(name);
                if (target == null || target.Account == session.Account)
                {
                    Abort(session, name, Reason.FRIEND_NOT_FOUND);
                    return;
                }
                if (!target.Account.AllowChallenge || Busy(target.Account.Nickname) || m_matches.InMatch(target))
                {
                    Abort(session, target.Account.Nickname, Reason.FRIEND_NOT_FREE);
                    return;
                }
                m_challenges.Add(new Challenge { From = Side(session), To = Side(target) });
                target.Send(GamesCreationPublicProtocol.FriendlyGameRequestEvent.CreateBuilder().SetFriendNickname(me).Build(), Service);
            }
        }

        /// <summary>
        /// The friend is asked: it is not free outside the menus, it declines while "do not
        /// disturb", else it accepts and the deck choice opens.
        /// </summary>
        private void CreateWithFriend(ClientSession session)
        {
            if (!m_friend.Free)
            {
                Abort(session, m_friend.Name, Reason.FRIEND_NOT_FREE);
                return;
            }
            if (!m_friend.AcceptsChallenge)
            {
                Abort(session, m_friend.Name, Reason.PLAYER_CANCELED);
                FriendSays(session.Account.Nickname, "Not now, I am busy.");
                return;
            }
            m_challenges.Add(new Challenge { From = Side(session), To = FriendSide(), Accepted = true });
            session.Send(GamesCreationPublicProtocol.GetFriendlyDeckEvent.CreateBuilder().SetFriendNickname(m_friend.Name).Build(), Service);
        }

        /// <summary>
        /// The stand-in friend challenges a player ("challenge me" in the chat). Null when sent,
        /// else why not.
        /// </summary>
        internal string ChallengeFromFriend(string player)
        {
            lock (m_lock)
            {
                Prune();
                ClientSession target = m_players.GameSession(player);
                if (target == null) return "you are not on the game server";
                if (!target.Account.AllowChallenge) return "your challenges are switched off";
                if (!m_friend.AcceptsChallenge || !m_friend.Free) return "I am busy";
                if (Busy(target.Account.Nickname) || m_matches.InMatch(target)) return "you are busy";
                m_challenges.Add(new Challenge { From = FriendSide(), To = Side(target) });
                target.Send(GamesCreationPublicProtocol.FriendlyGameRequestEvent.CreateBuilder().SetFriendNickname(m_friend.Name).Build(), Service);
                return null;
            }
        }

        private void OnAccept(ClientSession session, GamesCreationPublicProtocol.FriendlyAcceptRequestCmd msg, CommonMessages.ServiceId serviceId)
        {
            string me = session.Account.Nickname;
            lock (m_lock)
            {
                Prune();
                Challenge challenge = m_challenges.FirstOrDefault(c => !c.Accepted && Same(c.To.Nickname, me) && Same(c.From.Nickname, msg.FriendNickname));
                // None: it was cancelled or its sender left, which the player was told.
                if (challenge == null) return;
                challenge.Accepted = true;
                challenge.To.Session = session;
                session.Send(GamesCreationPublicProtocol.GetFriendlyDeckEvent.CreateBuilder().SetFriendNickname(challenge.From.Nickname).Build(), Service);
                if (challenge.From.Session != null)
                    challenge.From.Session.Send(GamesCreationPublicProtocol.GetFriendlyDeckEvent.CreateBuilder().SetFriendNickname(me).Build(), Service);
            }
        }

        private void OnDecline(ClientSession session, GamesCreationPublicProtocol.FriendlyDeclineRequestCmd msg, CommonMessages.ServiceId serviceId)
        {
            string me = session.Account.Nickname;
            lock (m_lock)
            {
                Prune();
                Challenge challenge = m_challenges.FirstOrDefault(c => !c.Accepted && Same(c.To.Nickname, me) && Same(c.From.Nickname, msg.FriendNickname));
                if (challenge == null) return;
                m_challenges.Remove(challenge);
                if (challenge.From.Session != null)
                    Abort(challenge.From.Session, me, Reason.PLAYER_CANCELED);
                else
                    FriendSays(me, "Too bad, another time then.");
            }
        }

        /// <summary>Either side may cancel, before or after the answer; both sides are told.</summary>
        private void OnCancel(ClientSession session, GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd msg, CommonMessages.ServiceId serviceId)
        {
            string me = session.Account.Nickname;
            lock (m_lock)
            {
                Prune();
                Challenge challenge = Find(me, msg.FriendName);
                if (challenge == null) return;
                m_challenges.Remove(challenge);
                FriendlySide other = Same(challenge.From.Nickname, me) ? challenge.To : challenge.From;
                Abort(session, other.Nickname, Reason.MANUAL_ABORTION);
                if (other.Session != null)
                    Abort(other.Session, me, Reason.PLAYER_CANCELED);
            }
        }

        /// <summary>
        /// A side's deck (the match stand-in finds it among the account's and the preset decks);
        /// the match starts once both sides have one (the stand-in friend needs none).
        /// </summary>
        private void OnDeckUsed(ClientSession session, GamesCreationPublicProtocol.FriendlyDeckUsedCmd msg, CommonMessages.ServiceId serviceId)
        {
            string me = session.Account.Nickname;
            FriendlySide first, second;
            lock (m_lock)
            {
                Prune();
                Challenge challenge = Find(me, msg.FriendNickname);
                if (challenge == null || !challenge.Accepted) return;
                FriendlySide mine = Same(challenge.From.Nickname, me) ? challenge.From : challenge.To;
                FriendlySide other = mine == challenge.From ? challenge.To : challenge.From;
                if (!msg.HasDeckId)
                {
                    m_challenges.Remove(challenge);
                    Abort(session, other.Nickname, Reason.MANUAL_ABORTION);
                    if (other.Session != null) Abort(other.Session, me, Reason.PLAYER_CANCELED);
                    return;
                }
                mine.Session = session;
                mine.DeckId = msg.DeckId;
                mine.Custom = msg.CustomList.ToList();
                if (other.Session != null && other.DeckId == null) return;
                m_challenges.Remove(challenge);
                first = challenge.From;
                second = challenge.To;
            }
            SpinServer.Log("friendly match: " + first.Nickname + " against " + second.Nickname);
            if (m_matches.StartFriendly != null) m_matches.StartFriendly(first, second);
            else SpinServer.Log("friendly match: no match stand-in to start it");
        }

        /// <summary>Ends the challenges of a player whose game session has closed; the other side is told.</summary>
        private void Prune()
        {
            foreach (Challenge challenge in m_challenges.Where(c => Gone(c.From) || Gone(c.To)).ToList())
            {
                m_challenges.Remove(challenge);
                FriendlySide gone = Gone(challenge.From) ? challenge.From : challenge.To;
                FriendlySide other = gone == challenge.From ? challenge.To : challenge.From;
                if (other.Session != null && !other.Session.Closed) Abort(other.Session, gone.Nickname, Reason.FRIEND_NOT_FOUND);
            }
        }

        private void Abort(ClientSession session, string friendName, Reason reason)
        {
            session.Send(GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.CreateBuilder()
                .SetFriendName(friendName ?? string.Empty).SetReason(reason).Build(), Service);
        }

        private void FriendSays(string player, string text)
        {
            if (m_chat != null) m_chat.TellFromFriend(player, text);
        }

        /// <summary>The challenge between these two, whoever sent it.</summary>
        private Challenge Find(string a, string b)
        {
            return m_challenges.FirstOrDefault(c => Same(c.From.Nickname, a) && Same(c.To.Nickname, b) || Same(c.From.Nickname, b) && Same(c.To.Nickname, a));
        }

        /// <summary>Whether a player already has a challenge under way.</summary>
        private bool Busy(string nickname)
        {
            return m_challenges.Any(c => Same(c.From.Nickname, nickname) || Same(c.To.Nickname, nickname));
        }

        /// <summary>A player's side whose game session has closed.</summary>
        private static bool Gone(FriendlySide side)
        {
            return side.Session != null && side.Session.Closed;
        }

        private static FriendlySide Side(ClientSession session)
        {
            return new FriendlySide { Session = session, Nickname = session.Account.Nickname };
        }

        private FriendlySide FriendSide()
        {
            return new FriendlySide { Nickname = m_friend.Name };
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private sealed class Challenge
        {
            public FriendlySide From;
            public FriendlySide To;
            public bool Accepted;
        }
    }
}
