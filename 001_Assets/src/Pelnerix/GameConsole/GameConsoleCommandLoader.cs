/*
 * Connects the game console to the admin message channel. A MonoBehaviour on the console's object
 * builds a message frame over the main connection. That frame prints each admin execution result
 * to the console. The first time the console opens while connected, it registers the
 * OmgAdminCommands commands and aliases, plus local debug commands: simulated lag and bandwidth,
 * quest and card XP listings, the log viewer, the version and spectating. These commands act on
 * global singletons such as OmgMain and MainStateMachine, not on state of their own.
 */
namespace Pelnerix.GameConsole
{
    using System;
    using System.Linq;

    using static Pelnerix.OMG.Games.AdminPublicProtocol;
    using Pelnerix.OMG.Network;

    using UnityEngine;

    using Assets.Code.Core.Extensions;
    using Assets.Code.Game.EvolutiveCards;
    using Assets.Code.Game.Main;

    /// <summary>
    /// GetComponent in Start relies on this attribute to guarantee that a GameConsoleUI sits on the
    /// same GameObject.
    /// </summary>
    [RequireComponent(typeof(GameConsoleUI))]
    public class GameConsoleCommandLoader : MonoBehaviour
    {
        private AdminCommandFrame m_frame;

        private void Start()
        {
            var gameConsoleUi = GetComponent<GameConsoleUI>();
            // Built in Start, after Awake of the GameConsoleUI on the same object, so the Shell it
            // registers into already carries clear and exit.
            this.m_frame = new AdminCommandFrame(gameConsoleUi, OmgMain.Connection);
        }

        private void OnDestroy()
        {
            // m_frame is null if the object is destroyed before Start ran, so Dispose is only
            // called on a frame that was actually built.
            if (this.m_frame != null)
            {
                this.m_frame.Dispose();
            }
        }

        /// <summary>
        /// Message frame bound to one console UI. It reacts to AdminExecuteEvent messages from the
        /// connection and holds back command registration until the console is first shown.
        /// </summary>
        private class AdminCommandFrame : MessageFrame
        {
            private readonly GameConsoleUI m_consoleUI;

            public AdminCommandFrame(GameConsoleUI consoleUI, IOmgConnection connection)
                : base(connection)
            {
                this.m_consoleUI = consoleUI;

                // Registered unconditionally, before the open check, so admin results are logged
                // even while command registration is still deferred.
                this.WhenReceiveEnqueue<AdminExecuteEvent>(this.OnAdminExecuteEvent);
                // A console that is already visible raises OnOpen again only after being closed
                // and reopened, so registration runs right away instead of waiting for the event.
                if (this.m_consoleUI.Activated)
                {
                    this.OnOpenConsole();
                }
                else
                {
                    this.m_consoleUI.OnOpen += this.OnOpenConsole;
                }
            }

            /// <summary>
            /// Runs registration at most once per subscription. The handler unsubscribes itself
            /// whether or not RegisterCommands got past its connection check, so a console first
            /// opened while disconnected gets no commands from this frame on later openings.
            /// Removing a handler that was never added, as on the immediate path in the
            /// constructor, does nothing.
            /// </summary>
            private void OnOpenConsole()
            {
                this.RegisterCommands();
                this.m_consoleUI.OnOpen -= this.OnOpenConsole;
            }

            /// <summary>
            /// Enqueued handler written as an iterator. It logs Info in the normal or error colour
            /// depending on Success, and yield break makes it finish in its first step.
            /// </summary>
            private System.Collections.IEnumerator OnAdminExecuteEvent(AdminExecuteEvent msg)
            {
                if (msg.Success)
                {
                    this.m_consoleUI.Log(msg.Info);
                }
                else
                {
                    this.m_consoleUI.LogError(msg.Info);
                }

                yield break;
            }

