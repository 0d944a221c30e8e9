/*
 * Checks a username and password against the Users table and keeps stored passwords hashed. Login
 * looks up an active user, VerifyPassword accepts either the salted PBKDF2 format or an older
 * unsalted SHA-256 hex, and a match on the older format is rehashed through HashPassword and
 * written back. HasAnyUser reports whether any account exists at all.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using System;
using System.Security.Cryptography;
using System.Text;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class AuthService
    {
        public static User? Login(string username, string password)
        {
            using var conn =
                new SqliteConnection(
                    $"Data Source={DatabaseInitializer.DatabasePath}");

            // The query compares against the trimmed, lowercased name, so " Admin " and "admin"
            // look up the same row.
            string normalizedUsername = username.Trim().ToLower();

            var user =
                conn.QueryFirstOrDefault<User>(
                    @"SELECT * FROM Users
                WHERE Username = @Username
                AND IsActive = 1",
                    new
                    {
                        Username = normalizedUsername
                    });

            // An unknown, inactive or wrong-password user all give null, so callers cannot tell
            // these cases apart.
            if (user == null)
                return null;

            if (!VerifyPassword(password, user.Password))
                return null;

            // A hash stored before salting is replaced by a salted one at its first match.
            if (!user.Password.StartsWith("PBKDF2$"))
            {
                user.Password = HashPassword(password);
                conn.Execute(
                    "UPDATE Users SET Password = @Password WHERE Id = @Id",
                    new { user.Password, user.Id });
            }

            return user;
        }

        public static bool HasAnyUser()
        {
            using var conn =
                Database.GetConnection();

            using var cmd =
                conn.CreateCommand();

            cmd.CommandText =
                "SELECT COUNT(1) FROM Users";

            int count =
                Convert.ToInt32(
                    cmd.ExecuteScalar());

            return count > 0;
        }

        /// <summary>
        /// Gives each password its own random salt and PBKDF2-SHA256 rounds, stored as
        /// "PBKDF2$rounds$salt$hash", so equal passwords are stored differently.
        /// </summary>
        public static string HashPassword(
            string password)
        {
            // 16 random bytes give a 24-character Base64 salt field.
            byte[] salt = new byte[16];

            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);

            return $"PBKDF2${PasswordRounds}${Convert.ToBase64String(salt)}$" +
                Convert.ToBase64String(DeriveHash(password, salt, PasswordRounds));
        }

        /// <summary>
        /// The round count is written into every hash and read back by VerifyPassword, so changing
        /// it affects only new hashes and old ones still verify.
        /// </summary>
        private const int PasswordRounds = 100000;

        private static byte[] DeriveHash(string password, byte[] salt, int rounds)
        {
            using var pbkdf2 =
                new Rfc2898DeriveBytes(password, salt, rounds, HashAlgorithmName.SHA256);

            // 32 bytes is the SHA-256 output size, stored as a 44-character Base64 field.
            return pbkdf2.GetBytes(32);
        }

        // Hashes stored before salting are one unsalted SHA-256 round in uppercase hex.
        private static bool VerifyPassword(string password, string stored)
        {
            string[] parts = stored.Split('$');

            // Anything that is not exactly four '$'-separated parts led by "PBKDF2" falls back to
            // the older check.
            if (parts.Length != 4 || parts[0] != "PBKDF2")
            {
                using var sha =
                    SHA256.Create();

                byte[] bytes =
                    sha.ComputeHash(
                        Encoding.UTF8.GetBytes(password));

                return stored == Convert.ToHexString(bytes);
            }

            // Salt and rounds come from the stored string, e.g. "PBKDF2$100000$salt$hash"
            // re-derives with 100000 rounds.
            byte[] hash = DeriveHash(
                password,
                Convert.FromBase64String(parts[2]),
                int.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));

            return parts[3] == Convert.ToBase64String(hash);
        }
    }
}
