// Plain stand-in for the game's chat server, written for this project (not the real server): its
// own Spin listener on 127.0.0.1 with the game server's framing and login; per account the friends
// (groups, aliases), the invitations between accounts, the presence of each connected user (status
// and occupation in each game) and the private messages; and the stand-in friend every account has
// (StandInFriend), who answers what it is told.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.pelnerix.chat;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public partial class Account
    {
        /// <summary>Chat friends: nickname -> group and alias. Null until the first chat session, which adds the stand-in friend.</summary>
        public Dictionary<string, ChatFriend> ChatFriends { get; set; }
        public List<string> ChatGroups { get; set; } = new List<string>();
    }

    public class ChatFriend
    {
        public string Group { get; set; } = string.Empty;
        public string Alias { get; set; }
    }

    public sealed class ChatServer : IDisposable
    {
        public const string ServiceName = "chat";
        private static readonly CommonMessages.ServiceId Service = CommonMessages.CreateServiceId(ServiceName);

        private readonly object m_lock = new object();
        private readonly AccountStore m_accounts;
        private readonly Dictionary<string, ChatPresence> m_online = new Dictionary<string, ChatPresence>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Invitations waiting for an answer: from, to.</summary>
        private readonly List<KeyValuePair<string, string>> m_invites = new List<KeyValuePair<string, string>>();
        private Timer m_sweep;

        public ChatServer(AccountStore accounts, StandInFriend friend)
        {
            m_accounts = accounts;
            Friend = friend;
            Friend.Changed += OnFriendChanged;
        }

        public StandInFriend Friend { get; private set; }
        public SpinServer Spin { get; private set; }
        public int Port { get { return Spin.Port; } }

        /// <summary>Listens on its own port (0: a free one), with the login of the game server.</summary>
        public void Start(LoginService login, int port = 0)
        {
            Spin = new SpinServer(port);
            login.Register(Spin);
            Spin.On<Protocol.Connect>(OnConnect);
            Spin.On<Protocol.Disconnect>(OnDisconnect);
            Spin.On<Protocol.SetUserOccupation>(OnSetUserOccupation);
            Spin.On<Protocol.SetEndpointOccupation>(OnSetEndpointOccupation);
            Spin.On<Protocol.TellUser>(OnTellUser);
            Spin.On<Protocol.QueryRoster>(OnQueryRoster);
            Spin.On<Protocol.SendInvite>(OnSendInvite);
            Spin.On<Protocol.AcceptInvite>(OnAcceptInvite);
            Spin.On<Protocol.RejectInvite>(OnRejectInvite);
            Spin.On<Protocol.CancelInvite>(OnCancelInvite);
            Spin.On<Protocol.RemoveFriend>(OnRemoveFriend);
            Spin.On<Protocol.SetFriendGroup>(OnSetFriendGroup);
            Spin.On<Protocol.AddGroup>(OnAddGroup);
            Spin.On<Protocol.DeleteGroup>(OnDeleteGroup);
            Spin.On<Protocol.SetFriendAlias>(OnSetFriendAlias);
            Spin.Start();
            // A connection that closes without Disconnect goes offline too.
            m_sweep = new Timer(_ => Sweep(), null, 500, 500);
        }

        /// <summary>The status a connected user set; null when not connected.</summary>
        public Protocol.UserOccupation? StatusOf(string nickname)
        {
            lock (m_lock)
            {
                ChatPresence presence;
                return m_online.TryGetValue(nickname, out presence) ? presence.Status : (Protocol.UserOccupation?)null;
            }
        }

        /// <summary>The occupation a connected user set for a game; null when none.</summary>
        public string OccupationOf(string nickname, int appId)
        {
            lock (m_lock)
            {
                ChatPresence presence;
                string occupation;
                return m_online.TryGetValue(nickname, out presence) && presence.Occupations.TryGetValue(appId, out occupation) ? occupation : null;
            }
        }

        public bool IsOnline(string nickname)
        {
            lock (m_lock) return Friend.Is(nickname) || m_online.ContainsKey(nickname);
        }

        /// <summary>Sends a private message from the stand-in friend to a connected user.</summary>
        public void TellFromFriend(string nickname, string message)
        {
            lock (m_lock)
            {
                ChatPresence presence;
                if (m_online.TryGetValue(nickname, out presence))
                    presence.Session.Send(Protocol.UserMessage.CreateBuilder().SetFromUser(Friend.Name).SetMessage(message).Build(), Service);
            }
        }

        #region connection and presence

        private void OnConnect(ClientSession session, Protocol.Connect msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                ChatPresence old;
                if (m_online.TryGetValue(account.Nickname, out old) && old.Session != session)
                    old.Session.Close();
                Book(account);
                var presence = new ChatPresence { Session = session, Account = account };
                m_online[account.Nickname] = presence;
                session.Send(Protocol.Connected.DefaultInstance, Service);
                foreach (string friend in account.ChatFriends.Keys)
                    SendPresenceOf(friend, session);
                BroadcastPresence(presence);
            }
            SpinServer.Log("chat: " + account.Nickname + " connected");
        }

        private void OnDisconnect(ClientSession session, Protocol.Disconnect msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                ChatPresence presence;
                if (!m_online.TryGetValue(session.Account.Nickname, out presence) || presence.Session != session) return;
                session.Send(Protocol.Disconnected.DefaultInstance, Service);
                GoOffline(presence);
            }
        }

        private void Sweep()
        {
            lock (m_lock)
            {
                foreach (ChatPresence presence in m_online.Values.Where(p => p.Session.Closed).ToList())
                    GoOffline(presence);
            }
        }

        private void GoOffline(ChatPresence presence)
        {
            m_online.Remove(presence.Account.Nickname);
            var offline = Protocol.UserOffline.CreateBuilder().SetUser(presence.Account.Nickname).Build();
            foreach (ChatPresence other in FriendsOnline(presence.Account.Nickname))
                other.Session.Send(offline, Service);
            SpinServer.Log("chat: " + presence.Account.Nickname + " offline");
        }

        private void OnSetUserOccupation(ClientSession session, Protocol.SetUserOccupation msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                ChatPresence presence = Presence(session);
                if (presence == null) return;
                presence.Status = msg.Occupation;
                BroadcastPresence(presence);
            }
            SpinServer.Log("chat: status of " + session.Account.Nickname + ": " + msg.Occupation);
        }

        private void OnSetEndpointOccupation(ClientSession session, Protocol.SetEndpointOccupation msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                ChatPresence presence = Presence(session);
                if (presence == null || !msg.HasOccupation) return;
                presence.Occupations[msg.Occupation.AppId] = msg.Occupation.Occupation;
                var occupations = Occupations(presence.Account.Nickname, presence.Occupations);
                foreach (ChatPresence other in FriendsOnline(presence.Account.Nickname))
                    other.Session.Send(occupations, Service);
            }
        }

        /// <summary>The status and occupations of a user, to a session, when that user is online.</summary>
        private void SendPresenceOf(string nickname, ClientSession to)
        {
            if (Friend.Is(nickname))
            {
                to.Send(Protocol.UserPresence.CreateBuilder().SetUser(Friend.Name).SetOccupation(Friend.Status).Build(), Service);
                to.Send(Occupations(Friend.Name, new Dictionary<int, string> { { StandInFriend.AppId, Friend.Occupation } }), Service);
                return;
            }
            ChatPresence presence;
            if (!m_online.TryGetValue(nickname, out presence)) return;
            to.Send(Protocol.UserPresence.CreateBuilder().SetUser(presence.Account.Nickname).SetOccupation(presence.Status).Build(), Service);
            if (presence.Occupations.Count > 0)
                to.Send(Occupations(presence.Account.Nickname, presence.Occupations), Service);
        }

        private void BroadcastPresence(ChatPresence presence)
        {
            var message = Protocol.UserPresence.CreateBuilder().SetUser(presence.Account.Nickname).SetOccupation(presence.Status).Build();
            foreach (ChatPresence other in FriendsOnline(presence.Account.Nickname))
                other.Session.Send(message, Service);
        }

        private void OnFriendChanged()
        {
            lock (m_lock)
            {
                foreach (ChatPresence presence in m_online.Values.Where(p => p.Account.ChatFriends.ContainsKey(Friend.Name)))
                    SendPresenceOf(Friend.Name, presence.Session);
            }
        }

        private static Protocol.EndpointOccupations Occupations(string nickname, Dictionary<int, string> occupations)
        {
            return Protocol.EndpointOccupations.CreateBuilder()
                .SetUser(nickname)
                .AddRangeOccupations(occupations.OrderBy(o => o.Key).Select(o => Protocol.EndpointOccupation.CreateBuilder().SetAppId(o.Key).SetOccupation(o.Value).Build()))
                .Build();
        }

        /// <summary>The connected users who count this one among their friends.</summary>
        private List<ChatPresence> FriendsOnline(string nickname)
        {
            return m_online.Values.Where(p => p.Account.ChatFriends.ContainsKey(nickname)).ToList();
        }

        private ChatPresence Presence(ClientSession session)
        {
            ChatPresence presence;
            return m_online.TryGetValue(session.Account.Nickname, out presence) && presence.Session == session ? presence : null;
        }

        #endregion

        #region messages

        private void OnTellUser(ClientSession session, Protocol.TellUser msg, CommonMessages.ServiceId serviceId)
        {
            string me = session.Account.Nickname;
            if (string.IsNullOrEmpty(msg.Message)) return;
            if (Friend.Is(msg.TargetUser))
            {
                // Answered outside the lock: the answer may change the friend's state or challenge
                // the player on the game server.
                bool connected;
                lock (m_lock) connected = Presence(session) != null;
                if (connected) Friend.Answer(me, msg.Message, this);
                return;
            }
            lock (m_lock)
            {
                ChatPresence target;
                if (Presence(session) == null) return;
                if (!m_online.TryGetValue(msg.TargetUser ?? string.Empty, out target))
                {
                    SpinServer.Log("chat: message from " + me + " to " + msg.TargetUser + ", who is not connected");
                    return;
                }
                target.Session.Send(Protocol.UserMessage.CreateBuilder().SetFromUser(me).SetMessage(msg.Message).Build(), Service);
            }
        }

        #endregion

        #region friends, groups and invitations

        /// <summary>The account's friends, with the stand-in friend at the first use.</summary>
        private Dictionary<string, ChatFriend> Book(Account account)
        {
            if (account.ChatFriends == null)
                account.ChatFriends = new Dictionary<string, ChatFriend>(StringComparer.OrdinalIgnoreCase) { { Friend.Name, new ChatFriend() } };
            return account.ChatFriends;
        }

        private void OnQueryRoster(ClientSession session, Protocol.QueryRoster msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                var roster = Protocol.Roster.CreateBuilder().AddRangeGroups(account.ChatGroups);
                foreach (var friend in Book(account).OrderBy(f => f.Key, StringComparer.OrdinalIgnoreCase))
                {
                    var entry = Protocol.Friend.CreateBuilder().SetUser(friend.Key).SetGroup(friend.Value.Group ?? string.Empty);
                    if (!string.IsNullOrEmpty(friend.Value.Alias)) entry.SetAlias(friend.Value.Alias);
                    roster.AddFriends(entry.Build());
                }
                foreach (var invite in m_invites.Where(i => Same(i.Key, account.Nickname) || Same(i.Value, account.Nickname)))
                    roster.AddInvites(Protocol.InviteSent.CreateBuilder().SetFromUser(invite.Key).SetToUser(invite.Value).Build());
                session.Send(roster.Build(), Service);
            }
        }

        /// <summary>
        /// An invitation to the stand-in friend is accepted at once; to another account it waits
        /// for its answer; to an unknown name it is rejected; to oneself or a friend it is not sent.
        /// </summary>
        private void OnSendInvite(ClientSession session, Protocol.SendInvite msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            string me = account.Nickname;
            lock (m_lock)
            {
                if (Presence(session) == null) return;
                string to = Friend.Is(msg.ToUser) ? Friend.Name : Nickname(msg.ToUser);
                if (to == null)
                    session.Send(Protocol.InviteRejected.CreateBuilder().SetFromUser(me).SetToUser(msg.ToUser ?? string.Empty).Build(), Service);
                if (to == null || Same(to, me) || Book(account).ContainsKey(to))
                {
                    SpinServer.Log("chat: invitation from " + me + " to " + msg.ToUser + " not sent (unknown, oneself or already a friend)");
                    return;
                }
                var sent = Protocol.InviteSent.CreateBuilder().SetFromUser(me).SetToUser(to).Build();
                session.Send(sent, Service);
                if (Friend.Is(to))
                {
                    Book(account)[to] = new ChatFriend();
                    session.Send(Protocol.InviteAccepted.CreateBuilder().SetFromUser(me).SetToUser(to).Build(), Service);
                    SendPresenceOf(to, session);
                    return;
                }
                if (!m_invites.Any(i => Same(i.Key, me) && Same(i.Value, to)))
                    m_invites.Add(new KeyValuePair<string, string>(me, to));
                SendTo(to, sent);
            }
        }

        private void OnAcceptInvite(ClientSession session, Protocol.AcceptInvite msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                KeyValuePair<string, string> invite;
                if (!TakeInvite(msg.FromUser, account.Nickname, out invite)) return;
                Account from = m_accounts.All().FirstOrDefault(a => Same(a.Nickname, invite.Key));
                if (from == null) return;
                Book(account)[from.Nickname] = new ChatFriend();
                Book(from)[account.Nickname] = new ChatFriend();
                var accepted = Protocol.InviteAccepted.CreateBuilder().SetFromUser(from.Nickname).SetToUser(account.Nickname).Build();
                session.Send(accepted, Service);
                SendTo(from.Nickname, accepted);
                SendPresenceOf(from.Nickname, session);
                ChatPresence other;
                if (m_online.TryGetValue(from.Nickname, out other))
                    SendPresenceOf(account.Nickname, other.Session);
            }
        }

        private void OnRejectInvite(ClientSession session, Protocol.RejectInvite msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                KeyValuePair<string, string> invite;
                if (!TakeInvite(msg.FromUser, session.Account.Nickname, out invite)) return;
                var rejected = Protocol.InviteRejected.CreateBuilder().SetFromUser(invite.Key).SetToUser(invite.Value).Build();
                session.Send(rejected, Service);
                SendTo(invite.Key, rejected);
            }
        }

        private void OnCancelInvite(ClientSession session, Protocol.CancelInvite msg, CommonMessages.ServiceId serviceId)
        {
            lock (m_lock)
            {
                KeyValuePair<string, string> invite;
                if (!TakeInvite(session.Account.Nickname, msg.ToUser, out invite)) return;
                var cancelled = Protocol.InviteCancelled.CreateBuilder().SetFromUser(invite.Key).SetToUser(invite.Value).Build();
                session.Send(cancelled, Service);
                SendTo(invite.Value, cancelled);
            }
        }

        private bool TakeInvite(string from, string to, out KeyValuePair<string, string> invite)
        {
            invite = m_invites.FirstOrDefault(i => Same(i.Key, from) && Same(i.Value, to));
            if (invite.Key == null)
            {
                SpinServer.Log("chat: no invitation from " + from + " to " + to);
                return false;
            }
            m_invites.Remove(invite);
            return true;
        }

        /// <summary>Friendship goes both ways: removing a friend removes oneself from the friend's list too.</summary>
        private void OnRemoveFriend(ClientSession session, Protocol.RemoveFriend msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                string name = Book(account).Keys.FirstOrDefault(k => Same(k, msg.Friend));
                if (name == null) return;
                account.ChatFriends.Remove(name);
                session.Send(Protocol.FriendRemoved.CreateBuilder().SetFriend(name).Build(), Service);
                Account other = m_accounts.All().FirstOrDefault(a => Same(a.Nickname, name));
                if (other != null && other.ChatFriends != null && other.ChatFriends.Remove(account.Nickname))
                    SendTo(other.Nickname, Protocol.FriendRemoved.CreateBuilder().SetFriend(account.Nickname).Build());
            }
        }

        /// <summary>A friend put in a group the list lacks adds that group.</summary>
        private void OnSetFriendGroup(ClientSession session, Protocol.SetFriendGroup msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                string name = Book(account).Keys.FirstOrDefault(k => Same(k, msg.Friend));
                if (name == null) return;
                string group = msg.Group ?? string.Empty;
                if (group.Length > 0 && !account.ChatGroups.Contains(group))
                {
                    account.ChatGroups.Add(group);
                    session.Send(Protocol.GroupAdded.CreateBuilder().SetGroup(group).Build(), Service);
                }
                account.ChatFriends[name].Group = group;
                session.Send(Protocol.FriendGroupSet.CreateBuilder().SetFriend(name).SetGroup(group).Build(), Service);
            }
        }

        private void OnAddGroup(ClientSession session, Protocol.AddGroup msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                if (string.IsNullOrEmpty(msg.Group) || account.ChatGroups.Contains(msg.Group)) return;
                account.ChatGroups.Add(msg.Group);
                session.Send(Protocol.GroupAdded.CreateBuilder().SetGroup(msg.Group).Build(), Service);
            }
        }

        /// <summary>The friends of a deleted group go back to no group.</summary>
        private void OnDeleteGroup(ClientSession session, Protocol.DeleteGroup msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                if (!account.ChatGroups.Remove(msg.Group)) return;
                foreach (var friend in Book(account).Where(f => f.Value.Group == msg.Group))
                {
                    friend.Value.Group = string.Empty;
                    session.Send(Protocol.FriendGroupSet.CreateBuilder().SetFriend(friend.Key).SetGroup(string.Empty).Build(), Service);
                }
                session.Send(Protocol.GroupDeleted.CreateBuilder().SetGroup(msg.Group).Build(), Service);
            }
        }

        private void OnSetFriendAlias(ClientSession session, Protocol.SetFriendAlias msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (m_lock)
            {
                string name = Book(account).Keys.FirstOrDefault(k => Same(k, msg.Friend));
                if (name == null) return;
                account.ChatFriends[name].Alias = msg.Alias;
                session.Send(Protocol.FriendAliasSet.CreateBuilder().SetFriend(name).SetAlias(msg.Alias ?? string.Empty).Build(), Service);
            }
        }

        #endregion

        /// <summary>The nickname of the account that holds this one (any case); null when none.</summary>
        private string Nickname(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Account account = m_accounts.All().FirstOrDefault(a => Same(a.Nickname, name));
            return account == null ? null : account.Nickname;
        }

        private void SendTo(string nickname, Google.ProtocolBuffers.IMessageLite message)
        {
            ChatPresence presence;
            if (m_online.TryGetValue(nickname, out presence))
                presence.Session.Send(message, Service);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
            if (m_sweep != null) m_sweep.Dispose();
            if (Spin != null) Spin.Dispose();
        }

        private sealed class ChatPresence
        {
            public ClientSession Session;
            public Account Account;
            public Protocol.UserOccupation Status = Protocol.UserOccupation.ONLINE;
            /// <summary>Game app id -> occupation in that game.</summary>
            public readonly Dictionary<int, string> Occupations = new Dictionary<int, string>();
        }
    }
}
