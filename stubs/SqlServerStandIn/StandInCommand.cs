// Stand-in for SQL Server's command (see SqlServerStandInFactory.cs): a SqliteCommand whose T-SQL
// has each "TOP n" moved to a "LIMIT n" at the end of its SELECT before it runs.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class StandInCommand : DbCommand
    {
        /// <summary>
        /// Only a bare digit count after TOP is matched, so the TOP (n) form, which SQL Server
        /// accepts, stays in the text as it stands.
        /// </summary>
        private static readonly Regex Top = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private readonly SqliteCommand inner = new SqliteCommand();

        public override string CommandText { get; set; }

        /// <summary>
        /// Moves each TOP n to a LIMIT n where its SELECT ends: at the parenthesis that closes the
        /// subquery holding it, or at the end of the text.
        /// </summary>
        public static string ToSqlite(string sql)
        {
            Match match;
            while ((match = Top.Match(sql)).Success)
            {
                string head = sql.Substring(0, match.Index) + "SELECT " + match.Groups[1].Value;
                string rest = sql.Substring(match.Index + match.Length);
                int depth = 0, end = rest.Length;
                bool quoted = false;
                for (int i = 0; i < rest.Length && end == rest.Length; i++)
                {
                    char c = rest[i];
                    if (c == '\'')
                        quoted = !quoted;
                    else if (!quoted && c == '(')
                        depth++;
                    else if (!quoted && c == ')' && depth-- == 0)
                        end = i;
                }
                // Example: in "SELECT * FROM (SELECT TOP 2 a FROM t) x" the first unmatched ")"
                // ends the subquery, giving "SELECT * FROM (SELECT a FROM t LIMIT 2 ) x";
                // SqlCommand would send the T-SQL unchanged.
                sql = head + rest.Substring(0, end).TrimEnd() + " LIMIT " + match.Groups[2].Value + " " + rest.Substring(end);
            }
            return sql;
        }

        public override int ExecuteNonQuery()
        {
            inner.CommandText = ToSqlite(CommandText);
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            inner.CommandText = ToSqlite(CommandText);
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            inner.CommandText = ToSqlite(CommandText);
            return inner.ExecuteReader(behavior);
        }

        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return inner.Connection; } set { inner.Connection = (SqliteConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (SqliteTransaction)value; } }
        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
