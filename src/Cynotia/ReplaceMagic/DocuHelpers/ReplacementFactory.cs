using System.Text;
using System.Text.RegularExpressions;

namespace Cynotia.ReplaceMagic.DocuHelpers
{
    /// <summary>
    /// Replaces one search/replace pair in a piece of text (a link address, cell text, a formula, a
    /// whole VBA module or text file). Chaining pairs and stopping after the first change is the
    /// callers' job.
    /// </summary>
    public class ReplacementFactory
    {
        /// <summary>
        /// Replaces every occurrence of find in input and returns the result; input comes back
        /// unchanged when nothing matches (callers compare the two to see whether anything changed).
        /// - plain: find is literal text, replace is inserted as is;
        /// - matchWildCards: in find, * stands for any text and ? for one character;
        /// - useRegex: find is the regular expression and replace may use $1 group references;
        /// - matchCase: case-sensitive when true; wholeWordOnly: only matches not joined to a letter,
        ///   digit or underscore on either side.
        /// regexPattern is the one pattern the user gives for the wildcard and regex modes: when it is
        /// not empty in those modes, the pair is applied only to text that the pattern matches.
        /// </summary>
        public string ReplaceString(string input, string find, string replace, bool wholeWordOnly, bool matchCase, bool matchWildCards, bool useRegex, string regexPattern)
        {
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(find))
                return input;
            replace = replace ?? "";
            var options = matchCase ? RegexOptions.None : RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

            if ((useRegex || matchWildCards) && !string.IsNullOrEmpty(regexPattern) && !Regex.IsMatch(input, regexPattern, options))
                return input;

            if (!useRegex && !matchWildCards && !wholeWordOnly && matchCase)
                return input.Replace(find, replace);

            string pattern;
            if (useRegex)
                pattern = find;
            else if (matchWildCards)
                pattern = WildcardToRegex(find);
            else
                pattern = Regex.Escape(find);
            if (wholeWordOnly)
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";

            var regex = new Regex(pattern, options);
            if (!regex.IsMatch(input))
                return input;
            if (useRegex)
                return regex.Replace(input, replace);
            return regex.Replace(input, m => replace);
        }

        private static string WildcardToRegex(string find)
        {
            var sb = new StringBuilder();
            foreach (char c in find)
            {
                if (c == '*')
                    sb.Append(".*?");
                else if (c == '?')
                    sb.Append('.');
                else
                    sb.Append(Regex.Escape(c.ToString()));
            }
            return sb.ToString();
        }
    }
}
