// End-to-end test of spectating: an admin, booted and logged in through the UI, watches
// the match of the player "player" from the game console (games/watch). The watched player is a
// second client without UI on a connection of its own, playing a match against the server stand-in;
// it is asked by the watcher and accepts.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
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
        readonly BlockingCollection<object> m_received = new BlockingCollection<object>();

        public void Dispose()
        {
            if (m_player != null) m_player.Dispose();
            m_game.Dispose();
        }

        /// <summary>The player "player" logs in on its own connection and starts a match with its Iop preset deck.</summary>
        void PlayerStartsAMatch()
        {
            m_player = SpinConnector.Create(new NetworkSettings(new Dictionary<string, string> { { "hostname", "127.0.0.1" }, { "port", m_game.Server.TcpPort.ToString() } }),
                new[] { typeof(ProxyProtocol), typeof(AuthProtocol), typeof(PelnerixAuthProtocol), typeof(GamesCreationPublicProtocol), typeof(GamesPublicProtocol), typeof(GamesInitPublicProtocol), typeof(GamesPlayingPublicProtocol), typeof(GamesSpectatorPublicProtocol) });
            m_player.OnDataReceived += m_received.Add;
            m_player.Connect();
            Assert.True(m_game.WaitUntil(() => m_player.State == ConnectionStatus.CONNECTED, Wait));
            m_player.Write(BuildInfo.Versions, CoreSpinServices.ProxyService);
            m_player.Write(AuthProtocol.SelectScheme.CreateBuilder().SetScheme(BootScene.Scheme).Build(), CoreSpinServices.ProxyService);
            m_player.Write(PelnerixAuthProtocol.Credentials.CreateBuilder().SetLogin(ByteString.CopyFromUtf8("player"))
                .SetPassword(ByteString.CopyFromUtf8("player")).SetEncrypted(false).Build(), CoreSpinServices.ProxyService);
            object message = null;
            while (!(message is ProxyProtocol.SessionCreationResult)) Assert.True(m_received.TryTake(out message, Wait));
            m_player.Write(GamesCreationPublicProtocol.CreateGameCmd.CreateBuilder().SetType(GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_UNRANKED)
                .SetDeckId(new Guid("00000000-0000-0000-0000-000000000601").ToUuid()).Build(), OmgServerConnection.GAME_SERVICE_ID);
            while (!(message is GamesPublicProtocol.GameStartedEvent)) Assert.True(m_received.TryTake(out message, Wait));
        }

        [Fact]
        public void AdminWatchesAPlayersMatchFromTheConsole()
        {
            m_game.LoginToMainMenu("admin", "admin");
            PlayerStartsAMatch();

            Input.SimulateKey(BootScene.ConsoleKey);
            Assert.True(m_game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<Pelnerix.GameConsole.GameConsoleUI>().Activated), m_game.Diag());
            m_game.WaitUntil(() => false, TimeSpan.FromSeconds(0.3));
            Input.SimulateText("games/watch Player");
            Input.SimulateKey(KeyCode.Return);

            // The player is told of the watcher and accepts; the admin watches from before the mulligan, as a spectator.
            Assert.Equal("Admin", PlayerReceives<GamesSpectatorPublicProtocol.WatchGameRequestCmd>().Nickname);
            m_player.Write(GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd.CreateBuilder().SetNickname("Admin").Build(), OmgServerConnection.GAME_SERVICE_ID);
            Assert.True(m_game.WaitUntil(() => MainStateMachine.Instance.CurrentState is FightState fight && fight.IsSpectator
                && OmgMain.FightInfo != null && OmgMain.FrontGameUI != null), m_game.Diag());
            Assert.True(OmgMain.FightInfo.IsSpectator);
            Assert.Equal("Player", OmgMain.FightInfo.Allied.Nickname);

            // The player's mulligan and the dofus' placement reach the spectator, each once; its turn follows.
            m_player.Write(GamesInitPublicProtocol.PlayerReadyCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
            // The player chooses at once: the spectator gets the choice before its mulligan cards are drawn.
            PlayerReceives<GamesInitPublicProtocol.MulliganStartEvent>();
            m_player.Write(GamesInitPublicProtocol.MulliganChoiceCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
            PlayerReceives<GamesInitPublicProtocol.DofusPlacementEvent>();
            m_player.Write(GamesInitPublicProtocol.PlayerReadyCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
            Assert.True(m_game.WaitUntil(() => MatchSession.Fight != null && MatchSession.Fight.CurrentState is MyTurnFightState), m_game.Diag());
            Assert.Equal(2 * (5 - IsoWorld.lineCountOffset), OmgMain.BoardSynchronizedState.GetDofusLocations().Count());

            // The admin closes the console and leaves with the game menu's quit-spectator button, back to the main menu.
            Input.SimulateKey(BootScene.ConsoleKey);
            Assert.True(m_game.WaitUntil(() => !UnityEngine.Object.FindObjectOfType<Pelnerix.GameConsole.GameConsoleUI>().Activated), m_game.Diag());
            Assert.True(UnityEngine.EventSystems.EventSystem.SimulateClick(BootScene.Find("gamemenuui(Clone)/quitSpectatorButton")), m_game.Diag());
            Assert.True(m_game.WaitUntil(GameSession.MainMenuOpen), m_game.Diag());
            Assert.Empty(m_game.Exceptions);
        }

        /// <summary>Runs frames until the player's connection receives a T (what comes before it is dropped).</summary>
        T PlayerReceives<T>() where T : class
        {
            T found = null;
            Assert.True(m_game.WaitUntil(() => { object m; while (found == null && m_received.TryTake(out m)) found = m as T; return found != null; }), typeof(T).Name + "\n" + m_game.Diag());
            return found;
        }
    }
}
