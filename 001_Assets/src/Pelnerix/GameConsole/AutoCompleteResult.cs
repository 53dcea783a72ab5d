namespace Pelnerix.GameConsole
{
    public class AutoCompleteResult
    {
        public readonly string Result;
        public readonly string[] Suggestions;

        /// <summary>
        /// Build an auto complete result.
        /// </summary>
        /// <param name="result">The completed string</param>
        public AutoCompleteResult(string result, params string[] suggestions)
        {
            // With exactly one suggestion, it is appended after a space to form the result.
            if (suggestions.Length == 1)
            {
                result += " " + suggestions[0];
            }
            Result = result;
            Suggestions = suggestions;
        }

        /// <summary>
        /// No match found while completing.
        /// </summary>
        public static readonly AutoCompleteResult NoMatch;

        /// <summary>
        /// Find the common prefix string of a set of commands.
        /// </summary>
        /// <param name="partial">The prefix to complete.</param>
        public static AutoCompleteResult BestMatch(string partial, string[] commandNames)
        {
            if (commandNames.Length == 0)
                return NoMatch;

            // get the shortest result beginning the same as partial
            // start by taking the first command as the best possibility
            if (commandNames.Length == 1)
                return new AutoCompleteResult(commandNames[0]);

            // Every name is compared with the first one, and the shortest shared prefix is kept.
            // For example, "give" and "gold" give "g".
            string reference = commandNames[0];
            int commonPrefixLength = int.MaxValue;
            for (int i = 1; i < commandNames.Length; i++)
            {
                int l = StringUtility.CommonPrefixLength(commandNames[i], reference);
                if (l >= commonPrefixLength)
                    continue;
                commonPrefixLength = l;
                // no need to continue when command name is reached
                if (commonPrefixLength == partial.Length)
                    break;
            }
            return new AutoCompleteResult(reference.Substring(0, commonPrefixLength), commandNames);
        }
    }
}
