// End-to-end test of spectating (issue 11): an admin, booted and logged in through the UI, watches
// the match of the player "player" from the game console (games/watch). The watched player is a
// second client without UI on a connection of its own, playing a match against the server stand-in.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using Pelnerix.Boot;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Network;
using Pelnerix.ServerStandIn;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using Pelnerix.Spin.Sessions;
using Google.ProtocolBuffers;
using UnityEngine;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class SpectatorJobTests : IDisposable
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        readonly GameSession m_game = GameSession.Start();
        SpinConnector m_player;

        public void Dispose()
        {
            if (m_player != null) m_player.Dispose();
            m_game.Dispose();
        }

        /// <summary>The player "player" logs in on its own connection and starts a match with its Iop preset deck.</summary>
        void PlayerStartsAMatch()
        {
            var received = new BlockingCollection<object>();
            m_player = SpinConnector.Create(new NetworkSettings(new Dictionary<string, string> { { "hostname", "127.0.0.1" }, { "port", m_game.Server.TcpPort.ToString() } }),
                new[] { typeof(ProxyProtocol), typeof(AuthProtocol), typeof(PelnerixAuthProtocol), typeof(GamesCreationPublicProtocol), typeof(GamesPublicProtocol), typeof(GamesInitPublicProtocol), typeof(GamesPlayingPublicProtocol) });
            m_player.OnDataReceived += received.Add;
            m_player.Connect();
            Assert.True(m_game.WaitUntil(() => m_player.State == ConnectionStatus.CONNECTED, Wait));
            m_player.Write(BuildInfo.Versions, CoreSpinServices.ProxyService);
            m_player.Write(AuthProtocol.SelectScheme.CreateBuilder().SetScheme(BootScene.Scheme).Build(), CoreSpinServices.ProxyService);
            m_player.Write(PelnerixAuthProtocol.Credentials.CreateBuilder().SetLogin(ByteString.CopyFromUtf8("player"))
                .SetPassword(ByteString.CopyFromUtf8("player")).SetEncrypted(false).Build(), CoreSpinServices.ProxyService);
            object message = null;
            while (!(message is ProxyProtocol.SessionCreationResult)) Assert.True(received.TryTake(out message, Wait));
            m_player.Write(GamesCreationPublicProtocol.CreateGameCmd.CreateBuilder().SetType(GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_UNRANKED)
                .SetDeckId(new Guid("00000000-0000-0000-0000-000000000601").ToUuid()).Build(), OmgServerConnection.GAME_SERVICE_ID);
            while (!(message is GamesPublicProtocol.GameStartedEvent)) Assert.True(received.TryTake(out message, Wait));
        }

        [Fact]
        public void AdminWatchesAPlayersMatchFromTheConsole()
        {
            m_game.LoginToMainMenu("admin", "admin");
            PlayerStartsAMatch();

            Input.SimulateKey(BootScene.ConsoleKey);
            Assert.True(m_game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<Pelnerix.GameConsole.GameConsoleUI>() != null), m_game.Diag());
            m_game.WaitUntil(() => false, TimeSpan.FromSeconds(0.3));
            Input.SimulateText("games/watch Player");
            Input.SimulateKey(KeyCode.Return);

            Assert.True(m_game.WaitUntil(() => MainStateMachine.Instance.CurrentState is FightState fight && fight.IsSpectator
                && OmgMain.FightInfo != null && OmgMain.FrontGameUI != null), m_game.Diag());
            Assert.Equal("Player", OmgMain.FightInfo.Allied.Nickname);
        }
    }
}
