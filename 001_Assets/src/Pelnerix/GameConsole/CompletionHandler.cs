namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Completes the partial input of a command.
    /// </summary>
    public delegate AutoCompleteResult CompletionHandler(string partial);
}
