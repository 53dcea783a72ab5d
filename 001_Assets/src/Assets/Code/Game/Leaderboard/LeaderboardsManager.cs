/*
 * Holds the leaderboard season settings and passes leaderboard entries on to subscribers. The
 * constructor asks the player service for leaderboard info, and RequestLeaderboardEntries asks for
 * the entries of one leaderboard type. The replies come back through the message frame, which
 * calls the three On methods. OnLeaderboardsInfos stores the season settings. The two entry
 * methods turn the wire integer back into LeaderboardTypes and hand the data to the two public
 * callbacks.
 */
using System;
using System.Collections.Generic;

using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Leaderboard;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Leaderboard
{
    public class LeaderboardsManager
    {
        public Action<LeaderboardTypes, IList<LeaderboardPublicProtocol.LeaderboardEntryData>> OnLeaderBoardEntries = null;
        public Action<LeaderboardTypes, LeaderboardPublicProtocol.LeaderboardEntryData> OnLeaderBoardPersonalEntry = null;

        /// <summary>
        /// The season number and both thresholds stay 0 until the first info event is handled.
        /// </summary>
        private int m_seasonNumber = 0;

        private int m_minimumLevel = 0;

        private int m_minimumMatchInLifetime = 0;

        public int SeasonNumber
        {
            get { return m_seasonNumber; }
        }

        public int MinimumLevel
        {
            get { return m_minimumLevel; }
        }

        public int MinimumMatchInLifetime
        {
            get { return m_minimumMatchInLifetime; }
        }

        public LeaderboardsManager()
        {
            // With no connection, no request is sent here.
            if (OmgMain.Connection != null)
            {
                OmgMain.Connection.Send(LeaderboardPublicProtocol.LeaderboardInfoCmd.DefaultInstance, OmgServerConnection.PLAYER_SERVICE_ID);
            }
        }

        public void RequestLeaderboardEntries(LeaderboardTypes type)
        {
            if (OmgMain.Connection != null)
            {
                // The enum goes out as its integer value; the reply carries that integer back, and
                // OnLeaderboardEntries casts it to LeaderboardTypes again.
                OmgMain.Connection.Send(
                    LeaderboardPublicProtocol.GetLeaderboardEntriesCmd
                        .CreateBuilder()
                        .SetLeaderboardType((int)type)
                        .Build(),
                    OmgServerConnection.PLAYER_SERVICE_ID);
            }
        }

        public void OnLeaderboardsInfos(LeaderboardPublicProtocol.LeaderboardInfoEvent infos)
        {
            m_seasonNumber = infos.SeasonNumber;
            m_minimumLevel = infos.MinimumLevelInSeasonal;
            m_minimumMatchInLifetime = infos.MinimumMatchesInLifetime;
        }

        public void OnLeaderboardEntries(LeaderboardPublicProtocol.LeaderboardEntriesEvent infos)
        {
            OnLeaderBoardEntries.SafeInvoke(
                (LeaderboardTypes)infos.LeaderboardType, 
                infos.EntriesList);
        }

        public void OnLeaderboardPersonalEntry(LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent infos)
        {
            // A missing personal entry is passed on as a null entry, so subscribers must handle
            // null as the player having no entry on that leaderboard.
            if (infos.HasEntry)
            {
                OnLeaderBoardPersonalEntry.SafeInvoke(
                    (LeaderboardTypes)infos.LeaderboardType,
                    infos.Entry);
            }
            else
            {
                OnLeaderBoardPersonalEntry.SafeInvoke(
                    (LeaderboardTypes)infos.LeaderboardType,
                    null);   
            }
        }
    }
}
