/*
 * Records supplier purchases and reverses them, using one short-lived SQLite connection per public
 * call. Saving runs in this order: validate the input, open a transaction, number the purchase,
 * insert the header, then insert each line, overwrite that product's prices and post a positive
 * stock movement, and commit. Deleting uses the same transaction pattern: it posts negative
 * movements tagged with the purchase id, removes the lines, then removes the header. The read
 * methods build history rows, a bullet summary, a details header and line items from the saved
 * header and line tables, joined to suppliers, products and users.
 */
using Dapper;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    /// <summary>
    /// Every public method returns a result object or data, and failures come back as messages
    /// rather than thrown exceptions.
    /// </summary>
    public static class SupplierPurchaseService
    {
        // =========================================================
        // VALIDATION
        // =========================================================
        private static PurchaseSaveResult ValidatePurchase(
            int supplierId,
            DateTime purchaseDate,
            List<PurchaseItem> purchaseItems)
        {
            // The checks run in a fixed order and stop at the first failure, so the caller gets
            // one message at a time. The date parameter is not checked here.
            if (supplierId <= 0)
            {
                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = "Please select a supplier."
                };
            }

            if (purchaseItems == null || purchaseItems.Count == 0)
            {
                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = "Please add at least one product."
                };
            }

            // Quantity must be strictly positive, but a price of zero passes; only negative prices
            // are rejected.
            foreach (var item in purchaseItems)
            {
                if (item.Quantity <= 0)
                {
                    return new PurchaseSaveResult
                    {
                        Success = false,
                        Message = $"'{item.ProductName}' has an invalid quantity."
                    };
                }

                if (item.BuyingPrice < 0)
                {
                    return new PurchaseSaveResult
                    {
                        Success = false,
                        Message = $"'{item.ProductName}' has an invalid buying price."
                    };
                }

                if (item.SellingPrice < 0)
                {
                    return new PurchaseSaveResult
                    {
                        Success = false,
                        Message = $"'{item.ProductName}' has an invalid selling price."
                    };
                }
            }

            return new PurchaseSaveResult { Success = true };
        }

        // =========================================================
        // GENERATE PURCHASE NUMBER
        // =========================================================
        private static string GeneratePurchaseNumber(
            Microsoft.Data.Sqlite.SqliteConnection connection,
            Microsoft.Data.Sqlite.SqliteTransaction transaction)
        {
            // Serials restart each day because the prefix carries today's date, taken from the
            // local clock rather than from the purchase date.
            var prefix = $"PUR-{DateTime.Today:yyyyMMdd}-";

            // Sorting the text in descending order finds the highest serial because every serial
            // is zero-padded to six digits. The read runs on the caller's transaction, so it also
            // sees rows inserted earlier in that transaction.
            var lastNumber = connection.ExecuteScalar<string>(@"
SELECT PurchaseNumber
FROM SupplierPurchases
WHERE PurchaseNumber LIKE @Prefix || '%'
ORDER BY PurchaseNumber DESC
LIMIT 1;
", new { Prefix = prefix }, transaction);

            if (string.IsNullOrWhiteSpace(lastNumber))
                return prefix + "000001";

            // The prefix has a fixed length, so cutting it off leaves only the serial digits. For
            // example, a last serial of 000041 parses to 41, and the next number ends in 000042.
            var serial = lastNumber.Substring(prefix.Length);

            int next = int.Parse(
                serial,
                System.Globalization.CultureInfo.InvariantCulture
            ) + 1;

            return prefix + next.ToString("000000");
        }

        // =========================================================
        // MAIN SAVE
        // =========================================================
        public static PurchaseSaveResult SavePurchase(
            int supplierId,
            DateTime purchaseDate,
            string? invoiceNumber,
            string? notes,
            List<PurchaseItem> purchaseItems,
            User currentUser)
        {
            // Validation runs before any connection is opened, so rejected input never touches the
            // database.
            var validation = ValidatePurchase(
                supplierId,
                purchaseDate,
                purchaseItems);

            if (!validation.Success)
                return validation;

            using var connection = Database.GetConnection();
            using var transaction = connection.BeginTransaction();

            try
            {
                var purchaseNumber = GeneratePurchaseNumber(connection, transaction);

                // Both totals come from the line subtotals. For example, lines with subtotals 150
                // and 60 store 210 as both SubTotal and GrandTotal.
                var subtotal = purchaseItems.Sum(x => x.Subtotal);

                var grandTotal = subtotal;

                // ---------------------------------------------
                // INSERT PURCHASE HEADER
                // ---------------------------------------------
                var purchaseId = connection.ExecuteScalar<int>(@"
                    INSERT INTO SupplierPurchases
                    (
    PurchaseNumber,
    SupplierId,
    InvoiceNumber,
    PurchaseDate,
    SubTotal,
    GrandTotal,
    Notes,
    UserId,
    CreatedAt
)
VALUES
(
    @PurchaseNumber,
    @SupplierId,
    @InvoiceNumber,
    @PurchaseDate,
    @SubTotal,
    @GrandTotal,
    @Notes,
    @UserId,
    @CreatedAt
);

SELECT last_insert_rowid();
", new
                {
                    PurchaseNumber = purchaseNumber,
                    SupplierId = supplierId,
                    InvoiceNumber = string.IsNullOrWhiteSpace(invoiceNumber)
                        ? null
                        : invoiceNumber.Trim(),

                    PurchaseDate = purchaseDate.ToString("yyyy-MM-dd"),

                    SubTotal = subtotal,
                    GrandTotal = grandTotal,

                    Notes = string.IsNullOrWhiteSpace(notes)
                        ? null
                        : notes.Trim(),

                    UserId = currentUser.Id,

                    CreatedAt = DateTime.Now.ToString(
                        "yyyy-MM-dd HH:mm:ss")
                }, transaction);

                // The insert and the last_insert_rowid select run in one command on the same
                // connection, so the scalar is the new header's Id. A non-positive value goes to
                // the catch block, which rolls everything back.
                if (purchaseId <= 0)
                    throw new Exception("Unable to create purchase header.");

                // ---------------------------------------------
                // INSERT ITEMS + UPDATE STOCK
                // ---------------------------------------------
                foreach (var item in purchaseItems)
                {
                    // Insert purchase item
                    connection.Execute(@"
INSERT INTO SupplierPurchaseItems
(
    PurchaseId,
    ProductId,
    Quantity,
    BuyingPrice,
    SellingPrice,
    LineTotal
)
VALUES
(
    @PurchaseId,
    @ProductId,
    @Quantity,
    @BuyingPrice,
    @SellingPrice,
    @LineTotal
);
", new
                    {
                        PurchaseId = purchaseId,
                        ProductId = item.ProductId,
                        Quantity = item.Quantity,
                        BuyingPrice = item.BuyingPrice,
                        SellingPrice = item.SellingPrice,
                        LineTotal = item.Subtotal
                    }, transaction);

                    // Update product prices
                    connection.Execute(@"
UPDATE Products
SET
    BuyingPrice = @BuyingPrice,
    Price = @SellingPrice,
    LastSupplierId = @SupplierId
WHERE Id = @ProductId;
", new
                    {
                        BuyingPrice = item.BuyingPrice,
                        SellingPrice = item.SellingPrice,
                        SupplierId = supplierId,
                        ProductId = item.ProductId
                    }, transaction);

                    // Update stock + movement ledger
                    StockMovementService.ApplyMovement(
                        connection,
                        transaction,
                        productId: item.ProductId,
                        quantityChange: item.Quantity,
                        movementType: "PURCHASE",
                        userId: currentUser.Id,
                        purchaseId: purchaseId,
                        referenceNumber: purchaseNumber,
                        remarks: $"Supplier Purchase - {purchaseNumber}"
                    );
                }

                // The commit happens only after every line, price update and movement has
                // succeeded.
                transaction.Commit();

                return new PurchaseSaveResult
                {
                    Success = true,
                    Message = "Purchase saved successfully.",
                    PurchaseId = purchaseId,
                    PurchaseNumber = purchaseNumber
                };
            }
            catch (Exception ex)
            {
                // Any exception from numbering, inserts or movements ends up here. The rollback
                // discards every write, and the caller gets the exception text as the message.
                transaction.Rollback();

                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// A null or blank filter disables that filter. Both date bounds are inclusive and compared
        /// as yyyy-MM-dd text, matching the format SavePurchase stores.
        /// </summary>
        public static List<PurchaseHistoryItem> GetPurchaseHistory(
    int? supplierId,
    string productSearch,
    DateTime? fromDate,
    DateTime? toDate)
        {
            using var connection = Database.GetConnection();

            // Joining the lines and grouping per header turns COUNT into the number of lines per
            // purchase. The inner join also means a header with no lines does not appear. Product
            // filtering uses a separate EXISTS query, so a purchase that matches one product still
            // reports its full line count. Results are newest first, with ties broken by Id.
            return connection.Query<PurchaseHistoryItem>(@"
SELECT
    sp.Id                         AS PurchaseId,
    sp.PurchaseNumber,
    sp.SupplierId,
    s.Name                        AS SupplierName,
    sp.PurchaseDate,
    COUNT(spi.Id)                 AS Items,
    sp.GrandTotal,
    sp.InvoiceNumber              AS SupplierInvoice
FROM SupplierPurchases sp
INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId
INNER JOIN SupplierPurchaseItems spi
    ON spi.PurchaseId = sp.Id
WHERE
(
    @SupplierId IS NULL
    OR sp.SupplierId = @SupplierId
)
AND
(
    @FromDate IS NULL
    OR DATE(sp.PurchaseDate) >= DATE(@FromDate)
)
AND
(
    @ToDate IS NULL
    OR DATE(sp.PurchaseDate) <= DATE(@ToDate)
)
AND
(
    @ProductSearch IS NULL
    OR EXISTS
    (
        SELECT 1
        FROM SupplierPurchaseItems x
        INNER JOIN Products p
            ON p.Id = x.ProductId
        WHERE
            x.PurchaseId = sp.Id
            AND p.Name LIKE @ProductSearch
    )
)
GROUP BY
    sp.Id,
    sp.PurchaseNumber,
    sp.SupplierId,
    s.Name,
    sp.PurchaseDate,
    sp.GrandTotal,
    sp.InvoiceNumber
ORDER BY
    sp.PurchaseDate DESC,
    sp.Id DESC;
", new
            {
                SupplierId = supplierId,

                ProductSearch = string.IsNullOrWhiteSpace(productSearch)
                    ? null
                    : $"%{productSearch.Trim()}%",

                FromDate = fromDate?.ToString("yyyy-MM-dd"),
                ToDate = toDate?.ToString("yyyy-MM-dd")
            }).ToList();
        }

        /// <summary>
        /// Returns one line per product, in the form "• name xquantity", sorted by name. The result
        /// is an empty string when the purchase has no lines.
        /// </summary>
        public static string GetPurchaseItemsDisplay(int purchaseId)
        {
            using var connection = Database.GetConnection();

            // Untyped rows are used here, so the Name and Quantity accessed below must match the
            // selected column names.
            var rows = connection.Query(@"
SELECT
    p.Name,
    spi.Quantity
FROM SupplierPurchaseItems spi
INNER JOIN Products p
    ON p.Id = spi.ProductId
WHERE spi.PurchaseId = @PurchaseId
ORDER BY p.Name;
", new
            {
                PurchaseId = purchaseId
            });

            return string.Join(
    Environment.NewLine,
    rows.Select(x =>
        $"• {x.Name} x{x.Quantity}"));
        }

        /// <summary>
        /// Returns null when no row matches. Because every join is inner, this also happens when
        /// the supplier, the user or all of the lines are missing.
        /// </summary>
        public static PurchaseDetailsHeader GetPurchaseDetails(
    int purchaseId)
        {
            using var connection = Database.GetConnection();

            // ItemsCount is the number of line rows, not the total quantity.
            return connection.QueryFirstOrDefault<PurchaseDetailsHeader>(@"
SELECT
    sp.Id                 AS PurchaseId,
    sp.PurchaseNumber,
    s.Name                AS SupplierName,
    sp.InvoiceNumber      AS SupplierInvoice,
    sp.PurchaseDate,
    u.Username            AS CreatedBy,
    COUNT(spi.Id)         AS ItemsCount,
    sp.GrandTotal
FROM SupplierPurchases sp

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId

INNER JOIN Users u
    ON u.Id = sp.UserId

INNER JOIN SupplierPurchaseItems spi
    ON spi.PurchaseId = sp.Id

WHERE sp.Id = @PurchaseId

GROUP BY
    sp.Id,
    sp.PurchaseNumber,
    s.Name,
    sp.InvoiceNumber,
    sp.PurchaseDate,
    u.Username,
    sp.GrandTotal;
", new
            {
                PurchaseId = purchaseId
            });
        }

        /// <summary>
        /// Prices and the subtotal come from the stored purchase line, not from the product's
        /// current prices, which later purchases may have overwritten.
        /// </summary>
        public static List<PurchaseDetailsItem> GetPurchaseItems(
    int purchaseId)
        {
            using var connection = Database.GetConnection();

            return connection.Query<PurchaseDetailsItem>(@"
SELECT
    p.Id           AS ProductId,
    p.Name         AS ProductName,
    spi.Quantity,
    spi.BuyingPrice,
    spi.SellingPrice,
    spi.LineTotal  AS Subtotal
FROM SupplierPurchaseItems spi

INNER JOIN Products p
    ON p.Id = spi.ProductId

WHERE spi.PurchaseId = @PurchaseId

ORDER BY p.Name;
", new
            {
                PurchaseId = purchaseId
            }).ToList();
        }

        /// <summary>
        /// The rule checks run before any connection is opened. The role must equal "Admin"
        /// exactly, and the comparison is case-sensitive.
        /// </summary>
        public static PurchaseSaveResult DeletePurchase(int purchaseId, User currentUser)
        {
            if (currentUser == null)
            {
                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = "A valid user is required."
                };
            }

            if (currentUser.Role != "Admin")
            {
                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = "Only administrators can delete stock purchases."
                };
            }

            if (purchaseId <= 0)
            {
                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = "Invalid purchase."
                };
            }

            using var connection = Database.GetConnection();
            using var transaction = connection.BeginTransaction();

            try
            {
                // Confirm purchase exists
                var purchase = connection.QueryFirstOrDefault<dynamic>(
                    @"
SELECT
    Id,
    PurchaseNumber
FROM SupplierPurchases
WHERE Id = @PurchaseId;
",
                    new { PurchaseId = purchaseId },
                    transaction
                );

                if (purchase == null)
                {
                    throw new InvalidOperationException(
                        "The selected purchase could not be found. It may already have been deleted.");
                }

                int purchaseDbId = (int)purchase.Id;
                string purchaseNumber = (string)purchase.PurchaseNumber;

                // Load the original purchase items
                var items = connection.Query<PurchaseDetailsItem>(
                    @"
SELECT
    ProductId,
    Quantity
FROM SupplierPurchaseItems
WHERE PurchaseId = @PurchaseId
ORDER BY Id;
",
                    new { PurchaseId = purchaseId },
                    transaction
                ).ToList();

                // With no lines there would be no stock to reverse, so the method refuses instead
                // of deleting only the header.
                if (items.Count == 0)
                {
                    throw new InvalidOperationException(
                        "The purchase has no recorded items and cannot be safely reversed.");
                }

                // Prevent double-reversal
                int reversalCount = connection.ExecuteScalar<int>(@"
SELECT COUNT(1)
FROM StockMovements
WHERE PurchaseId = @PurchaseId
  AND MovementType = @MovementType;
",
                    new
                    {
                        PurchaseId = purchaseId,
                        MovementType = "PURCHASE_REVERSAL"
                    },
                    transaction
                );

                if (reversalCount > 0)
                {
                    throw new InvalidOperationException(
                        "This purchase already has a stock reversal and cannot be deleted again.");
                }

                // First write the ledger reversals
                foreach (var item in items)
                {
                    // Each line is checked just before its movement is posted. A bad later line
                    // still undoes the earlier movements, because the catch block rolls back the
                    // transaction.
                    if (item.ProductId <= 0)
                    {
                        throw new InvalidOperationException(
                            "The purchase contains an invalid product.");
                    }

                    if (item.Quantity <= 0)
                    {
                        throw new InvalidOperationException(
                            $"Invalid quantity found for product ID {item.ProductId}.");
                    }

                    // The negated quantity undoes the PURCHASE movement. For example, a line of 12
                    // units posts a change of -12. Products' prices are left as they are.
                    StockMovementService.ApplyMovement(
                        connection: connection,
                        transaction: transaction,

                        productId: item.ProductId,

                        // subtract the purchased quantity
                        quantityChange: -item.Quantity,

                        movementType: "PURCHASE_REVERSAL",

                        userId: currentUser.Id,

                        purchaseId: purchaseDbId,

                        referenceNumber: purchaseNumber,

                        remarks: $"Purchase Reversal - {purchaseNumber}"
                    );
                }

                // Then remove purchase items
                connection.Execute(
                    @"
DELETE FROM SupplierPurchaseItems
WHERE PurchaseId = @PurchaseId;
",
                    new { PurchaseId = purchaseId },
                    transaction
                );

                // Finally remove purchase header
                connection.Execute(
                    @"
DELETE FROM SupplierPurchases
WHERE Id = @PurchaseId;
",
                    new { PurchaseId = purchaseId },
                    transaction
                );

                // Verify deletion
                int remaining = connection.ExecuteScalar<int>(
                    @"
SELECT COUNT(1)
FROM SupplierPurchases
WHERE Id = @PurchaseId;
",
                    new { PurchaseId = purchaseId },
                    transaction
                );

                if (remaining > 0)
                {
                    throw new InvalidOperationException(
                        "The purchase could not be deleted.");
                }

                // The reversal movements, the line deletes and the header delete all become
                // permanent together.
                transaction.Commit();

                return new PurchaseSaveResult
                {
                    Success = true,
                    Message =
                        $"Purchase {purchaseNumber} was deleted and its stock was safely reversed.",
                    PurchaseId = purchaseId,
                    PurchaseNumber = purchaseNumber
                };
            }
            catch (Exception ex)
            {
                // The rollback is wrapped in its own try so that a rollback error cannot replace
                // the original exception message returned below.
                try
                {
                    transaction.Rollback();
                }
                catch
                {
                    // Ignore rollback failure
                }

                return new PurchaseSaveResult
                {
                    Success = false,
                    Message = ex.Message
                };
            }
        }
    }
}
