/*
 * Base for database dialects: subclasses set the quote and parameter strings and format each
 * parameter by its index.
 */
namespace Dialects {
    /// <summary>
    /// How a database writes identifiers and parameters.
    /// </summary>
    internal abstract class SqlSyntax {
        public string OpenQuote { get; protected set; }
        public string CloseQuote { get; protected set; }
        public string ParameterMarker { get; protected set; }

        internal abstract string FormatParameter(int index);

        /// <summary>
        /// A null OpenQuote or CloseQuote adds nothing, since C# string concatenation treats null
        /// as empty.
        /// </summary>
        public string Quote(string name) {
            return OpenQuote + name + CloseQuote;
        }
    }
}
