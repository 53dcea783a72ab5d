using System.Linq;
using static Pelnerix.OMG.Games.AdminPublicProtocol;
using Pelnerix.OMG.Network;

namespace Pelnerix.GameConsole
{
    public class CommandHandler
    {
        public readonly CommandDescr Descriptor;
        public readonly CompletionHandler Completion;

        /// <param name="completion">Could be null</param>
        public CommandHandler(CommandDescr descriptor, CommandExecution action, CompletionHandler completion = null)
        {
            Descriptor = descriptor;
            Actions += action;
            // Without a given handler, completion returns the partial text unchanged.
            Completion = completion ?? new CompletionHandler(Complete);
        }

        /// <summary>
        /// Execute a command
        /// </summary>
        public event CommandExecution Actions;

        /// <summary>
        /// Execute command actions
        /// </summary>
        /// <param name="cmd">Command parsed from a user input string</param>
        public void DoAction(ConsoleCommand cmd)
        {
            // Actions can hold several handlers, added through AddActionForCommand, and all of
            // them run.
            Actions(cmd);
        }

        /// <summary>
        /// Short name of command
        /// </summary>
        public string Name
        {
            get { return Descriptor.FullName; }
        }

        /// <summary>
        /// Basic description
        /// </summary>
        public string SimpleDescription
        {
            get { return Descriptor.Help; }
        }

        /// <summary>
        /// Complete help description.
        /// </summary>
        public string FullHelp
        {
            get { return Descriptor.FullHelp; }
        }

        private AutoCompleteResult Complete(string partial)
        {
            return new AutoCompleteResult(partial);
        }

        /// <summary>
        /// Sends command to server through the AdminServer.
        /// </summary>
        public static void DistantExecution(ConsoleCommand cmd)
        {
            // The arguments are rejoined with single spaces, so quoting from the original input is
            // not sent to the server.
            AdminExecuteCmd admincmd = AdminExecuteCmd.CreateBuilder()
                                                      .SetInput(cmd.Name + " " + string.Join(" ", cmd.Arguments.ToArray()))
                                                      .Build();

            OmgMain.Connection.Send(admincmd, OmgServerConnection.ADMIN_SERVICE_ID, true);
        }
    }
}
