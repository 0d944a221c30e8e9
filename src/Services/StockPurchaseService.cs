/*
 * Stores, lists and deletes stock purchase rows in a SQLite table through Dapper. Each method
 * opens its own connection from Database.GetConnection and disposes it on return, so no state is
 * shared between calls. Dates are stored as text so the report can compare them by calendar day.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using DalriZo.Data;

namespace DalriZo.Services
{
    public static class StockPurchaseService
    {
        public static void AddStockPurchase(DateTime purchaseDate, decimal amount, string description, string category, int userId)
        {
            using var conn = Database.GetConnection();

            // PurchaseDate keeps only the day, while CreatedAt stores local time to the second in
            // a fixed-width form, so sorting it as text also sorts it by time.
            conn.Execute(@"INSERT INTO StockPurchases
                  (PurchaseDate, Amount, Description, Category, UserId, CreatedAt)
                  VALUES
                  (@PurchaseDate, @Amount, @Description, @Category, @UserId, @CreatedAt)",
                new
                {
                    PurchaseDate = purchaseDate.ToString("yyyy-MM-dd"),
                    Amount = amount,
                    Description = description,
                    Category = category,
                    UserId = userId,
                    CreatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
        }

        public static List<dynamic> GetStockPurchaseReport(DateTime from, DateTime to, int? userId)
        {
            using var conn = Database.GetConnection();

            string start = from.Date.ToString("yyyy-MM-dd");
            // Adding one day and comparing with < includes the whole of the to day.
            string end = to.Date.AddDays(1).ToString("yyyy-MM-dd");

            // The LEFT JOIN keeps purchases whose user row is missing, with CreatedBy null.
            var sql = @"
                SELECT
                    sp.Id,
                    sp.PurchaseDate,
                    sp.Amount,
                    sp.Description,
                    sp.Category,
                    u.Username AS CreatedBy,
                    sp.CreatedAt
                FROM StockPurchases sp
                LEFT JOIN Users u ON u.Id = sp.UserId
                WHERE DATE(sp.PurchaseDate) >= DATE(@Start)
                     AND DATE(sp.PurchaseDate) < DATE(@End)
            ";

            // A null userId leaves the filter off, so every user's purchases are returned.
            if (userId.HasValue)
                sql += " AND sp.UserId = @UserId";

            // This sorts by when each purchase was recorded, not by its purchase date.
            sql += " ORDER BY sp.CreatedAt DESC";

            return conn.Query(sql, new
            {
                Start = start,
                End = end,
                UserId = userId
            }).ToList();
        }

        public static void DeleteStockPurchase(int id)
        {
            using var conn = Database.GetConnection();

            // An unknown id deletes nothing and raises no error.
            conn.Execute("DELETE FROM StockPurchases WHERE Id = @Id",
                new { Id = id });
        }
    }
}
