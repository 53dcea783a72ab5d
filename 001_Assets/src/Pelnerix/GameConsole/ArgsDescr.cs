/*
 * Fixed description of one console command argument: its name, its help text and whether it may be
 * left out, which defaults to required.
 */
namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Command argument descriptor.
    /// </summary>
    public class ArgsDescr
    {
        public readonly string Name;
        public readonly string Description;
        public readonly bool Optional;

        public ArgsDescr(string name, string description, bool optional = false)
        {
            Name = name;
            Description = description;
            Optional = optional;
        }
    }
}
