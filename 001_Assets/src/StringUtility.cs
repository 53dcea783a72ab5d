using System;
using System.Globalization;
using System.Text;

/// <summary>
/// String helpers for searches and display.
/// </summary>
public static class StringUtility
{
    private static readonly NumberFormatInfo s_thousands = new NumberFormatInfo { NumberGroupSeparator = " ", NumberGroupSizes = new[] { 3 } };

    /// <summary>
    /// True when value occurs in source, whatever the case. A null source contains nothing.
    /// </summary>
    public static bool ContainsIgnoreCase(string source, string value)
    {
        if (source == null || value == null)
        {
            return false;
        }
        return source.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// True when value occurs in source, whatever the case and the accents ("elephant" is found
    /// in "Éléphant").
    /// </summary>
    public static bool ContainsIgnoreCaseAndAccent(string source, string value)
    {
        if (source == null || value == null)
        {
            return false;
        }
        return ContainsIgnoreCase(RemoveAccents(source), RemoveAccents(value));
    }

    /// <summary>
    /// The argument without its surrounding double quotes, if it has both.
    /// </summary>
    public static string RemoveQuote(string value)
    {
        if (value != null && value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
        {
            return value.Substring(1, value.Length - 2);
        }
        return value;
    }

    /// <summary>
    /// Number of leading characters the two strings share.
    /// </summary>
    public static int CommonPrefixLength(string a, string b)
    {
        int length = Math.Min(a.Length, b.Length);
        int i = 0;
        while (i < length && a[i] == b[i])
        {
            i++;
        }
        return i;
    }

    /// <summary>
    /// The number with its thousands set apart by spaces: 1234567 gives "1 234 567".
    /// </summary>
    public static string ToStringWithSeparators(uint value)
    {
        return value.ToString("#,0", s_thousands);
    }

    private static string RemoveAccents(string value)
    {
        string decomposed = value.Normalize(NormalizationForm.FormD);
        StringBuilder builder = new StringBuilder(decomposed.Length);
        foreach (char c in decomposed)
        {
            if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
            {
                builder.Append(c);
            }
        }
        return builder.ToString().Normalize(NormalizationForm.FormC);
    }
}
