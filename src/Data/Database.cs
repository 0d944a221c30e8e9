/*
 * Opens a new connection to the file at DatabaseInitializer.DatabasePath with SQLite foreign-key
 * enforcement on, and returns it open.
 */
using Microsoft.Data.Sqlite;

namespace DalriZo.Data;

public static class Database
{
    public static SqliteConnection GetConnection()
    {
        string connectionString =
            "Data Source=" + DatabaseInitializer.DatabasePath;

        var connection =
            new SqliteConnection(connectionString);

        connection.Open();

        using var command =
            connection.CreateCommand();

        command.CommandText =
            "PRAGMA foreign_keys = ON;";

        command.ExecuteNonQuery();

        return connection;
    }
}
