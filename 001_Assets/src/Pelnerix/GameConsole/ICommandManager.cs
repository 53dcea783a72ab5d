using System.Collections.Generic;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Registry of the shell's commands: the ones placed in directories and the global ones.
    /// </summary>
    internal interface ICommandManager
    {
        IEnumerable<CommandHandler> AllCommands { get; }

        void Register(CommandHandler command);

        void RegisterGlobal(CommandHandler command, bool visible = true);

        void AddActionForCommand(string commandName, CommandExecution action);

        CommandHandler GetCommand(string commandName);

        AutoCompleteResult BestMatch(string partial);
    }
}
