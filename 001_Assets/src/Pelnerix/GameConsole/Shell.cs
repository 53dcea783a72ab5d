/*
 * Command-line core behind the console. It holds the current input line, a history of executed
 * lines, a current path, and a command manager that stores handlers by name. Execute records the
 * line in history, clears the input and dispatches by command name, or shows help when the line
 * asks for it; Autocomplete asks the manager for the best match. Output goes through the public
 * Log and LogError delegates, which a host such as GameConsoleUI assigns and must set before any
 * command writes.
 */
namespace Pelnerix.GameConsole
{
    using System;
    using System.Linq;

    using Assets.Code.Core.Extensions;

    public partial class Shell
    {
        private const char ROOT = '/';

        private readonly PathHandler m_pathHandler;

        private string m_input;

        private readonly ConsoleHistory m_history;

        private readonly ICommandManager m_commandManager;

        public Action<string> Log;

        public Action<string> LogError;

        public string Input
        {
            get
            {
                return this.m_input;
            }

            set
            {
                // Assigning null stores an empty string, so readers of Input get a string once it
                // has been set.
                if (value == null)
                {
                    this.m_input = string.Empty;
                }
                else
                {
                    this.m_input = value;
                }
            }
        }

        public string Path
        {
            get { return this.m_pathHandler.Path; }
        }

        public char PathSeparator
        {
            get
            {
                return this.m_pathHandler.PathSeparator;
            }
        }

        public void RegisterGlobalCommand(CommandDescr descriptor, CommandExecution action, CompletionHandler completion = null)
        {
            m_commandManager.RegisterGlobal(new CommandHandler(descriptor, action, completion), true);
        }

        public void RegisterCommand(CommandDescr descriptor, CommandExecution action, CompletionHandler completion = null)
        {
            m_commandManager.Register(new CommandHandler(descriptor, action, completion));
        }

        public void AddActionForCommand(string commandName, CommandExecution action)
        {
            m_commandManager.AddActionForCommand(commandName, action);
        }

        public void Write(string text)
        {
            // Invokes the delegate directly; with no handler assigned, the call throws
            // NullReferenceException.
            this.Log(text);
        }

        public void WriteError(string text)
        {
            this.LogError(text);
        }

        private void help(ConsoleCommand cmd)
        {
            var arguments = cmd.Arguments.ToList();
            if (arguments.Count == 0)
            {
                var allCommands = m_commandManager.AllCommands.NaturalOrder(c => c.Name).ToArray();
                // Without arguments, every command is listed in natural order by name, padded to
                // the longest name. With 'cd' and 'clear', the shorter line reads 'cd    - '
                // before its description.
                var maxLength = allCommands.Max(c => c.Name.Length);
                
                string output = string.Join("\n", allCommands.Select(c => c.Name.PadRight(maxLength) + " - " + c.SimpleDescription).ToArray());
                Write(output);
            }
            else if (arguments.Count == 1)
            {
                // With one argument, that text is parsed as a command line of its own and help is
                // shown for its name. With more arguments, help falls back to the name of the
                // command being run.
                this.ShowHelp(new ConsoleCommand(arguments[0]));
            }
            else
            {
                this.ShowHelp(cmd);
            }
        }

        private void ShowHelp(ConsoleCommand cmd)
        {
            CommandHandler handlerCmd = this.m_commandManager.GetCommand(cmd.Name);
            if (handlerCmd == null)
            {
                this.WriteError("The command '" + cmd.Name + "' is not handled");
            }
            else
            {
                Write(handlerCmd.FullHelp);
            }
        }

        private void cd(ConsoleCommand cmd)
        {
            var firstArg = cmd.Arguments.FirstOrDefault();
            if (string.IsNullOrEmpty(firstArg))
            {
                this.cdRoot();
                return;
            }

            // A leading '/' makes the path absolute from the root; any other argument is appended
            // to the current path, which already ends in a separator when not empty. So from
            // 'network/', the argument '../quest' leads to 'quest/'.
            if (firstArg[0] == ROOT)
            {
                this.m_pathHandler.Path = firstArg.Substring(1);
            }
            else
            {
                this.m_pathHandler.Path += firstArg;
            }
        }

        private void cdRoot(ConsoleCommand cmd)
        {
            this.cdRoot();
        }

        private void cdRoot()
        {
            this.m_pathHandler.Path = string.Empty;
        }

        private AutoCompleteResult ListAllDirectories(string partial)
        {
            var matchingCmds = this.m_commandManager.AllCommands.Where(c => c.Name.StartsWith(partial))
                .NaturalOrder(c => c.Name).Select(c => c.Name);
            // Reduces matching command names to their directory parts without duplicates; for
            // example, 'network/lag' and 'network/bandwith' under the prefix 'net' give just
            // 'network'.
            var availableDirs = matchingCmds.Select(n => m_pathHandler.Directory(n)).Distinct();
            return new AutoCompleteResult(string.Empty, availableDirs.ToArray());
        }

        private AutoCompleteResult ListAllCommands(string partial)
        {
            var matchingCommands = this.m_commandManager.AllCommands.Select(c => c.Name).ToArray();
            matchingCommands = matchingCommands.Where(n => n.StartsWith(partial)).NaturalOrder(n => n).ToArray();
            return new AutoCompleteResult(string.Empty, matchingCommands);
        }

        public void Autocomplete()
        {
            var result = this.m_commandManager.BestMatch(this.m_input);
            if (result == null)
            {
                this.WriteError("invalid input");
                return;
            }

            // When the match can't extend the typed text but has suggestions, they are printed one
            // per line after a blank line; otherwise the input is replaced with the completed
            // text.
            if (result.Result == this.m_input && result.Suggestions.Length > 0)
            {
                this.Write("\n" + string.Join("\n", result.Suggestions));
            }
            else
            {
                this.Input = result.Result;
            }
        }

        public void Execute()
        {
            var cmd = new ConsoleCommand(Input);
            // The line is pushed to history before the input is cleared and before it runs, so
            // even a failing command can be recalled.
            this.m_history.Push(Input);
            this.Input = string.Empty;
            this.Exec(cmd);
        }

        public static void Execute(Shell shell, string input)
        {
            // Runs the text directly, leaving the shell's input and history untouched.
            shell.Exec(new ConsoleCommand(input));
        }

        private void Exec(ConsoleCommand cmd)
        {
            var lastArg = cmd.Arguments.LastOrDefault();
            // '/?' counts only as the last argument, while '--help' counts anywhere; either one
            // shows help for the command instead of running it.
            if (lastArg == "/?" || cmd.Arguments.Contains("--help"))
            {
                this.ShowHelp(cmd);
            }
            else
            {
                var handler = this.m_commandManager.GetCommand(cmd.Name);
                if (handler != null)
                {
                    handler.DoAction(cmd);
                }
                else
                {
                    this.WriteError("'" + cmd.Name + "' is not a valid command.");
                }
            }
        }

        public void UpdateInputFromHistory(int delta)
        {
            if (delta == 0)
            {
                return;
            }

            // Only the sign of delta matters: positive steps to the next entry and negative to the
            // previous. A null from the history leaves the input as it is.
            var newInput = delta > 0 ? this.m_history.Next() : this.m_history.Previous();
            if (newInput != null)
            {
                this.Input = newInput;
            }
        }
    }
}
