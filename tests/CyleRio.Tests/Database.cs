/*
 * Recreates an empty SQLite file, cyle-tests.db, beside the test binaries by running schema.sql,
 * once for the "database" collection, so every test class in it shares the one store.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace CyleRio.Tests
{
    /// <summary>
    /// A fresh database from the program's schema for the tests of the data layer.
    /// </summary>
    public class Database
    {
        public Database()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cyle-tests.db");
            // File.Delete does nothing when the file is missing, so the first run needs no check.
            File.Delete(file);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                    command.ExecuteNonQuery();
                }
            }
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
