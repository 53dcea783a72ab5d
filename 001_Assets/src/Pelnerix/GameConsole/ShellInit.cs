namespace Pelnerix.GameConsole
{
    public partial class Shell
    {
        /// <summary>
        /// Builds an empty shell at the root path. Only help, cd and root are known until callers
        /// register their own commands.
        /// </summary>
        public Shell(char pathSeparator)
        {
            this.m_input = string.Empty;
            this.m_pathHandler = new PathHandler(pathSeparator);
            this.m_history = new ConsoleHistory();
            this.m_commandManager = new CommandManager(this.m_pathHandler);

            this.RegisterGlobalCommand(
                new CommandDescr("help", "Show the commands, or the help of one command.",
                                 new ArgsDescr("command", "The command to describe.", true)),
                this.help);

            this.RegisterGlobalCommand(
                new CommandDescr("cd", "Change the current directory.",
                                 new ArgsDescr("path", "Directory to enter; absolute when it starts with " + ROOT + ".", true)),
                this.cd);

            this.RegisterGlobalCommand(
                new CommandDescr("root", "Go back to the root directory."),
                this.cdRoot);
        }
    }
}
