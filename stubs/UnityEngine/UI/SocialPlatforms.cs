// Plain stand-in for the game engine's social platform API (UnityEngine.SocialPlatforms), written for this project
// (not the real engine): there is no social service here, so the local user is never authenticated and nothing loads.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; }
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    internal sealed class OfflineLocalUser : ILocalUser
    {
        public bool authenticated { get { return false; } }

        // No service to sign in to: the answer is a failure.
        public void Authenticate(Action<bool> callback)
        {
            if (callback != null) callback(false);
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        private static readonly ILocalUser s_LocalUser = new OfflineLocalUser();

        public static ILocalUser localUser { get { return s_LocalUser; } }

        // Not signed in: no achievements.
        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            if (callback != null) callback(new IAchievement[0]);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // No Game Center here: nothing to call.
    public static class GameCenterPlatform
    {
    }
}
