/*
 * Parses one line of console input into a command name and its arguments.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    public class ConsoleCommand
    {
        public readonly string Name;
        private readonly string[] m_arguments;

        private static readonly string[] EmptyArgs = new string[0];

        public ConsoleCommand(string input)
        {
            // Matches spaces that are not between quote signs.
            string[] splits = System.Text.RegularExpressions.Regex.Split(input, @"(?<=^[^""]*(?:""[^""]*""[^""]*)*) (?=(?:[^""]*""[^""]*"")*[^""]*$)");
            if (splits.Length == 0)
            {
                Name = string.Empty;
                m_arguments = EmptyArgs;
            }
            else
            {
                // Example: give "Fire Ball" 2 splits into give, "Fire Ball" and 2, because the
                // space inside quotes is kept; give becomes the name and each later part goes
                // through RemoveQuote.
                Name = splits[0];
                m_arguments = splits.Skip(1).Select(s => StringUtility.RemoveQuote(s)).ToArray();
            }
        }

        public IEnumerable<string> Arguments
        {
            get { return m_arguments; }
        }
    }
}
