/*
 * String helpers built on regular expressions and string.Format.
 */
using System;
using System.Text.RegularExpressions;

namespace Common
{
    public static class StringExtensions
    {
        public static string RemoveHTMLTags(this string value)
        {
            // This removes everything from "<" to the next ">", so "<b>Hi</b>" gives "Hi". A "<"
            // with no closing ">" is kept.
            return Regex.Replace(value, "<[^>]*>", string.Empty);
        }

        public static string RemoveBlankLines(this string value)
        {
            // In Multiline mode, ^ and $ match at each line, so lines that hold only whitespace
            // are removed along with their "\n". A blank last line with no "\n" stays.
            return Regex.Replace(value, @"^\s*$\n", string.Empty, RegexOptions.Multiline);
        }

        public static string FormatWith(this string value, params object[] args)
        {
            return string.Format(value, args);
        }
    }
}
