using System.Collections;
using Assets.Code.Game.Main;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Frame of the spectating messages, bound to the game server connection. A player asked to
    /// be watched answers with a popup; a spectator whose watch is refused, aborted or kicked goes
    /// back to the main menu. Who watches the player is told to the chat.
    /// </summary>
    public class SpectatorFrame : MessageFrame
    {
        public SpectatorFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<WatchGameRequestCmd>(OnWatchRequest);
            WhenReceiveEnqueue<WatchGameAbortEvent>(OnWatchAbort);
            WhenReceiveEnqueue<KickedFromWatchEvent>(OnKicked);
            WhenReceiveEnqueue<WatchStopedByEvent>(OnWatchStopped);

            // The chat is optional; its watch and kick buttons come here when it exists.
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.OnWatchRequested += WatchGame;
                OmgMain.Chat.OnKickWatcherRequested += KickWatcher;
            }
        }

        public override void Dispose()
        {
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.OnWatchRequested -= WatchGame;
                OmgMain.Chat.OnKickWatcherRequested -= KickWatcher;
            }
            base.Dispose();
        }

        private void Send(Google.ProtocolBuffers.IMessageLite message)
        {
            m_connection.Send(message, OmgServerConnection.GAME_SERVICE_ID, false);
        }

        /// <summary>Asks to watch the match of this player and enters the match as spectator.</summary>
        public void WatchGame(string nickname)
        {
            Send(WatchGameRequestCmd.CreateBuilder().SetNickname(nickname).Build());
            FightState fight = MainStateMachine.Instance.Goto<FightState>();
            fight.IsSpectator = true;
        }

        public void KickWatcher(string nickname)
        {
            Send(KickWatcherCmd.CreateBuilder().SetNickname(nickname).Build());
            SetWatching(nickname, false);
        }

        public void KickAllWatchers()
        {
            Send(KickAllWatcherCmd.DefaultInstance);
        }

        private IEnumerator OnWatchRequest(WatchGameRequestCmd request)
        {
            string nickname = request.Nickname;
            var popup = PopupInfoUI.DisplayWarning(
                GameSingleton.GetText(i18nTextKey.SPECTATOR),
                GameSingleton.GetText(i18nTextKey.SPECTATOR_WATCH, nickname),
                string.Empty,
                GameSingleton.GetText(i18nTextKey.OK),
                GameSingleton.GetText(i18nTextKey.CANCEL),
                true);
            popup.setOnYesAction(() =>
            {
                Send(WatchGameAcceptRequestCmd.CreateBuilder().SetNickname(nickname).Build());
                SetWatching(nickname, true);
                popup.Close();
            });
            popup.setOnNoAction(() =>
            {
                Send(WatchGameDeclineRequestCmd.CreateBuilder().SetNickname(nickname).Build());
                popup.Close();
            });
            yield break;
        }

        private IEnumerator OnWatchAbort(WatchGameAbortEvent evt)
        {
            LeaveWatching(i18nTextKey.SPECTATOR_ABORT);
            yield break;
        }

        private IEnumerator OnKicked(KickedFromWatchEvent evt)
        {
            LeaveWatching(i18nTextKey.SPECTATOR_KICK);
            yield break;
        }

        private IEnumerator OnWatchStopped(WatchStopedByEvent evt)
        {
            SetWatching(evt.Nickname, false);
            yield break;
        }

        /// <summary>A spectator whose watch ends goes back to the main menu, with the reason.</summary>
        private static void LeaveWatching(i18nTextKey reason)
        {
            FightState fight = MainStateMachine.Instance.CurrentState as FightState;
            if (fight != null && fight.IsSpectator)
            {
                MainStateMachine.Instance.Goto<MainMenuState>();
            }
            var popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.SPECTATOR), GameSingleton.GetText(reason), GameSingleton.GetText(i18nTextKey.OK), true);
            popup.setOnOkAction(popup.Close);
        }

        private static void SetWatching(string nickname, bool watching)
        {
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.SetWatching(nickname, watching);
            }
        }
    }
}
