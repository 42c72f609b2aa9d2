using System.Globalization;
using Dialects;
using Native;

namespace QuoteDialects {
    internal class QuoteDialect : SqlSyntax {
        public QuoteDialect() {
            OpenQuote = "\"";
            CloseQuote = "\"";
            ParameterMarker = "@";
        }
 internal override string FormatParameter(int index) {
            return NativeLoader.DecodeBase64Text("QABwAA==") /* "@p" */ + index.ToString(CultureInfo.InvariantCulture);
        }
    }
}
