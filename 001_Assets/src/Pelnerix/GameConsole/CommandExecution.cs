namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Runs a command parsed from the user's input.
    /// </summary>
    public delegate void CommandExecution(ConsoleCommand cmd);
}
