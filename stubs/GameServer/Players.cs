// Plain stand-in for the game's server, written for this project (not the real server): finds the
// game session of a player by nickname, for the services that reach another player than the one
// who sent the command (friendly games, spectating).
using System;
using System.Linq;

namespace Pelnerix.ServerStandIn
{
    public sealed class Players
    {
        private readonly Func<SpinServer> m_spin;

        /// <param name="spin">the game server's listener</param>
        public Players(Func<SpinServer> spin)
        {
            m_spin = spin;
        }

        /// <summary>The open game session of this nickname (any case), the latest one; null when none.</summary>
        public ClientSession GameSession(string nickname)
        {
            if (string.IsNullOrEmpty(nickname)) return null;
            return m_spin().Sessions().LastOrDefault(s => s.SessionCreated && !s.Closed && s.Account != null
                && string.Equals(s.Account.Nickname, nickname, StringComparison.OrdinalIgnoreCase));
        }
    }
}
