/*
 * Keeps a single row of SMS gateway settings. GetSettings reads the first SmsSettings row,
 * IsConfigured reports whether that row exists and is enabled, and SaveSettings replaces whatever
 * is stored with the values given. Reads map columns by position, so the table's column order must
 * match the reader's order.
 */
using DalriZo.Data;
using Microsoft.Data.Sqlite;

namespace DalriZo.Services
{
    public class SmsSettings
    {
        public int Id { get; set; }
        public string ApiUrl { get; set; } = "";
        public string HttpMethod { get; set; } = "POST";
        public string UserId { get; set; } = "";
        public string Password { get; set; } = "";
        public string SenderId { get; set; } = "";
        public bool IsEnabled { get; set; }
    }

    public static class SmsSettingsService
    {
        public static SmsSettings? GetSettings()
        {
            using var conn = Database.GetConnection();
            var cmd = conn.CreateCommand();
            // SELECT * is read by index, so the columns must be Id, ApiUrl, HttpMethod, UserId,
            // Password, SenderId and IsEnabled, in that order. A NULL in any text column makes
            // GetString throw.
            cmd.CommandText = "SELECT * FROM SmsSettings LIMIT 1";

            using var reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                return new SmsSettings
                {
                    Id = reader.GetInt32(0),
                    ApiUrl = reader.GetString(1),
                    HttpMethod = reader.GetString(2),
                    UserId = reader.GetString(3),
                    Password = reader.GetString(4),
                    SenderId = reader.GetString(5),
                    IsEnabled = reader.GetInt32(6) == 1
                };
            }

            // An empty table gives null rather than a default settings object.
            return null;
        }

        public static bool IsConfigured()
        {
            var s = GetSettings();
            // Both a missing row and a saved row with IsEnabled false count as not configured.
            return s != null && s.IsEnabled;
        }

        public static void SaveSettings(SmsSettings settings)
        {
            using var conn = Database.GetConnection();

            // Deleting every row before the insert keeps at most one row in the table. Id is not
            // inserted, so the database assigns the new row's Id, and the Id read by GetSettings
            // is not carried over.
            var deleteCmd = conn.CreateCommand();
            deleteCmd.CommandText = "DELETE FROM SmsSettings";
            deleteCmd.ExecuteNonQuery();

            var cmd = conn.CreateCommand();
            cmd.CommandText = @"
                INSERT INTO SmsSettings 
                (ApiUrl, HttpMethod, UserId, Password, SenderId, IsEnabled)
                VALUES (@ApiUrl, @HttpMethod, @UserId, @Password, @SenderId, @IsEnabled)
            ";

            cmd.Parameters.AddWithValue("@ApiUrl", settings.ApiUrl);
            cmd.Parameters.AddWithValue("@HttpMethod", settings.HttpMethod);
            cmd.Parameters.AddWithValue("@UserId", settings.UserId);
            cmd.Parameters.AddWithValue("@Password", settings.Password);
            cmd.Parameters.AddWithValue("@SenderId", settings.SenderId);
            // Stored as 1 or 0, which GetSettings reads back through the == 1 test.
            cmd.Parameters.AddWithValue("@IsEnabled", settings.IsEnabled ? 1 : 0);

            cmd.ExecuteNonQuery();
        }
    }
}
