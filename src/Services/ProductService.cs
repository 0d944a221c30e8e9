/*
 * Keeps the Products table in the local SQLite database through stateless static methods, each of
 * which opens its own connection from Database.GetConnection and disposes it before returning.
 * Inserts are restricted by the caller's Role, while the update, activation and stock methods take
 * plain ids and values. Deletion runs in one transaction that checks SaleItems, UnpaidSaleItems
 * and StockMovements first. If only import history exists, it writes a reversal movement through
 * StockMovementService before removing the row. GenerateUniqueBarcode produces a 13-digit
 * check-digit code that no product row holds yet.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using DalriZo.Data;
using DalriZo.Models;
using DalriZo.Services;



namespace DalriZo.Services
{
    public static class ProductService
    {
        public static bool AddProduct(User currentUser, Product product)
        {
            // The role test is an exact, case-sensitive string match, so a role stored as "admin"
            // is rejected.
            if (currentUser.Role != "Admin")
                throw new UnauthorizedAccessException("Only administrators can add products.");
            using var conn = Database.GetConnection();

            string sql = @"INSERT INTO Products
        (Name, Barcode, BuyingPrice, Price, Stock, CategoryId, UnitOfMeasure)
      VALUES
        (@Name, @Barcode, @BuyingPrice, @Price, @Stock, @CategoryId, @UnitOfMeasure)";

            try
            {

                conn.Execute(sql, product);
                return true;
            }

            catch (SqliteException ex) when (ex.SqliteErrorCode == 19)
            {
                return false;
          
            }

        }

        public static int AddProductAndGetId(User currentUser, Product product)
        {
            if (currentUser.Role != "Admin")
                throw new UnauthorizedAccessException("Only administrators can add products.");

            using var conn = Database.GetConnection();

            string sql = @"INSERT INTO Products
                (Name, Barcode, BuyingPrice, Price, Stock, CategoryId, UnitOfMeasure)
              VALUES
                (@Name, @Barcode, @BuyingPrice, @Price, @Stock, @CategoryId, @UnitOfMeasure);

              SELECT last_insert_rowid();";

            try
            {

                // Microsoft.Data.Sqlite runs both statements in one command, and because the
                // INSERT returns no rows, the scalar comes from last_insert_rowid on this same
                // connection, which is the new product's Id.
                int newId = conn.ExecuteScalar<int>(sql, product);
                return newId;
            }

            catch (SqliteException ex) when (ex.SqliteErrorCode == 19)
            {
                // A constraint violation yields 0 instead of an Id, so callers must treat 0 as
                // "not inserted".
                return 0;

            }

        }


        public static List<dynamic> GetAllProductsWithCategory()
        {
            using var conn = Database.GetConnection();

            // The LEFT JOIN keeps products with no matching category, with Category coming back
            // null for them.
            string sql = @"SELECT 
                        p.Id,
                        p.Name,
                        p.Barcode,
                        p.BuyingPrice,
                        p.Price,
                        p.Stock,
                        p.IsActive,
                        p.CategoryId,
                        p.UnitOfMeasure,
                        c.Name AS Category
                  FROM Products p
                  LEFT JOIN Categories c ON p.CategoryId = c.Id
                  ORDER BY p.Name";

            return conn.Query(sql).ToList();
        }


        public static void DeleteProduct(int productId, int userId)
        {
            using var conn = Database.GetConnection();
            using var transaction = conn.BeginTransaction();

            try
            {
                int usedInSales = conn.ExecuteScalar<int>(@"
SELECT COUNT(1)
FROM SaleItems
WHERE ProductId = @Id;
", new { Id = productId }, transaction);

                int usedInUnpaid = conn.ExecuteScalar<int>(@"
SELECT COUNT(1)
FROM UnpaidSaleItems
WHERE ProductId = @Id;
", new { Id = productId }, transaction);

                // Any reference in completed or unpaid sale lines blocks deletion before stock
                // history is examined.
                if (usedInSales > 0 || usedInUnpaid > 0)
                {
                    throw new InvalidOperationException(
                        "Cannot delete this product because it exists in sales history.");
                }

                var movementTypes = conn.Query<string>(@"
SELECT DISTINCT MovementType
FROM StockMovements
WHERE ProductId = @ProductId;
", new { ProductId = productId }, transaction).ToList();

                if (movementTypes.Count == 0)
                {
                    conn.Execute(@"
DELETE FROM Products
WHERE Id = @Id;
", new { Id = productId }, transaction);

                    transaction.Commit();
                    return;
                }

                // A null MovementType never equals "IMPORT", so it also blocks deletion.
                bool onlyImportedHistory =
                    movementTypes.All(type =>
                        string.Equals(type, "IMPORT", StringComparison.OrdinalIgnoreCase));

                if (!onlyImportedHistory)
                {
                    throw new InvalidOperationException(
                        "Cannot delete this product because it has stock movement history other than Import.");
                }

                var currentStock = conn.ExecuteScalar<int?>(@"
SELECT Stock
FROM Products
WHERE Id = @ProductId;
", new { ProductId = productId }, transaction);

                if (currentStock == null)
                {
                    throw new InvalidOperationException("The selected product could not be found.");
                }

                if (currentStock.Value < 0)
                {
                    throw new InvalidOperationException(
                        "Cannot delete this product because its stock is invalid.");
                }

                // Imported stock is reversed so the movement log balances before the row goes: for
                // example, a Stock of 12 writes a movement of -12 tagged IMPORT_REVERSAL inside
                // the same transaction.
                if (currentStock.Value > 0)
                {
                    StockMovementService.ApplyMovement(
   conn,
   transaction,
   productId,
   -currentStock.Value,
   "IMPORT_REVERSAL",
   userId,
   referenceNumber: "Imported product deletion reversal");
                }

                conn.Execute(@"
DELETE FROM Products
WHERE Id = @Id;
", new { Id = productId }, transaction);

                transaction.Commit();
            }
            catch
            {
                // Rollback failures are swallowed so that the bare throw rethrows the original
                // exception with its stack trace.
                try
                {
                    transaction.Rollback();
                }
                catch
                {
                }

                throw;
            }
        }


        public static void AdjustStock(int productId, int quantity)
        {
            using var conn = Database.GetConnection();

            // First get current stock
            int currentStock = conn.ExecuteScalar<int>(
                "SELECT Stock FROM Products WHERE Id = @Id",
                new { Id = productId });

            // A negative quantity lowers stock. For example, stock 5 with -3 gives 2, while -7
            // gives -2, which throws before anything is written.
            int newStock = currentStock + quantity;

            if (newStock < 0) throw new InvalidOperationException("Stock cannot be negative.");

            conn.Execute(
                "UPDATE Products SET Stock = @Stock WHERE Id = @Id",
                new { Stock = newStock, Id = productId });
        }


        public static bool ReduceStock(int productId, int quantity)
        {
            using var conn = Database.GetConnection();


            int currentStock = conn.ExecuteScalar<int>(
            "SELECT Stock FROM Products WHERE Id = @Id",
            new { Id = productId });



            // With stock 4, a request for 5 returns false and leaves the row unchanged. A request
            // for 4 passes and brings stock to 0.
            if (currentStock < quantity) return false;



            // The subtraction happens in SQL against the stored value rather than writing back the
            // value read above.
            conn.Execute(
           "UPDATE Products SET Stock = Stock - @Qty WHERE Id = @Id",
            new { Qty = quantity, Id = productId });


            return true;
        }
        public static void UpdateProduct(Product product)
        {
            using var conn = Database.GetConnection();

            // Stock and IsActive are deliberately not set here. They change only through the stock
            // methods, DeleteProduct and SetProductActiveState. Constraint errors are not caught
            // and reach the caller.
            string sql = @"UPDATE Products
                SET Name = @Name,
                Barcode = @Barcode,
                BuyingPrice = @BuyingPrice,
                Price = @Price,
                CategoryId = @CategoryId,
                UnitOfMeasure = @UnitOfMeasure
                WHERE Id = @Id";

            conn.Execute(sql, product);
        }

        public static void SetProductActiveState(int productId, bool isActive)
        {
            using var conn = Database.GetConnection();

            string sql = @"UPDATE Products
          SET IsActive = @IsActive
          WHERE Id = @Id";

            // The flag is stored as 1 or 0, and an affected-row count of zero means no product has
            // that Id.
            var rowsAffected = conn.Execute(sql, new
            {
                Id = productId,
                IsActive = isActive ? 1 : 0
            });

            if (rowsAffected == 0)
            {
                throw new InvalidOperationException("The selected product could not be found.");
            }
        }


        public static List<dynamic> SearchProducts(string searchText)
        {
            using var conn = Database.GetConnection();

            // Trim throws on a null searchText. Empty or blank text becomes "%%", which matches
            // every product with a non-null Name. Any % or _ typed by the user acts as a wildcard.
            searchText = $"%{searchText.Trim()}%";

            var sql = @"
SELECT
    p.Id,
    p.Name,
    p.Barcode,
    p.BuyingPrice,
    p.Price,
    p.Stock,
    p.IsActive,
    p.CategoryId,
    p.UnitOfMeasure,
    p.LastSupplierId,
    c.Name AS Category
FROM Products p
LEFT JOIN Categories c
    ON c.Id = p.CategoryId
WHERE
    p.Name LIKE @Search
    OR IFNULL(p.Barcode,'') LIKE @Search
ORDER BY p.Name;
";

            return conn.Query<dynamic>(sql, new
            {
                Search = searchText
            }).ToList();
        }

        public static List<Product> GetAllProducts()
        {
            using var conn = Database.GetConnection();
            string sql = @"SELECT
                Id,
                Name,
                Barcode,
                BuyingPrice,
                Price,
                Stock,
                IsActive,
                CategoryId,
                LastSupplierId,
                UnitOfMeasure
                FROM Products
                ORDER BY Name";

            // Dapper maps the selected columns onto Product by name. No category name is included,
            // unlike the dynamic listing.
            return conn.Query<Product>(sql).ToList();
        }

        public static string GenerateUniqueBarcode()
        {
            using var conn = Database.GetConnection();

            while (true)
            {
                // The upper bound is exclusive, and D10 zero-pads, so baseDigits is always 12
                // digits long.
                var random = System.Random.Shared.NextInt64(0, 10000000000);
                var baseDigits = $"20{random:D10}";

                int sum = 0;
                for (int i = 0; i < baseDigits.Length; i++)
                {
                    int digit = baseDigits[i] - '0';
                    // EAN-13 weighting applies weight 1 to even indexes and weight 3 to odd
                    // indexes, counting from the left. For "200000000001", the sum is 2×1 + 1×3 =
                    // 5.
                    sum += (i % 2 == 0) ? digit : digit * 3;
                }

                // For a sum of 5 this gives check digit 5, producing "2000000000015". The outer %
                // 10 turns a sum that is already a multiple of ten into check digit 0 instead of
                // 10.
                int check = (10 - (sum % 10)) % 10;
                string normalBarcode = baseDigits + check;

                int existingCount = conn.ExecuteScalar<int>(@"
                SELECT COUNT(1)
                FROM Products
                WHERE Barcode = @Barcode;
                ", new { Barcode = normalBarcode });

                // On a collision, the loop draws a fresh random number and repeats the lookup
                // until an unused code is found.
                if (existingCount == 0)
                {
                    return normalBarcode;
                }
            }
        }
    }
}
