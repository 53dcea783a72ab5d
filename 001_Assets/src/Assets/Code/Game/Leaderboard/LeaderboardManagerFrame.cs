/*
 * Routes the three leaderboard server events to the player profile's leaderboard manager. The
 * constructor registers one handler per event type through WhenReceiveEnqueue. Each handler wraps
 * its forwarding call in WhenDataLoaded.Execute rather than calling it directly. The handlers are
 * coroutines that end with yield break, so all their work is done on their first step.
 */
using System.Collections;
using System.Collections.Generic;

using Pelnerix.OMG.Leaderboard;
using Pelnerix.OMG.Network;

using static Assets.Code.Core.ActionsDelaying;

namespace Assets.Code.Game.Leaderboard
{
    public class LeaderboardManagerFrame : MessageFrame
    {
        private readonly LeaderboardsManager m_manager;

        public LeaderboardManagerFrame(IConnection connection)
                : base(connection)
        {
            // Leaderboards
            WhenReceiveEnqueue<LeaderboardPublicProtocol.LeaderboardInfoEvent>(OnLeaderboardInfos);
            WhenReceiveEnqueue<LeaderboardPublicProtocol.LeaderboardEntriesEvent>(OnLeaderboardEntries);
            WhenReceiveEnqueue<LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent>(OnLeaderboardPersonalEntry);
        }

        private IEnumerator OnLeaderboardInfos(LeaderboardPublicProtocol.LeaderboardInfoEvent e)
        {
            WhenDataLoaded.Execute(() =>
                {
                    // The manager is looked up on OmgMain.PlayerProfile when the action runs; for
                    // this event it stores the season number and thresholds.
                    OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderboardsInfos(e);
                });
            yield break;
        }

        private IEnumerator OnLeaderboardEntries(LeaderboardPublicProtocol.LeaderboardEntriesEvent e)
        {
            WhenDataLoaded.Execute(
                () =>
                {
                    OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderboardEntries(e);
                });
            yield break;
        }

        private IEnumerator OnLeaderboardPersonalEntry(LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent e)
        {
            WhenDataLoaded.Execute(
                () =>
                {
                    OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderboardPersonalEntry(e);
                });
            yield break;
        }
    }
}
