using System;
using System.Data.SqlClient;
using System.IO;
using SqlServerStandIn;
using Xunit;

namespace ALPHA.DORNENIA.DAL.Tests
{
    // Starts the SQL Server stand-in with the shipped schema and points INTERNOS at it.
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var server = new TdsServer(Path.Combine(AppContext.BaseDirectory, "schema.sql"), 0);
            Environment.SetEnvironmentVariable("INTERNOS", "Data Source=127.0.0.1," + server.Port + ";User ID=sa");
        }

        // Puts in rows that no DA writes (clientes, Pais).
        public static void Execute(string sql, params (string Name, object Value)[] values)
        {
            using (var connection = new SqlConnection(Environment.GetEnvironmentVariable("INTERNOS")))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                foreach (var value in values)
                {
                    // Use DBNull.Value for SQL NULL; a parameter whose value is null counts as
                    // missing.
                    command.Parameters.AddWithValue(value.Name, value.Value);
                }
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Tests marked [Collection("Database")] share this one fixture and run serially, so the server
    /// and variable are set up once.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
