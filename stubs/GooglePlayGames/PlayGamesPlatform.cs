// Plain stand-in for the Google Play Games plug-in, written for this project (not the plug-in's code):
// the platform is never signed in, so an achievement report fails at once and nothing is recorded.
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform s_instance;

        private PlayGamesPlatform() { }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new PlayGamesPlatform();
                }
                return s_instance;
            }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (s_instance == null)
            {
                s_instance = new PlayGamesPlatform();
            }
        }

        /// <summary>Leaves the engine's social platform in place: this one never signs in.</summary>
        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }

        public void IncrementAchievement(string achievementId, int steps, Action<bool> callback)
        {
            if (callback != null)
            {
                callback(false);
            }
        }
    }

    /// <summary>An achievement as the service reports it (the service reports none here).</summary>
    public class PlayGamesAchievement
    {
        public int currentSteps { get; set; }
        public int totalSteps { get; set; }
    }
}
