using System.Text;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Text clean-up for the XML based exports.
    /// </summary>
    public static class CTextHelper
    {
        /// <summary>
        /// Drops every character that XML 1.0 does not allow (control characters other than tab,
        /// line feed and carriage return, lone surrogates, U+FFFE and U+FFFF).
        /// </summary>
        public static string RemoveIllegalXMLCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                {
                    sb.Append(c).Append(text[++i]);
                    continue;
                }
                if (c == '\t' || c == '\n' || c == '\r' || (c >= ' ' && c <= '\uD7FF') || (c >= '\uE000' && c <= '\uFFFD'))
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
