/*
 * Key-value store over the Settings table: Get reads one key's value and Set inserts or overwrites
 * it with a single upsert, each on its own connection.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;

namespace DalriZo.Services;

public static class SettingsService
{
    public static string Get(string key)
    {
        using var conn = Database.GetConnection();

        string sql = @"
SELECT Value
FROM Settings
WHERE Key = @Key
";

        // A missing key and a NULL value both come back as an empty string, so callers cannot tell
        // an unset key from a blank one.
        return conn.QuerySingleOrDefault<string>(
            sql,
            new { Key = key }) ?? string.Empty;
    }

    public static void Set(
        string key,
        string value)
    {
        using var conn = Database.GetConnection();

        // ON CONFLICT(Key) depends on Key being unique; excluded.Value is the value this insert
        // proposed.
        string sql = @"
                INSERT INTO Settings (Key, Value)
                VALUES (@Key, @Value)
                ON CONFLICT(Key)
                DO UPDATE SET Value = excluded.Value;
            ";

        conn.Execute(
            sql,
            new
            {
                Key = key,
                Value = value
            });
    }
}
