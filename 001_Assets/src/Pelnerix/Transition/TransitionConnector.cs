using UnityEngine;

namespace Pelnerix.Transition
{
    /// <summary>
    /// Entry point to the launcher that may have started the game (it hands out the language and
    /// API tokens). This build is started without a launcher, so it answers as when none is
    /// running: no connection (Failed at once), no language (the saved one is used), and the
    /// numeric application id.
    /// </summary>
    public static class TransitionConnector
    {
        public static TransitionConnection TryConnect(MonoBehaviour executor)
        {
            return TransitionConnection.NoConnection();
        }

        /// <summary>
        /// The launcher's language code, or null when there is no launcher.
        /// </summary>
        public static string GetLanguage()
        {
            return null;
        }

        public static TransitionGameId GetAppId(int appId)
        {
            return new TransitionGameId(appId);
        }
    }
}
