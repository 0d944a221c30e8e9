/*
 * Manages purchase categories with soft deletion. Adding first checks for an active category with
 * the same trimmed name. Listing returns only active rows sorted by name. Deleting clears IsActive
 * instead of removing the row, so a retired name can be added again as a new row.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services;

public static class StockPurchaseCategoryService
{
    /// <summary>
    /// Returns false without inserting when an active category already has this trimmed name. A
    /// null name throws on Trim.
    /// </summary>
    public static bool AddCategory(string name)
    {
        using var connection = Database.GetConnection();

        var existingCount = connection.ExecuteScalar<int>(
            @"SELECT COUNT(1)
                  FROM StockPurchaseCategories
                  WHERE Name = @Name AND IsActive = 1",
            new { Name = name.Trim() });

        if (existingCount > 0)
            return false;

        connection.Execute(
            @"INSERT INTO StockPurchaseCategories
                  (Name, IsActive, CreatedAt)
                  VALUES
                  (@Name, 1, @CreatedAt)",
            new
            {
                Name = name.Trim(),
                CreatedAt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            });

        return true;
    }

    public static List<StockPurchaseCategory> GetActiveCategories()
    {
        using var connection = Database.GetConnection();

        return connection.Query<StockPurchaseCategory>(
            @"SELECT
                    Id,
                    Name,
                    IsActive,
                    CreatedAt
                  FROM StockPurchaseCategories
                  WHERE IsActive = 1
                  ORDER BY Name").ToList();
    }

    /// <summary>
    /// An id that matches no row updates nothing and raises no error.
    /// </summary>
    public static void DeleteCategory(int id)
    {
        using var connection = Database.GetConnection();

        connection.Execute(
            @"UPDATE StockPurchaseCategories
                  SET IsActive = 0
                  WHERE Id = @Id",
            new { Id = id });
    }
}
