/*
 * Records every stock change as a movement row alongside the product's running Stock value, takes
 * a one-time opening balance, and checks the two against each other. ApplyMovement runs inside a
 * caller's transaction and changes Products.Stock and inserts a StockMovements row together, so
 * both commit or roll back as one unit. CreateOpeningBalanceSnapshot writes one OPENING_BALANCE
 * row per product with positive stock and stores the activation timestamp under a Settings key.
 * EnsureActivated calls it only when that key is absent. ReconcileStock needs the key and, for
 * each product, compares the sum of movements dated from that timestamp onward with the stored
 * stock.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;

namespace DalriZo.Services;

public static class StockMovementService
{
    /// <summary>
    /// Movement type codes stored in StockMovements.MovementType. ApplyMovement accepts all of them
    /// except OpeningBalance, which only the snapshot writes.
    /// </summary>
    public const string Purchase = "PURCHASE";
    public const string Sale = "SALE";
    public const string Import = "IMPORT";
    public const string ImportAdjustment = "IMPORT_ADJUSTMENT";
    public const string ImportReversal = "IMPORT_REVERSAL";
    public const string OpeningBalance = "OPENING_BALANCE";
    public const string SaleReversal = "SALE_REVERSAL";
    public const string PurchaseReversal = "PURCHASE_REVERSAL";
    public const string PurchaseAdjustment = "PURCHASE_ADJUSTMENT";
    public const string AdjustmentIn = "ADJUSTMENT_IN";
    public const string AdjustmentOut = "ADJUSTMENT_OUT";

    /// <summary>
    /// Settings key whose value is the activation timestamp. Its presence marks the opening balance
    /// as taken, and its value is the lower date bound for reconciliation.
    /// </summary>
    private const string ActivationDateKey = "StockMovement.ActivationDate";

    /// <summary>
    /// OpeningBalance is not in this list, so ApplyMovement rejects that type.
    /// </summary>
    private static bool IsValidMovementType(string movementType)
    {
        return movementType switch
        {
            Purchase or Sale or Import or ImportAdjustment or ImportReversal or SaleReversal or PurchaseReversal or PurchaseAdjustment or AdjustmentIn or AdjustmentOut => true,
            _ => false
        };
    }

    /// <summary>
    /// Enforces which reference columns each type may carry. Purchase types need PurchaseId and no
    /// sale ids. Sale types need SaleId or UnpaidSaleId (either or both) and no PurchaseId. Import
    /// and manual adjustment types take no reference at all. A type not listed here passes
    /// unchecked, but ApplyMovement has already filtered the types before calling.
    /// </summary>
    private static void ValidateMovementReference(string movementType, int? purchaseId, int? saleId, int? unpaidSaleId)
    {
        switch (movementType)
        {
            case Purchase:
            case PurchaseReversal:
            case PurchaseAdjustment:
                if (!purchaseId.HasValue)
                {
                    throw new ArgumentException($"A {movementType} movement must reference a purchase.");
                }

                if (saleId.HasValue || unpaidSaleId.HasValue)
                {
                    throw new ArgumentException($"A {movementType} movement cannot reference a sale or unpaid sale.");
                }

                break;

            case Sale:
            case SaleReversal:
                if (!saleId.HasValue && !unpaidSaleId.HasValue)
                {
                    throw new ArgumentException($"{movementType} movement must reference a sale or unpaid sale.");
                }

                if (purchaseId.HasValue)
                {
                    throw new ArgumentException($"{movementType} movement cannot reference a purchase.");
                }

                break;

            case Import:
            case ImportAdjustment:
            case ImportReversal:
            case AdjustmentIn:
            case AdjustmentOut:
                if (purchaseId.HasValue || saleId.HasValue || unpaidSaleId.HasValue)
                {
                    throw new ArgumentException($"{movementType} movement cannot reference a purchase, sale, or unpaid sale.");
                }

                break;
        }
    }

    /// <summary>
    /// Must run inside the caller's open transaction, so the stock update and the movement row
    /// commit together with the caller's other writes. The sign of quantityChange gives the
    /// direction: positive adds stock and negative removes it.
    /// </summary>
    public static void ApplyMovement(
        SqliteConnection connection,
        SqliteTransaction transaction,
        int productId,
        int quantityChange,
        string movementType,
        int userId,
        int? purchaseId = null,
        int? saleId = null,
        int? unpaidSaleId = null,
        string? referenceNumber = null,
        string? remarks = null)
    {
        if (productId <= 0) throw new ArgumentException("A valid product is required.", nameof(productId));
        if (quantityChange == 0) throw new ArgumentException("Stock movement quantity cannot be zero.", nameof(quantityChange));
        if (string.IsNullOrWhiteSpace(movementType)) throw new ArgumentException("Stock movement type is required.", nameof(movementType));
        if (!IsValidMovementType(movementType)) throw new ArgumentException($"Unsupported stock movement type: {movementType}", nameof(movementType));

        ValidateMovementReference(movementType, purchaseId, saleId, unpaidSaleId);

        if (userId <= 0) throw new ArgumentException("A valid user is required.", nameof(userId));

        const string stockSql = """
                    SELECT Stock
                    FROM Products
                    WHERE Id = @ProductId;
                    """;

        // Reading stock inside the same transaction makes the new value build on any earlier
        // changes the caller made to this product in that transaction.
        var currentStock = connection.ExecuteScalar<int?>(
            stockSql,
            new { ProductId = productId },
            transaction);

        if (!currentStock.HasValue)
            throw new InvalidOperationException("The selected product could not be found.");

        // For example, stock 5 with change -3 gives 2. Change -7 gives -2, which throws below
        // before anything is written.
        var newStock = currentStock.Value + quantityChange;

        if (newStock < 0)
        {
            throw new InvalidOperationException(
                "This stock movement cannot be completed because it would result in negative stock.");
        }

        const string updateSql = """
                UPDATE Products
                SET Stock = @Stock
                WHERE Id = @ProductId;
                """;

        connection.Execute(updateSql, new { Stock = newStock, ProductId = productId }, transaction);

        const string insertSql = """
                INSERT INTO StockMovements
                (
                    ProductId,
                    QuantityChange,
                    MovementType,
                    PurchaseId,
                    SaleId,
                    UnpaidSaleId,
                    ReferenceNumber,
                    UserId,
                    MovementDate,
                    Remarks
                )
                VALUES
                (
                    @ProductId,
                    @QuantityChange,
                    @MovementType,
                    @PurchaseId,
                    @SaleId,
                    @UnpaidSaleId,
                    @ReferenceNumber,
                    @UserId,
                    @MovementDate,
                    @Remarks
                );
                """;

        // MovementDate is local time stored as text in yyyy-MM-dd HH:mm:ss, the same format
        // ReconcileStock compares against. In this format, string order matches time order.
        connection.Execute(insertSql, new
        {
            ProductId = productId,
            QuantityChange = quantityChange,
            MovementType = movementType,
            PurchaseId = purchaseId,
            SaleId = saleId,
            UnpaidSaleId = unpaidSaleId,
            ReferenceNumber = referenceNumber,
            UserId = userId,
            MovementDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            Remarks = remarks
        }, transaction);
    }

    /// <summary>
    /// Makes the stock already on hand the starting point of the movement history. Each product
    /// with positive stock gets one OPENING_BALANCE row equal to that stock. All rows share one
    /// timestamp and one OPEN-yyyyMMdd-HHmmss reference. Throws if the activation key already
    /// exists, so it can succeed at most once; the returned value is the activation time.
    /// </summary>
    public static DateTime CreateOpeningBalanceSnapshot(int userId)
    {
        if (userId <= 0) throw new ArgumentException("A valid user is required.", nameof(userId));

        using var connection = Database.GetConnection();
        using var transaction = connection.BeginTransaction();

        try
        {
            const string activationCheckSql = """
                        SELECT Value
                        FROM Settings
                        WHERE Key = @Key;
                        """;

            var existingActivationDate = connection.ExecuteScalar<string?>(
                activationCheckSql,
                new { Key = ActivationDateKey },
                transaction);

            // The check runs in the same transaction that later writes the key, which ties the
            // check and the write into one unit.
            if (!string.IsNullOrWhiteSpace(existingActivationDate))
            {
                throw new InvalidOperationException(
                    "Stock Movement Opening Balance has already been created.");
            }

            // One captured time feeds the movement dates, the reference and the stored setting.
            // All opening rows therefore equal the activation value exactly and are included by
            // ReconcileStock's >= comparison.
            var activationDate = DateTime.Now;
            var movementDate = activationDate.ToString("yyyy-MM-dd HH:mm:ss");
            var referenceNumber = $"OPEN-{activationDate:yyyyMMdd-HHmmss}";

            const string productSql = """
                    SELECT
                        Id,
                        Stock
                    FROM Products
                    ORDER BY Id;
                    """;

            var products = connection.Query(
                productSql,
                transaction: transaction).ToList();

            foreach (var product in products)
            {
                // Products with zero or negative stock get no opening row, so their movement sum
                // starts from 0.
                int stockBalance = Convert.ToInt32(product.Stock);

                if (stockBalance <= 0)
                    continue;

                int productId = (int)product.Id;

                const string movementSql = """
                        INSERT INTO StockMovements
                        (
                            ProductId,
                            QuantityChange,
                            MovementType,
                            PurchaseId,
                            SaleId,
                            UnpaidSaleId,
                            ReferenceNumber,
                            UserId,
                            MovementDate,
                            Remarks
                        )
                        VALUES
                        (
                            @ProductId,
                            @QuantityChange,
                            @MovementType,
                            NULL,
                            NULL,
                            NULL,
                            @ReferenceNumber,
                            @UserId,
                            @MovementDate,
                            @Remarks
                        );
                        """;

                connection.Execute(movementSql, new
                {
                    ProductId = productId,
                    QuantityChange = stockBalance,
                    MovementType = OpeningBalance,
                    ReferenceNumber = referenceNumber,
                    UserId = userId,
                    MovementDate = movementDate,
                    Remarks = "Stock Movement Engine opening balance"
                }, transaction);
            }

            const string settingSql = """
                    INSERT INTO Settings
                    (
                        Key,
                        Value
                    )
                    VALUES
                    (
                        @Key,
                        @Value
                    );
                    """;

            // The key is written last, after all movement rows, and becomes visible only at
            // commit. On any failure the rollback removes both the rows and the key, so the
            // snapshot can be run again.
            connection.Execute(settingSql, new
            {
                Key = ActivationDateKey,
                Value = movementDate
            }, transaction);

            transaction.Commit();

            return activationDate;
        }
        catch
        {
            transaction.Rollback();
            throw;
        }
    }

    /// <summary>
    /// Takes the opening balance automatically on first use and attributes it to the active user
    /// with the lowest Id. Does nothing if the engine is already activated or there is no active
    /// user. The check here runs outside any transaction, and CreateOpeningBalanceSnapshot repeats
    /// it inside its own.
    /// </summary>
    public static void EnsureActivated()
    {
        using var connection = Database.GetConnection();

        const string activationCheckSql = """
                    SELECT Value
                    FROM Settings
                    WHERE Key = @Key;
                    """;

        var existingActivationDate = connection.ExecuteScalar<string?>(
            activationCheckSql,
            new { Key = ActivationDateKey });

        if (!string.IsNullOrWhiteSpace(existingActivationDate))
            return;

        const string firstActiveUserSql = """
                    SELECT Id
                    FROM Users
                    WHERE IsActive = 1
                    ORDER BY Id
                    LIMIT 1;
                    """;

        var userId = connection.ExecuteScalar<int?>(firstActiveUserSql);

        if (!userId.HasValue)
            return;

        CreateOpeningBalanceSnapshot(userId.Value);
    }

    /// <summary>
    /// Returns one anonymous object per product, ordered by name. ExpectedStock is the sum of
    /// movements since activation, ActualStock is Products.Stock, and Difference is actual minus
    /// expected. For example, stock 10 with movements summing to 8 gives Difference 2. Throws if
    /// the opening balance has not been taken or its stored date does not parse.
    /// </summary>
    public static List<object> ReconcileStock()
    {
        using var connection = Database.GetConnection();

        const string activationCheckSql = """
                    SELECT Value
                    FROM Settings
                    WHERE Key = @Key;
                    """;

        var activationValue = connection.ExecuteScalar<string?>(
            activationCheckSql,
            new { Key = ActivationDateKey });

        if (string.IsNullOrWhiteSpace(activationValue))
        {
            throw new InvalidOperationException(
                "Stock Movement Engine has not been activated.");
        }

        // The parsed date is formatted back into the same text format for the query, so the
        // comparison runs on matching strings.
        if (!DateTime.TryParse(activationValue, out var activationDate))
        {
            throw new InvalidOperationException(
                "The Stock Movement Engine activation date is invalid.");
        }

        const string productSql = """
                SELECT
                    Id,
                    Name,
                    Stock
                FROM Products
                ORDER BY Name;
                """;

        var products = connection.Query(productSql).ToList();

        var results = new List<object>();

        foreach (var product in products)
        {
            int productId = Convert.ToInt32(product.Id);
            int actualStock = Convert.ToInt32(product.Stock);

            // Runs one query per product. A product with no movements yields 0 through COALESCE,
            // so its whole stock shows as Difference.
            const string movementSql = """
                        SELECT COALESCE(
                            SUM(QuantityChange),
                            0
                        )
                        FROM StockMovements
                        WHERE
                            ProductId = @ProductId
                            AND MovementDate >= @ActivationDate;
                        """;

            var calculatedStock = connection.ExecuteScalar<int?>(
                movementSql,
                new
                {
                    ProductId = productId,
                    ActivationDate = activationDate
                        .ToString("yyyy-MM-dd HH:mm:ss")
                }) ?? 0;

            var variance = actualStock - calculatedStock;

            results.Add(new
            {
                ProductId = productId,
                ProductName = (string)product.Name,
                ExpectedStock = calculatedStock,
                ActualStock = actualStock,
                Difference = variance
            });
        }

        return results;
    }
}
