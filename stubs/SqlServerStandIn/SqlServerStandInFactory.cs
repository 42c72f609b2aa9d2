// Stand-in for SQL Server, the program's database, which can't be had here: an ADO.NET
// DbProviderFactory over Mono.Data.Sqlite that runs the program's T-SQL on a SQLite file. Its
// commands move each "TOP n" to a "LIMIT n" at the end of the SELECT that holds it.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new SqliteConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }
    }
}
