/*
 * Inherits the bracket dialect's quoting and parameter naming, adding nothing.
 */
using BracketDialects;

namespace SqlServerDialects {
    internal class SqlServerDialect : BracketDialect {
        public SqlServerDialect() {
        }
    }
}
