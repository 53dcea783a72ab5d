// Plain stand-in for the Google Play Games plug-in, written for this project (not the plug-in's code):
// the client configuration and its builder; it holds no option.
namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        private PlayGamesClientConfiguration() { }

        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}
