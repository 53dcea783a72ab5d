/*
 * Converts between the escape sequences kept in serialized text and the real characters: \_ for a
 * non-breaking space, \n for a line feed and |_ for a carriage return plus line feed. Deserialize
 * turns all three back; each serializing method handles two of them.
 */
namespace Assets.Code.Core.i18n
{
    public static class SpecialCharacters
    {
        public const string SERIALIZED_NON_BREAKABLE_SPACE = @"\_";
        public const string NON_BREAKABLE_SPACE = "\u00A0";

        public const string SERIALIZED_BREAK_LINE = @"\n";
        public const string BREAK_LINE = "\n";

        public const string SERIALIZED_PRETTY_BREAK_LINE = @"|_";
        public const string PRETTY_BREAK_LINE = "\r\n";

        public static string Serialized(string text)
        {
            return text.Replace(BREAK_LINE, SERIALIZED_BREAK_LINE)
                .Replace(NON_BREAKABLE_SPACE, SERIALIZED_NON_BREAKABLE_SPACE);
        }

        public static string SerializedNBSP(string text)
        {
            return text.Replace(NON_BREAKABLE_SPACE, SERIALIZED_NON_BREAKABLE_SPACE)
                .Replace(PRETTY_BREAK_LINE,SERIALIZED_PRETTY_BREAK_LINE);
        }

        /// <summary>
        /// Example: the stored text a\_b|_c becomes a, a non-breaking space, b, CR LF, c.
        /// </summary>
        public static string Deserialize(string text)
        {
            return text.Replace(SERIALIZED_BREAK_LINE, BREAK_LINE)
                .Replace(SERIALIZED_PRETTY_BREAK_LINE, PRETTY_BREAK_LINE)
                .Replace(SERIALIZED_NON_BREAKABLE_SPACE, NON_BREAKABLE_SPACE);
        }
    }
}
