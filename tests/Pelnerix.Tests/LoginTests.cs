// Tests of the login: the boot scene's own objects (GameSingleton, MainStateMachine,
// OmgServerConnection...) log in to the server stand-in on 127.0.0.1 over the real TCP session,
// driven by the engine stand-in's frame loop.
using System;
using System.IO;
using System.Linq;
using Assets.Code.Game.Main;
using Google.ProtocolBuffers;
using Pelnerix.Boot;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using Pelnerix.ServerStandIn;
using Pelnerix.Spin.Connector.Network;
using Pelnerix.Transition.Messages;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class LoginTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        readonly string m_runFolder = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));
        GameServer m_server;

        public LoginTests()
        {
            // A run folder of this test's own (the default ./run is shared with other test runs).
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", m_runFolder);
            EngineLoop.Reset();
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", null);
            if (m_server != null) m_server.Dispose();
            if (Directory.Exists(m_runFolder)) Directory.Delete(m_runFolder, true);
        }

        /// <summary>
        /// Starts the stand-in and the boot scene with the login and password remembered, so that
        /// the login state connects by itself as it does for a returning player.
        /// </summary>
        void Boot(string login, string password)
        {
            m_server = BootScene.StartServer(0);
            BootScene.PrepareRunFolder(m_server.HttpPort);
            PlayerPreferences.Load();
            PlayerPreferences.LastLogin = login;
            PlayerPreferences.LastPassword = password;
            PlayerPreferences.RememberPassword = true;
            // Seen before: the intro movie does not hold the start.
            PlayerPreferences.DisplayVideoOnStart = false;
            PlayerPreferences.Save();
            BootScene.CreateRootObjects();
        }

        static string Diag()
        {
            return "state: " + (MainStateMachine.Instance == null ? null : MainStateMachine.Instance.CurrentState) + "\n" + BootScene.Tree();
        }

        static bool Shown(string text)
        {
            return BootScene.Tree().Contains(text);
        }

        [Fact]
        public void AccountAndPasswordLoginLoadsThePlayerAccount()
        {
            var before = OmgMain.PlayerProfile;
            Boot("player", "player");

            Assert.True(EngineLoop.RunUntil(() => OmgMain.PlayerProfile != null && OmgMain.PlayerProfile != before, Timeout), Diag());
            Assert.Equal("Player", OmgMain.PlayerProfile.NickName);
            Assert.Equal(ConnectionStatus.CONNECTED, OmgMain.Connection.ConnectionState);
        }

        [Fact]
        public void WrongPasswordShowsTheBadCredentialsError()
        {
            var before = OmgMain.PlayerProfile;
            Boot("player", "wrong");

            Assert.True(EngineLoop.RunUntil(() => Shown(GameSingleton.GetText(i18nBootKey.CREDENTIALS_MISMATCH)), Timeout), BootScene.Tree());
            Assert.Equal(ConnectionStatus.DISCONNECTED, OmgMain.Connection.ConnectionState);
            Assert.Same(before, OmgMain.PlayerProfile);
            Assert.NotNull(MainStateMachine.Instance.GetComponentInChildren<LoginState>());
        }

        /// <summary>A new account is asked its nickname; the one typed in is sent and the account loads.</summary>
        [Fact]
        public void NewAccountChoosesItsNickname()
        {
            Boot("newbie", "newbie");
            NicknameUI ui = null;
            Assert.True(EngineLoop.RunUntil(() => (ui = UICreator.Instance.GetUI<NicknameUI>(ResourcesLoader.UIMenu.NicknameUI)) != null, Timeout), Diag());

            Assert.True(EventSystem.SimulateType(ui.GetComponentInChildren<InputField>().gameObject, "Newbie"));
            Assert.True(EventSystem.SimulateClick(ui.GetComponentInChildren<Button>().gameObject));

            Assert.True(EngineLoop.RunUntil(() => OmgMain.PlayerProfile != null && OmgMain.PlayerProfile.NickName == "Newbie", Timeout), Diag());
            Assert.Equal("Newbie", m_server.Accounts.FindByLogin("newbie").Nickname);
        }

        /// <summary>
        /// The credentials go out encrypted with the server certificate's key, each field led by the
        /// session's salt; the stand-in's private key reads them back.
        /// </summary>
        [Theory]
        [InlineData("pelnerix-login-password")]
        [InlineData("pelnerix-token")]
        public void CredentialsAreEncryptedForTheServersKey(string scheme)
        {
            m_server = new GameServer();
            PlayerPreferences.LastLogin = "player";
            PlayerPreferences.LastPassword = "pass word";
            const long salt = 4242424242L;
            var details = EncryptionDetails.CreateBuilder().SetRequired(true).SetCert(ByteString.CopyFrom(m_server.Login.Certificate)).SetSalt(salt).Build();

            if (scheme == "pelnerix-token")
            {
                var token = (Token)new TokenCredentials(new ApiToken { Token = "tok-123" }).CreateMessage(scheme, details);
                Assert.True(token.Encrypted);
                Assert.Equal(salt + "tok-123", m_server.Login.Decrypt(token.Token_.ToByteArray()));
            }
            else
            {
                var credentials = (Credentials)new UserPasswordCredentials().CreateMessage(scheme, details);
                Assert.True(credentials.Encrypted);
                Assert.Equal(salt + "player", m_server.Login.Decrypt(credentials.Login.ToByteArray()));
                Assert.Equal(salt + "pass word", m_server.Login.Decrypt(credentials.Password.ToByteArray()));
            }
        }

        /// <summary>The service addresses name ${dyn.ip}: it becomes the host they were asked from.</summary>
        [Fact]
        public void ServiceAddressesTakeTheHostTheyWereAskedFrom()
        {
            m_server = new GameServer().Start();
            BootScene.PrepareRunFolder(m_server.HttpPort);
            var info = new ServerInfo { Name = "local", ServiceAddressProviderUrl = m_server.ServiceAddressUrl };
            var host = new GameObject("host").AddComponent<CoroutineHost>();
            bool done = false;
            host.StartCoroutine(Load(info, () => done = true));

            Assert.True(EngineLoop.RunUntil(() => done, Timeout));
            Assert.Equal("127.0.0.1", info.Urls.Server.Host);
            Assert.Equal(m_server.TcpPort, info.Urls.Server.Port);
            Assert.Equal("127.0.0.1", info.Urls.Chat.Host);
            Assert.StartsWith("http://127.0.0.1:" + m_server.HttpPort + "/", info.Urls.HaapiUrl);
        }

        class CoroutineHost : MonoBehaviour { }

        static System.Collections.IEnumerator Load(ServerInfo info, Action done)
        {
            yield return info.AsyncLoadUrls();
            done();
        }

        /// <summary>
        /// A connection dropped after the login is retried by the disconnection handler, which opens
        /// a new session with the same credentials.
        /// </summary>
        [Fact]
        public void DroppedConnectionIsRetried()
        {
            Boot("player", "player");
            // Logged in, and the login state has finished with its own frame.
            Assert.True(EngineLoop.RunUntil(() => m_server.Spin.Sessions().Any(s => s.SessionCreated)
                && MainStateMachine.Instance.GetComponentInChildren<LoginState>() == null, Timeout), Diag());
            var first = m_server.Spin.Sessions().Single(s => s.SessionCreated);

            first.Close();

            Assert.True(EngineLoop.RunUntil(() => m_server.Spin.Sessions().Any(s => s != first && s.SessionCreated), Timeout));
            Assert.True(EngineLoop.RunUntil(() => OmgMain.Connection.ConnectionState == ConnectionStatus.CONNECTED
                && !Shown(GameSingleton.GetText(i18nBootKey.RETRING_TO_CONNECT)), Timeout), BootScene.Tree());
        }
    }
}
