/*
 * Fixed description of a console command, its help line and its arguments, from which the usage
 * line and the full help text are built.
 */
using System.Text;
using Assets.Code.Core.Extensions;

namespace Pelnerix.GameConsole
{
    public class CommandDescr
    {
        public readonly string FullName;
        public readonly string Help;
        public readonly ArgsDescr[] Args;

        public CommandDescr(string fullName, string help, params ArgsDescr[] args)
        {
            FullName = fullName;
            Help = help;
            Args = args;
        }

        /// <summary>
        /// Optional arguments are wrapped in brackets. Example: name give with a required card and
        /// an optional count gives "give &lt;card&gt;[&lt;count&gt;]", and a command with no
        /// arguments gives "give ".
        /// </summary>
        public string Usage
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(FullName).Append(' ');
                Args.ForEach(a =>
                {
                    if (a.Optional)
                        sb.Append('[');
                    sb.Append('<').Append(a.Name).Append('>');
                    if (a.Optional)
                        sb.Append(']');
                });
                return sb.ToString();
            }
        }

        /// <summary>
        /// One line per argument, written as name - description, with (optional) added for optional
        /// ones.
        /// </summary>
        private string ArgsHelp
        {
            get
            {
                var sb = new StringBuilder();
                Args.ForEach(a =>
                {
                    sb.Append(a.Name).Append(" - ").Append(a.Description);
                    if (a.Optional)
                        sb.Append(" (optional)");
                    sb.AppendLine();
                });
                return sb.ToString();
            }
        }

        /// <summary>
        /// Layout: help line, usage line, a blank line, then the argument lines.
        /// </summary>
        public string FullHelp
        {
            get
            {
                return new StringBuilder().Append(string.Empty)
                    .AppendLine(Help)
                    .Append("usage: ").AppendLine(Usage)
                    .AppendLine().AppendLine(ArgsHelp).ToString();
            }
        }
    }
}
