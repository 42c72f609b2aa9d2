/*
 * Sets up a SQL syntax that quotes identifiers in double quotes and names parameters by position
 * with an at-sign marker.
 */
using System.Globalization;
using Dialects;

namespace QuoteDialects {
    internal class QuoteDialect : SqlSyntax {
        public QuoteDialect() {
            OpenQuote = "\"";
            CloseQuote = "\"";
            ParameterMarker = "@";
        }
 /// <summary>
 /// Appends the index with invariant-culture digits, so the name never depends on the thread's
 /// culture.
 /// </summary>
 internal override string FormatParameter(int index) {
            return NativeRuntime.NativeLoader.DecodeString("QABwAA==") /* "@p" */ + index.ToString(CultureInfo.InvariantCulture);
        }
    }
}
