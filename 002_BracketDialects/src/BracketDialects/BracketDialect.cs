using System.Globalization;
using Dialects;
using Native;

namespace BracketDialects {
    internal class BracketDialect : SqlSyntax {
        public BracketDialect() {
            OpenQuote = "[";
            CloseQuote = "]";
            ParameterMarker = "@";
        }
 internal override string FormatParameter(int index) {
            return NativeLoader.DecodeBase64Text("QABwAA==") /* "@p" */ + index.ToString(CultureInfo.InvariantCulture);
        }
    }
}
