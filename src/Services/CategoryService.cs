/*
 * Stores and lists product categories through Dapper. Categories are returned sorted by name, and
 * a category is deleted only while no product still points at it.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class CategoryService
    {
        public static void AddCategory(string name)
        {
            using var conn = Database.GetConnection();
            conn.Open();

            conn.Execute(
                "INSERT INTO Categories (Name) VALUES (@Name)",
                new { Name = name }
            );
        }

        public static List<Category> GetAllCategories()
        {
            using var conn = Database.GetConnection();
            conn.Open();

            return conn.Query<Category>(
                "SELECT * FROM Categories ORDER BY Name"
            ).ToList();
        }
        /// <summary>
        /// Returns false without deleting when any product still uses the category, e.g. a count of
        /// 3 leaves the row in place; true means the delete statement ran.
        /// </summary>
        public static bool DeleteCategory(int categoryId)
        {
            using var conn = Database.GetConnection();
            conn.Open();

            int count = conn.ExecuteScalar<int>(
                "SELECT COUNT(*) FROM Products WHERE CategoryId = @Id",
                new { Id = categoryId }
            );

            if (count > 0)
                return false;

            conn.Execute(
                "DELETE FROM Categories WHERE Id = @Id",
                new { Id = categoryId }
            );

            return true;
        }
    }
}
