/*
 * Registry of console commands. Path commands are keyed by their normalized full name and attached
 * to a directory tree built from that name; global commands live in a separate table. Path
 * commands and visible globals also go into one list used for listing and auto-completion. Lookups
 * take the name after a leading slash as absolute, else try the current path prefixed to the name,
 * then the name alone among globals.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    internal class CommandManager : ICommandManager
    {
        private readonly List<CommandHandler> m_visibleCommands = new List<CommandHandler>();
        private readonly PathHandler m_pathHandler;
        private readonly DirectoryNode m_tree = new DirectoryNode(string.Empty);
        private readonly Dictionary<string, CommandNode> m_commands = new Dictionary<string, CommandNode>();
        private readonly Dictionary<string, CommandHandler> m_globalCommands = new Dictionary<string, CommandHandler>();

        public CommandManager(PathHandler pathHandler)
        {
            m_pathHandler = pathHandler;
        }

        /// <summary>
        /// Lowercases names unless the path handler is case sensitive, so registration and lookup
        /// agree on keys.
        /// </summary>
        private string normalize(string name)
        {
            if (m_pathHandler.CaseSensitive)
                return name;
            return name.ToLowerInvariant();
        }

        /// <summary>
        /// Looks the name up exactly as given, without normalizing, and only among path commands;
        /// an unknown name adds nothing.
        /// </summary>
        public void AddActionForCommand(string commandName, CommandExecution action)
        {
            CommandNode node;
            m_commands.TryGetValue(commandName, out node);
            if (node != null)
            {
                node.Command.Actions += action;
            }
        }

        public void Register(CommandHandler command)
        {
            string fullname = normalize(command.Name);
            DirectoryNode dirNode = FindOrCreateDirectory(m_pathHandler.Directories(fullname));
            CommandNode node = new CommandNode(command, dirNode);
            // Dictionary.Add throws when a command with the same normalized name is already
            // registered.
            m_commands.Add(fullname, node);
            m_visibleCommands.Add(command);
        }

        public void RegisterGlobal(CommandHandler command, bool visible = true)
        {
            string fullname = normalize(command.Name);
            // Dictionary.Add throws here too on a repeated normalized name.
            m_globalCommands.Add(fullname, command);
            if (visible)
            {
                m_visibleCommands.Add(command);
            }
        }

        /// <summary>
        /// Walks down from the root, appending each directory name to the running path and looking
        /// for a child directory labelled with that path; when none is found a new node is made.
        /// Returns the last node reached, or the root when there are no directories.
        /// </summary>
        private DirectoryNode FindOrCreateDirectory(IEnumerable<string> directories)
        {
            DirectoryNode ctx = m_tree;
            string path = string.Empty;
            foreach (string dir in directories)
            {
                path += dir;

                DirectoryNode node = ctx.FindNode(path);
                if (node == null)
                {
                    node = new DirectoryNode(path);
                }
                ctx = node;
            }

            return ctx;
        }

        public IEnumerable<CommandHandler> AllCommands
        {
            get { return m_visibleCommands; }
        }

        /// <summary>
        /// Checks the path commands first, then the globals, under the same normalized name;
        /// returns null when neither has it.
        /// </summary>
        private CommandHandler FindCommand(string commandName)
        {
            string fullname = normalize(commandName);
            CommandNode node;
            if (m_commands.TryGetValue(fullname, out node))
                return node.Command;

            CommandHandler globalCommand;
            m_globalCommands.TryGetValue(fullname, out globalCommand);
            return globalCommand;
        }

        /// <summary>
        /// Example: with current path p, entering x tries px among path commands and globals, then
        /// x among globals; entering /x tries only x.
        /// </summary>
        public CommandHandler GetCommand(string commandName)
        {
            if (commandName.StartsWith("/"))
            {
                return FindCommand(commandName.Substring(1));
            }

            CommandHandler cmd = FindCommand(m_pathHandler.Path + commandName);
            if (cmd != null)
                return cmd;
            m_globalCommands.TryGetValue(normalize(commandName), out cmd);
            return cmd;
        }

        public AutoCompleteResult BestMatch(string partial)
        {
            // Prefix matching uses the names as registered, with the default StartsWith
            // comparison.
            var matches = m_visibleCommands.Where(e => e.Name.StartsWith(partial)).ToList();

            if (matches.Count == 0)
                return AutoCompleteResult.NoMatch;

            // A single match is handed to that command's own completion handler, which receives
            // the full name.
            if (matches.Count == 1)
                return matches[0].Completion(matches[0].Name);

            var commandNames = matches.Select(c => c.Name).ToArray();

            return AutoCompleteResult.BestMatch(partial, commandNames);
        }
    }
}
