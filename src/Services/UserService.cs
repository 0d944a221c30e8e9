/*
 * Reads and writes Users rows for the user screens. Listing, adding and status changes require
 * the caller's Role to be Admin; the business profile update is open to any signed-in user and
 * touches only that user's own row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class UserService
    {
        private static void RequireAdmin(User currentUser)
        {
            if (currentUser?.Role != "Admin")
                throw new UnauthorizedAccessException("Only administrators can manage user accounts.");
        }

        public static List<User> GetAllUsers(User currentUser)
        {
            RequireAdmin(currentUser);

            using var connection = Database.GetConnection();

            return connection.Query<User>(
                @"SELECT Id, Username, Role, IsActive, BusinessName, BusinessLocation,
                         PhoneNumber, BusinessProfileCompleted
                  FROM Users
                  ORDER BY Id").ToList();
        }

        public static bool AddUser(User currentUser, User newUser)
        {
            RequireAdmin(currentUser);

            string username = newUser.Username.Trim().ToLower();

            using var connection = Database.GetConnection();

            int existing = connection.ExecuteScalar<int>(
                "SELECT COUNT(1) FROM Users WHERE LOWER(Username) = @Username",
                new { Username = username });

            if (existing > 0)
                return false;

            // A new account has no business details yet, so its profile starts incomplete.
            connection.Execute(
                @"INSERT INTO Users (Username, Password, Role, IsActive, CreatedAt, BusinessProfileCompleted)
                  VALUES (@Username, @Password, @Role, @IsActive, @CreatedAt, 0)",
                new
                {
                    Username = username,
                    Password = AuthService.HashPassword(newUser.Password),
                    newUser.Role,
                    IsActive = newUser.IsActive ? 1 : 0,
                    CreatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });

            return true;
        }

        public static void ToggleUserStatus(User currentUser, int userId, bool isActive)
        {
            RequireAdmin(currentUser);

            if (!isActive && userId == currentUser.Id)
                throw new InvalidOperationException("You cannot deactivate your own user account.");

            using var connection = Database.GetConnection();

            if (!isActive)
            {
                bool isActiveAdmin = connection.ExecuteScalar<int>(
                    "SELECT COUNT(1) FROM Users WHERE Id = @Id AND Role = 'Admin' AND IsActive = 1",
                    new { Id = userId }) > 0;

                int activeAdmins = connection.ExecuteScalar<int>(
                    "SELECT COUNT(1) FROM Users WHERE Role = 'Admin' AND IsActive = 1");

                if (isActiveAdmin && activeAdmins <= 1)
                    throw new InvalidOperationException("The last active administrator account cannot be deactivated.");
            }

            connection.Execute(
                "UPDATE Users SET IsActive = @IsActive WHERE Id = @Id",
                new { IsActive = isActive ? 1 : 0, Id = userId });
        }

        public static void UpdateBusinessProfile(User currentUser, string businessName, string phoneNumber, string businessLocation)
        {
            // Same rule as DatabaseInitializer: the profile counts as complete only when all three hold text.
            bool completed =
                !string.IsNullOrWhiteSpace(businessName) &&
                !string.IsNullOrWhiteSpace(phoneNumber) &&
                !string.IsNullOrWhiteSpace(businessLocation);

            using var connection = Database.GetConnection();

            connection.Execute(
                @"UPDATE Users
                  SET BusinessName = @BusinessName,
                      PhoneNumber = @PhoneNumber,
                      BusinessLocation = @BusinessLocation,
                      BusinessProfileCompleted = @Completed
                  WHERE Id = @Id",
                new
                {
                    BusinessName = businessName,
                    PhoneNumber = phoneNumber,
                    BusinessLocation = businessLocation,
                    Completed = completed ? 1 : 0,
                    Id = currentUser.Id
                });

            currentUser.BusinessName = businessName;
            currentUser.PhoneNumber = phoneNumber;
            currentUser.BusinessLocation = businessLocation;
            currentUser.BusinessProfileCompleted = completed;
        }
    }
}
