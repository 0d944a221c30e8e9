/*
 * Reads and writes priced services in the Services table, each tied to a ServiceCategories row by
 * CategoryId. The three read methods share one column list and join to the category so its name
 * arrives as CategoryName; because the join is INNER, a service whose CategoryId matches no
 * category is left out. AddService and UpdateService trim the name, reject blank names and
 * negative prices, and keep a name unique within its category. SetActiveStatus hides or shows a
 * service without deleting it, and each call opens and disposes its own connection.
 */
using DalriZo.Data;
using DalriZo.Models;
using Microsoft.Data.Sqlite;
using Dapper;

namespace DalriZo.Services
{
    public static class ServiceService
    {
        // =========================================================
        // GET ALL SERVICES
        // =========================================================
        public static List<Service> GetAllServices()
        {
            using var conn = Database.GetConnection();

            // Aliasing c.Name as CategoryName lets Dapper fill that property by column name.
            string sql = @"
                SELECT
                    s.Id,
                    s.Name,
                    s.CategoryId,
                    c.Name AS CategoryName,
                    s.Price,
                    s.IsActive
                FROM Services s
                INNER JOIN ServiceCategories c
                    ON c.Id = s.CategoryId
                ORDER BY s.Name;
                ";

            return conn.Query<Service>(sql).ToList();
        }

        // =========================================================
        // GET ACTIVE SERVICES ONLY
        // =========================================================
        public static List<Service> GetActiveServices()
        {
            using var conn = Database.GetConnection();

            // This is the same query as GetAllServices with an IsActive = 1 filter, so a
            // deactivated service drops out here but still appears in GetAllServices.
            string sql = @"
                SELECT
                    s.Id,
                    s.Name,
                    s.CategoryId,
                    c.Name AS CategoryName,
                    s.Price,
                    s.IsActive
                FROM Services s
                INNER JOIN ServiceCategories c
                    ON c.Id = s.CategoryId
                WHERE s.IsActive = 1
                ORDER BY s.Name;
                ";

            return conn.Query<Service>(sql).ToList();
        }

        // =========================================================
        // GET SERVICE BY ID
        // =========================================================
        public static Service GetById(int id)
        {
            using var conn = Database.GetConnection();

            string sql = @"
                SELECT
                    s.Id,
                    s.Name,
                    s.CategoryId,
                    c.Name AS CategoryName,
                    s.Price,
                    s.IsActive
                FROM Services s
                INNER JOIN ServiceCategories c
                    ON c.Id = s.CategoryId
                WHERE s.Id = @Id;
                ";

            // Returns null when no service has this Id or when its category row is missing, so
            // callers must check for null.
            return conn.QueryFirstOrDefault<Service>(
                sql,
                new { Id = id }
            );
        }

        // =========================================================
        // ADD SERVICE
        // =========================================================
        public static bool AddService(
            string name,
            int categoryId,
            decimal price)
        {
            using var conn = Database.GetConnection();

            // A null name throws here, before any validation runs.
            name = name.Trim();

            // Because the name is trimmed first, "   " becomes empty and is rejected.
            if (string.IsNullOrWhiteSpace(name))
                return false;

            // Only negative prices are refused: -1 returns false, while 0 is accepted as a free
            // service.
            if (price < 0)
                return false;

            // Uniqueness is per category, so "Cut" may exist in two categories but not twice in
            // the same one.
            int exists = conn.ExecuteScalar<int>(
                @"
                SELECT COUNT(1)
                FROM Services
                WHERE Name = @Name
                  AND CategoryId = @CategoryId;
                ",
                new
                {
                    Name = name,
                    CategoryId = categoryId
                }
            );

            if (exists > 0)
                return false;

            // New services always start active, with IsActive set to 1.
            conn.Execute(
                @"
                INSERT INTO Services
                (
                    Name,
                    CategoryId,
                    Price,
                    IsActive
                )
                VALUES
                (
                    @Name,
                    @CategoryId,
                    @Price,
                    1
                );
                ",
                new
                {
                    Name = name,
                    CategoryId = categoryId,
                    Price = price
                }
            );

            return true;
        }

        // =========================================================
        // UPDATE SERVICE
        // =========================================================
        public static bool UpdateService(
            int id,
            string name,
            int categoryId,
            decimal price)
        {
            using var conn = Database.GetConnection();

            name = name.Trim();

            if (string.IsNullOrWhiteSpace(name))
                return false;

            if (price < 0)
                return false;

            // The Id <> @Id condition leaves out the row being edited, so saving a service with
            // its own unchanged name does not count as a duplicate.
            int exists = conn.ExecuteScalar<int>(
                @"
                SELECT COUNT(1)
                FROM Services
                WHERE Name = @Name
                  AND CategoryId = @CategoryId
                  AND Id <> @Id;
                ",
                new
                {
                    Id = id,
                    Name = name,
                    CategoryId = categoryId
                }
            );

            if (exists > 0)
                return false;

            // IsActive is left as it is; when no service has this id, rows is 0 and the method
            // returns false.
            int rows = conn.Execute(
                @"
                UPDATE Services
                SET
                    Name = @Name,
                    CategoryId = @CategoryId,
                    Price = @Price
                WHERE Id = @Id;
                ",
                new
                {
                    Id = id,
                    Name = name,
                    CategoryId = categoryId,
                    Price = price
                }
            );

            return rows > 0;
        }

        // =========================================================
        // TOGGLE ACTIVE STATUS
        // =========================================================
        public static bool SetActiveStatus(int id, bool isActive)
        {
            using var conn = Database.GetConnection();

            // The flag is stored as 1 or 0, matching the IsActive = 1 filter in GetActiveServices.
            // Only an unknown id gives false, because SQLite counts a matched row even when its
            // value does not change.
            int rows = conn.Execute(
                @"
                UPDATE Services
                SET IsActive = @IsActive
                WHERE Id = @Id;
                ",
                new
                {
                    Id = id,
                    IsActive = isActive ? 1 : 0
                }
            );

            return rows > 0;
        }
    }
}
