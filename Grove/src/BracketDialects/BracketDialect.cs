/*
 * Sets up a SQL syntax that quotes identifiers in square brackets and names parameters by position
 * with an at-sign marker.
 */
using System.Globalization;
using Dialects;

namespace BracketDialects {
    internal class BracketDialect : SqlSyntax {
        public BracketDialect() {
            OpenQuote = "[";
            CloseQuote = "]";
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
