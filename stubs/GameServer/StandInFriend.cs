// Plain stand-in for the game's server, written for this project (not the real server): the second
// user the stand-in holds in memory, a friend of every account and always connected to the chat,
// so that messages, invitations and challenges have someone on the other side. Its status decides
// its answer to a challenge (it declines while "do not disturb"); a private message that names a
// status sets it, "challenge me" makes it challenge the player, and any other message is answered
// with what it said.
using System;
using com.pelnerix.chat;

namespace Pelnerix.ServerStandIn
{
    public sealed class StandInFriend
    {
        /// <summary>The game's app id in the chat's occupations.</summary>
        public const int AppId = 17;

        private readonly object m_lock = new object();
        private Protocol.UserOccupation m_status = Protocol.UserOccupation.ONLINE;
        private string m_occupation = "idle";

        public StandInFriend(string name = "Friend")
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The status told to the chat; sets it for a test too.</summary>
        public Protocol.UserOccupation Status
        {
            get { lock (m_lock) return m_status; }
            set { lock (m_lock) m_status = value; Changed?.Invoke(); }
        }

        /// <summary>What the friend does in the game, as the chat tells it ("idle", "game"...).</summary>
        public string Occupation
        {
            get { lock (m_lock) return m_occupation; }
            set { lock (m_lock) m_occupation = value; Changed?.Invoke(); }
        }

        /// <summary>Raised when the status or the occupation changes.</summary>
        public event Action Changed;

        /// <summary>The friendly games, through which the friend challenges a player.</summary>
        internal FriendlyService Friendly { get; set; }

        public bool Is(string name)
        {
            return string.Equals(name, Name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The friend declines challenges while "do not disturb".</summary>
        public bool AcceptsChallenge
        {
            get { return Status != Protocol.UserOccupation.DND; }
        }

        /// <summary>Whether its occupation lets it be challenged (as the client's ChatOccupation rule).</summary>
        public bool Free
        {
            get
            {
                string occupation = Occupation;
                return occupation == "idle" || occupation == "collection" || occupation == "shop";
            }
        }

        /// <summary>Answers a private message from a player.</summary>
        internal void Answer(string player, string text, ChatServer chat)
        {
            string reply;
            switch (text.Trim().ToLowerInvariant())
            {
                case "busy":
                case "dnd":
                    Status = Protocol.UserOccupation.DND;
                    reply = "OK, I am busy now: I will decline your challenges.";
                    break;
                case "away":
                    Status = Protocol.UserOccupation.AWAY;
                    reply = "OK, I am away now.";
                    break;
                case "online":
                case "available":
                    Status = Protocol.UserOccupation.ONLINE;
                    reply = "I am available now: challenge me!";
                    break;
                case "challenge me":
                {
                    string refusal = Friendly == null ? "there are no friendly games here" : Friendly.ChallengeFromFriend(player);
                    reply = refusal == null ? "Here is my challenge!" : "I cannot challenge you now: " + refusal + ".";
                    break;
                }
                default:
                    reply = "You said: \"" + text + "\"";
                    break;
            }
            chat.TellFromFriend(player, reply);
        }
    }
}
