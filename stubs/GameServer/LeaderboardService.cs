// Plain stand-in for the game's server, written for this project (not the real server): the
// leaderboards, ranked from the server's accounts (season: level then experience; lifetime:
// victories; the previous season: no entries), with the player's own entry.
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Leaderboard;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public sealed class LeaderboardService
    {
        /// <summary>The stand-in's season: its number and the thresholds to enter the boards.</summary>
        private const int SeasonNumber = 1;
        private const int MinimumLevelInSeasonal = 1;
        private const int MinimumMatchesInLifetime = 0;

        private readonly AccountStore m_accounts;

        public LeaderboardService(AccountStore accounts)
        {
            m_accounts = accounts;
        }

        public void Register(SpinServer server)
        {
            server.On<LeaderboardPublicProtocol.LeaderboardInfoCmd>((session, msg, serviceId) =>
                session.Send(LeaderboardPublicProtocol.LeaderboardInfoEvent.CreateBuilder()
                    .SetSeasonNumber(SeasonNumber).SetMinimumLevelInSeasonal(MinimumLevelInSeasonal)
                    .SetMinimumMatchesInLifetime(MinimumMatchesInLifetime).Build(), serviceId));
            server.On<LeaderboardPublicProtocol.GetLeaderboardEntriesCmd>(OnGetEntries);
        }

        private void OnGetEntries(ClientSession session, LeaderboardPublicProtocol.GetLeaderboardEntriesCmd msg, CommonMessages.ServiceId serviceId)
        {
            var type = (LeaderboardTypes)msg.LeaderboardType;
            IEnumerable<Account> all = m_accounts.All().Where(a => a.Nickname != null);
            List<Account> list;
            if (type == LeaderboardTypes.Season)
                list = all.Where(a => a.Level >= MinimumLevelInSeasonal).OrderByDescending(a => a.Level).ThenByDescending(a => a.Xp).ThenBy(a => a.Nickname).ToList();
            else if (type == LeaderboardTypes.Lifetime)
                list = all.Where(a => a.Victories + a.Defeats >= MinimumMatchesInLifetime).OrderByDescending(a => a.Victories).ThenBy(a => a.Defeats).ThenBy(a => a.Nickname).ToList();
            else
                list = new List<Account>();
            var entries = list.Select((a, i) => Entry(a, i + 1)).ToList();
            session.Send(LeaderboardPublicProtocol.LeaderboardEntriesEvent.CreateBuilder()
                .SetLeaderboardType(msg.LeaderboardType).AddRangeEntries(entries).Build(), serviceId);
            var personal = LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent.CreateBuilder().SetLeaderboardType(msg.LeaderboardType);
            int own = list.IndexOf(session.Account);
            if (own >= 0) personal.SetEntry(entries[own]);
            session.Send(personal.Build(), serviceId);
        }

        private static LeaderboardPublicProtocol.LeaderboardEntryData Entry(Account account, int rank)
        {
            lock (account)
                return LeaderboardPublicProtocol.LeaderboardEntryData.CreateBuilder()
                    .SetRank(rank).SetNickname(account.Nickname).SetLevel(account.Level).SetScore(account.Xp)
                    .SetVictories(account.Victories).SetDefeats(account.Defeats).Build();
        }
    }
}
