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

            if (user == null)
                return null;

            string hashedInput = HashPassword(password);

            if (user.Password != hashedInput)
                return null;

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

        public static string HashPassword(
            string password)
        {
            using var sha =
                SHA256.Create();

            byte[] bytes =
                sha.ComputeHash(
                    Encoding.UTF8.GetBytes(password));

            return Convert.ToHexString(bytes);
        }
    }
}
