// Plain stand-in for the game's server, written for this project (not the real server): starts the
// HTTP side and the Spin TCP side on 127.0.0.1 and holds the accounts. Later jobs add their command
// handlers through Spin.On<T>.
using System;

namespace Pelnerix.ServerStandIn
{
    public sealed class GameServer : IDisposable
    {
        private HttpFront m_http;

        /// <param name="dataFolder">the folder whose files and sub-folders are served as the data bundles (null: none)</param>
        public GameServer(string dataFolder = null)
        {
            DataFolder = dataFolder;
            Accounts = new AccountStore();
            Login = new LoginService(Accounts, Matches);
            Data = GameData.Load(dataFolder);
        }

        public string DataFolder { get; private set; }
        public AccountStore Accounts { get; private set; }
        public LoginService Login { get; private set; }
        /// <summary>The game data read from the data folder, which the handlers answer from.</summary>
        public GameData Data { get; private set; }
        public SpinServer Spin { get; private set; }
        /// <summary>The chat server, on its own port.</summary>
        public ChatServer Chat { get; private set; }
        /// <summary>The second user, a friend of every account.</summary>
        public StandInFriend Friend { get; private set; } = new StandInFriend();
        /// <summary>What friendly games, spectating and fast chat need of the matches.</summary>
        public MatchLink Matches { get; private set; } = new MatchLink();
        public FriendlyService Friendly { get; private set; }
        public SpectatorService Spectators { get; private set; }

        public int HttpPort { get { return m_http.Port; } }
        public int TcpPort { get { return Spin.Port; } }
        public int ChatPort { get { return Chat.Port; } }

        /// <summary>The URL a server list gives as ServiceAddressProviderUrl.</summary>
        public string ServiceAddressUrl { get { return "http://127.0.0.1:" + HttpPort + "/serviceaddress/{version}"; } }

        /// <summary>Listens on 127.0.0.1; a port of 0 takes a free one.</summary>
        public GameServer Start(int httpPort = 0, int tcpPort = 0)
        {
            Spin = new SpinServer(tcpPort);
            Login.Register(Spin);
            new ProfileService(Data).Register(Spin);
            new CollectionService(Data).Register(Spin);
            new ShopService(Data, Accounts).Register(Spin);
            new QuestService(Data).Register(Spin);
            new OfferingsService(Data).Register(Spin);
            new WheelService(Data).Register(Spin);
            new LeaderboardService(Accounts).Register(Spin);
            new TutorialService().Register(Spin);
            new GuestService(Login, Accounts).Register(Spin);
            new MatchService(Data).Register(Spin).Link(Matches);
            var players = new Players(() => Spin);
            Chat = new ChatServer(Accounts, Friend);
            Friendly = new FriendlyService(Friend, players, Matches);
            Friendly.Register(Spin, Chat);
            Spectators = new SpectatorService(players, Matches, Friend);
            Spectators.Register(Spin);
            new AdminService(Data, Accounts, Spectators).Register(Spin);
            new FastChatService(Matches).Register(Spin);
            new CheatService(Data, Matches).Register(Spin);
            Spin.Start();
            Chat.Start(Login);
            m_http = new HttpFront(httpPort, Accounts, DataFolder, () => Spin.Port, () => Chat.Port);
            m_http.Start();
            return this;
        }

        public void Dispose()
        {
            if (m_http != null) m_http.Dispose();
            if (Spin != null) Spin.Dispose();
            if (Chat != null) Chat.Dispose();
            Login.Dispose();
        }
    }
}
