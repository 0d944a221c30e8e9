/*
 * Stores service category names in the ServiceCategories table and keeps each name unique by
 * checking before every insert or rename. Every method opens its own connection through
 * Database.GetConnection and disposes it on return, so the methods share no state and can be
 * called in any order. Renaming also rewrites the category text stored on SaleItems rows. Deletion
 * is refused while any Services row still points at the category's Id.
 */
using DalriZo.Data;
using DalriZo.Models;
using Dapper;

namespace DalriZo.Services
{
    public static class ServiceCategoryService
    {
        // ============================================================
        // ADD CATEGORY
        // ============================================================
        public static bool AddCategory(string name)
        {
            using var conn = Database.GetConnection();

            // The duplicate check uses the trimmed name, so " Hair " and "Hair" collide; whether
            // case matters depends on the column's collation. A null name throws at Trim, and a
            // blank name trims to an empty string that this method does not reject.
            int exists = conn.ExecuteScalar<int>(
                @"SELECT COUNT(1)
                  FROM ServiceCategories
                  WHERE Name = @Name",
                new { Name = name.Trim() }
            );

            // A duplicate is reported only by returning false and is never thrown, so callers must
            // check the result.
            if (exists > 0)
                return false;

            conn.Execute(
                @"INSERT INTO ServiceCategories (Name)
                  VALUES (@Name)",
                new { Name = name.Trim() }
            );

            return true;
        }

        // ============================================================
        // GET ALL CATEGORIES
        // ============================================================
        public static List<string> GetAllCategories()
        {
            using var conn = Database.GetConnection();

            // Returns names only, sorted by Name; GetAllCategoryRecords is the variant that also
            // carries Id.
            return conn.Query<string>(
                @"SELECT Name
                  FROM ServiceCategories
                  ORDER BY Name"
            ).ToList();
        }

        // ============================================================
        // GET ALL CATEGORY RECORDS
        // ============================================================
        public static List<ServiceCategory> GetAllCategoryRecords()
        {
            using var conn = Database.GetConnection();

            // Dapper fills ServiceCategory by matching the Id and Name columns to property names.
            return conn.Query<ServiceCategory>(
                @"SELECT
                    Id,
                    Name
                  FROM ServiceCategories
                  ORDER BY Name"
            ).ToList();
        }

        // ============================================================
        // RENAME CATEGORY
        // ============================================================
        public static bool RenameCategory(string oldName, string newName)
        {
            using var conn = Database.GetConnection();

            // Both names are trimmed first, so the comparison below and both SQL lookups use the
            // same form.
            oldName = oldName.Trim();
            newName = newName.Trim();

            // Only an unchanged name returns here; a case-only change such as "hair" to "Hair" is
            // saved below.
            if (oldName.Equals(
                    newName,
                    StringComparison.Ordinal))
            {
                return true;
            }

            int exists = conn.ExecuteScalar<int>(
                @"SELECT COUNT(1)
                  FROM ServiceCategories
                  WHERE Name = @Name",
                new { Name = newName }
            );

            if (exists > 0)
                return false;

            // The row is matched by its old name; if no category has that name, nothing changes,
            // yet the method still returns true.
            conn.Execute(
                @"UPDATE ServiceCategories
                  SET Name = @NewName
                  WHERE Name = @OldName",
                new
                {
                    OldName = oldName,
                    NewName = newName
                }
            );

            // SaleItems hold the category as text rather than as an Id, so past sale lines are
            // rewritten to keep them matching the renamed category.
            conn.Execute(
                @"UPDATE SaleItems
                  SET ServiceCategory = @NewName
                  WHERE ServiceCategory = @OldName",
                new
                {
                    OldName = oldName,
                    NewName = newName
                }
            );

            return true;
        }

        // ============================================================
        // DELETE CATEGORY
        // ============================================================
        public static bool DeleteCategory(string name)
        {
            using var conn = Database.GetConnection();

            name = name.Trim();

            // ExecuteScalar<int?> yields null when no row matches, which leads to the false return
            // below.
            int? categoryId = conn.ExecuteScalar<int?>(
                @"SELECT Id
                  FROM ServiceCategories
                  WHERE Name = @Name
                  LIMIT 1",
                new { Name = name }
            );

            if (!categoryId.HasValue)
                return false;

            // Counts every service in the category, active or not, because IsActive is not
            // filtered.
            int serviceCount =
                conn.ExecuteScalar<int>(
                    @"SELECT COUNT(1)
                      FROM Services
                      WHERE CategoryId = @CategoryId",
                    new { CategoryId = categoryId.Value }
                );

            if (serviceCount > 0)
            {
                // With 1 service the message reads "still has 1 current service assigned to it";
                // with 3 it reads "3 current services". Callers must catch this separately from
                // the false returned for an unknown name.
                throw new InvalidOperationException(
                    $"This category cannot be deleted because it still has " +
                    $"{serviceCount} current service" +
                    $"{(serviceCount == 1 ? "" : "s")} assigned to it.");
            }

            int rows =
                conn.Execute(
                    @"DELETE FROM ServiceCategories
                      WHERE Id = @CategoryId",
                    new { CategoryId = categoryId.Value }
                );

            // True only when the row found above was actually removed.
            return rows > 0;
        }
    }
}
