namespace CyleRio.Library
{
    public static class StringHelper
    {
        /// <summary>
        /// A request value without the characters that break SQL or HTML text (quotes, semicolons,
        /// comment dashes, angle brackets); trimmed when trim is true.
        /// </summary>
        public static string GetSafeValue(string value, bool trim)
        {
            if (value == null)
                return "";
            value = value.Replace("'", "").Replace("\"", "").Replace(";", "").Replace("--", "").Replace("<", "").Replace(">", "");
            return trim ? value.Trim() : value;
        }
    }
}