            private void RegisterCommands()
            {
                var connection = m_connection;
                // Nothing, not even the local commands below, is registered unless the connection
                // reports Connected at the moment the console opens.
                if (connection.ConnectionState != Pelnerix.Spin.Connector.Network.ConnectionStatus.Connected)
                {
                    return;
                }

                // The OmgAdminCommands commands and aliases go in first; the local commands below
                // are added to the same Shell afterwards.
                OmgAdminCommands.RegisterCommands(this.m_consoleUI.Shell);
                OmgAdminCommands.RegisterAliases(this.m_consoleUI.Shell);

                this.m_consoleUI.Shell.RegisterCommand(
                    new CommandDescr(
                        "network/lag",
                        "Simulate lag",
                        new ArgsDescr("lag", "duration in  seconds", false)),
                        cmd =>
                        {
                            cmdLag(cmd);
                        },
                    null);

                this.m_consoleUI.Shell.RegisterCommand(
                    new CommandDescr(
                        "network/bandwith",
                        "Simulate bandwith",
                        new ArgsDescr("bandwith", "bandwith in kb/s", false)),
                        cmd =>
                        {
                            cmdBandwith(cmd);
                        },
                    null);

                this.m_consoleUI.Shell.RegisterCommand(
                    new CommandDescr("quest/listAll", "Shows all existing quests"),
                    cmd =>
                    {
                        cmdListAllQuest();
                    },
                    null);

                this.m_consoleUI.Shell.RegisterCommand(
                    new CommandDescr("player/listCardXP", "Shows all evolutive card XP value"),
                    cmd =>
                    {
                        cmdListCardXP();
                    },
                    null);

                // The Reporter is looked up once, at registration time; the showLogs action calls
                // doShow on that captured instance rather than searching again.
                var reporter = FindObjectOfType<Reporter>();
                this.m_consoleUI.Shell.RegisterCommand(
                    new CommandDescr("debug/showLogs", "Display the logs console. (shortcut: alt+F2 or draw 2 circles)"),
                    cmd =>
                    {
                        reporter.doShow();
                    },
                    null);

                this.m_consoleUI.Shell.RegisterCommand(new CommandDescr("version", "Display the application number version."), 
                    cmd =>
                    {
                        this.m_consoleUI.Log(BuildInfo.Version);
                    });

                // Attaches an action to the command name games/watch rather than registering a new
                // descriptor. Running it switches the main state machine to FightState and flags
                // that state as spectator.
                m_consoleUI.Shell.AddActionForCommand("games/watch", cmd => {
                    var stateFight = MainStateMachine.Instance.Goto<FightState>();
                    stateFight.IsSpectator = true;

                });
            }

            private static void cmdLag(ConsoleCommand cmd)
            {
                try
                {
                    // FirstOrDefault gives null when no argument was typed, and float.Parse throws
                    // on null or on text the current culture can't read. The empty catch swallows
                    // either case and leaves SimulatedLag untouched; 'network/lag 0.5' stores 0.5
                    // as is.
                    var lag = float.Parse(cmd.Arguments.FirstOrDefault());
                    OmgMain.Connection.SimulatedLag = lag;
                }
                catch (Exception)
                {
                }
            }

            private static void cmdBandwith(ConsoleCommand cmd)
            {
                try
                {
                    var banwith = float.Parse(cmd.Arguments.FirstOrDefault());
                    // The typed figure is scaled by 1024 before storing, e.g. 'network/bandwith
                    // 56' sets SimulatedBandwidth to 57344. Parse failures are swallowed as in
                    // cmdLag.
                    OmgMain.Connection.SimulatedBandwidth = banwith * 1024;
                }
                catch (Exception)
                {
                }
            }

            private void cmdListAllQuest()
            {
                var sb = new System.Text.StringBuilder();
                // Only quests whose data isn't flagged Disabled are listed, and all lines are
                // gathered and written as a single log entry.
                OmgMain.QuestManager.GetQuests(q => !q.Data.Disabled).ForEach(
                    q =>
                    {
                        // The localized description is preferred; when it comes back null or
                        // empty, the quest's object name is shown instead, giving lines like 'id\t
                        // - name'.
                        var name = i18n.DisplayedDescription(q);
                        if (string.IsNullOrEmpty(name))
                        {
                            name = q.name;
                        }

                        sb.Append(q.Id).Append("\t - ").AppendLine(name);
                    });

                this.m_consoleUI.Log(sb.ToString());
            }

            private void cmdListCardXP()
            {
                // Card XP comes from the loaded player profile; without it, only an error is
                // logged.
                if (OmgMain.PlayerProfile == null)
                {
                    this.m_consoleUI.LogError("Cannot execute 'listCardXP': no data loaded");
                    return;
                }

                var sb = new System.Text.StringBuilder();
                var evolutiveCards = GameSingleton.Instance.AllEvolutiveCards.ToList();
                // Sorted by name with an ordinal comparison on a copied list, so the order doesn't
                // depend on culture and the source collection keeps its own order.
                evolutiveCards.Sort((a, b) => string.Compare(a.name, b.name, StringComparison.Ordinal));
                evolutiveCards.ForEach(
                    c =>
                    {
                        var playerCard = OmgMain.PlayerProfile.GetEvolutiveCard(c.Id);
                        // Cards the player doesn't own have no profile entry, so they show xp 0
                        // and the level 1 threshold as the next level.
                        var xp = playerCard == null ? 0 : playerCard.m_xp;
                        var nxtLvl = playerCard == null ? EvolutiveCardsHelper.GetXpForLevel(1) : playerCard.GetXpForNextLevel();
                        var max = EvolutiveCardsHelper.XP_AT_MAX_LEVEL;
                        // The name is left-aligned in 22 characters and each number in 6, so
                        // columns line up for names up to that length in a monospaced font.
                        sb.AppendLine($"{c.Id}\t - {c.name,-22} : xp={xp,-6} nextLvl={nxtLvl,-6} max={max,-6}");
                    });

                this.m_consoleUI.Log(sb.ToString());
            }
        }
    }
}
