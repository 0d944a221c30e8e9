/*
 * Keeps credit invoices in UnpaidSales and their lines in UnpaidSaleItems, and ties their stock
 * changes to StockMovements through UnpaidSaleId. CreateUnpaidSaleAtomic writes the invoice, its
 * lines and one negative SALE movement per product line in a single transaction.
 * ConvertUnpaidToPaidAtomic later copies the invoice and its lines into Sales and SaleItems,
 * points those SALE movements at the new sale, records a SalePayments row and flags the invoice
 * paid. DeleteUnpaidSaleAtomic works only while the invoice is unpaid and its movements carry no
 * SaleId, and undoes them with positive SALE_REVERSAL movements before removing the rows. Each
 * atomic method rolls everything back and rethrows on any failure.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class UnpaidSalesService
    {
        /// <summary>
        /// Returns the new UnpaidSales Id. SubTotal, Discount and Total are stored as given and are
        /// never recomputed from the cart, so the caller must pass figures that match it. Service
        /// lines are stored with no product and never touch stock. Each product line lowers stock
        /// by its quantity through StockMovementService inside the same transaction.
        /// </summary>
        public static int CreateUnpaidSaleAtomic(

            List<SaleItem> cart,

            DateTime invoiceDate,

            decimal subTotal,

            decimal discount,

            decimal total,

            int userId,

            int? customerId)
        {
            // These checks run before a connection is opened, so an empty cart or a missing user
            // never leaves an invoice row behind.
            if (cart == null || cart.Count == 0)
                throw new InvalidOperationException(
                    "A credit sale must contain at least one item.");

            if (userId <= 0)
                throw new InvalidOperationException(
                    "A valid user is required.");

            using var connection = Database.GetConnection();

            // Every insert and stock change below shares this transaction, so a failure on any
            // line leaves no invoice, no items and no stock change behind.
            using var transaction = connection.BeginTransaction();

            try
            {

                // IsPaid always starts at 0. The trailing SELECT returns the rowid SQLite just
                // assigned on this connection, and that value becomes the invoice Id used by every
                // line and movement.
                const string unpaidInvoiceSql =
                    @"INSERT INTO UnpaidSales
                        (
                            InvoiceDate,
                            SubTotal,
                            Discount,
                            Total,
                            UserId,
                            CustomerId,
                            IsPaid,
                            CreatedAt
                        )
                        VALUES
                        (
                            @InvoiceDate,
                            @SubTotal,
                            @Discount,
                            @Total,
                            @UserId,
                            @CustomerId,
                            0,
                            @CreatedAt
                        );

                        SELECT last_insert_rowid();";

                // Dates are written as fixed-width, year-first text, so ordering them as text
                // matches ordering them by time, which GetUnpaidSales relies on when it sorts by
                // CreatedAt.
                int unpaidSaleId = connection.ExecuteScalar<int>(

                    unpaidInvoiceSql,

                    new
                    {
                        InvoiceDate =
                            invoiceDate.ToString(
                                "yyyy-MM-dd HH:mm:ss"),

                        SubTotal = subTotal,

                        Discount = discount,

                        Total = total,

                        UserId = userId,

                        CustomerId = customerId,

                        CreatedAt =
                            DateTime.Now.ToString(
                                "yyyy-MM-dd HH:mm:ss")
                    },

                    transaction);

                foreach (var item in cart)
                {
                    // Validate runs inside the try. An invalid item after earlier ones therefore
                    // rolls back the invoice, along with any lines and stock changes already
                    // written.
                    item.Validate();

                    if (item.IsService)
                    {
                        // A service line stores the cart's ProductName as ServiceName and has a
                        // NULL ProductId.
                        const string unpaidServiceSql =
                            @"INSERT INTO UnpaidSaleItems
                            (
                                UnpaidSaleId,
                                ProductId,
                                Quantity,
                                Price,
                                IsService,
                                ServiceName,
                                ServiceCategory
                            )
                            VALUES
                            (
                                @UnpaidSaleId,
                                NULL,
                                @Quantity,
                                @Price,
                                1,
                                @ServiceName,
                                @ServiceCategory
                            )";

                        connection.Execute(
                            unpaidServiceSql,
                            new
                            {
                                UnpaidSaleId = unpaidSaleId,
                                item.Quantity,
                                item.Price,
                                ServiceName = item.ProductName,
                                item.ServiceCategory
                            },
                            transaction);

                        // Skips the product checks and the stock movement below, so a service line
                        // never changes stock.
                        continue;
                    }

                    // A product line must name its product, because both the item row and the
                    // stock movement are keyed on ProductId.
                    if (!item.ProductId.HasValue)
                    {
                        throw new InvalidOperationException(
                            $"The sale item '{item.ProductName}' does not have a valid product.");
                    }

                    // The stock change is the negated quantity, so a zero or negative quantity is
                    // refused. For example, a quantity of -2 would otherwise add 2 units to stock.
                    if (item.Quantity <= 0)
                    {
                        throw new InvalidOperationException(
                            $"The quantity for '{item.ProductName}' must be greater than zero.");
                    }

                    const string unpaidProductSql =
                        @"INSERT INTO UnpaidSaleItems
                        (
                            UnpaidSaleId,
                            ProductId,
                            Quantity,
                            Price,
                            IsService,
                            ServiceName,
                            ServiceCategory
                        )
                        VALUES
                        (
                            @UnpaidSaleId,
                            @ProductId,
                            @Quantity,
                            @Price,
                            0,
                            NULL,
                            NULL
                        )";

                    connection.Execute(
                        unpaidProductSql,
                        new
                        {
                            UnpaidSaleId = unpaidSaleId,
                            ProductId = item.ProductId.Value,
                            item.Quantity,
                            item.Price
                        },
                        transaction);

                    // Records the stock drop as a SALE movement of -Quantity (selling 3 gives -3),
                    // linked through unpaidSaleId with saleId left null. ConvertUnpaidToPaidAtomic
                    // later fills in SaleId on these rows. DeleteUnpaidSaleAtomic finds them again
                    // by this UnpaidSaleId and the SALE type.
                    StockMovementService.ApplyMovement(

                        connection: connection,

                        transaction: transaction,

                        productId:
                            item.ProductId.Value,

                        quantityChange:
                            -item.Quantity,

                        movementType:
                            "SALE",

                        userId:
                            userId,

                        purchaseId:
                            null,

                        saleId:
                            null,

                        unpaidSaleId:
                            unpaidSaleId,

                        referenceNumber:
                            unpaidSaleId.ToString(),

                        remarks:
                            $"Credit Sale #{unpaidSaleId}"
                    );
                }

                // The commit happens only after every line and movement has succeeded.
                transaction.Commit();

                return unpaidSaleId;
            }
            catch
            {
                // Rollback also removes the invoice row. The bare throw passes the original
                // exception and its stack trace on to the caller.
                transaction.Rollback();

                throw;
            }
        }

        /// <summary>
        /// Writes only an invoice header and returns its new Id. It uses no transaction, adds no
        /// lines, changes no stock and, unlike CreateUnpaidSaleAtomic, checks none of its inputs.
        /// </summary>
        public static int CreateUnpaidSale(
        DateTime invoiceDate,
        decimal subTotal,
        decimal discount,
        decimal total,
        int userId,
        int? customerId)
        {

            using var connection =
                Database.GetConnection();

            const string sql =
                @"INSERT INTO UnpaidSales
        (InvoiceDate, SubTotal, Discount, Total, UserId, CustomerId, IsPaid, CreatedAt)
        VALUES
        (@InvoiceDate, @SubTotal, @Discount, @Total, @UserId, @CustomerId, 0, @CreatedAt);
        SELECT last_insert_rowid();";

            return connection.ExecuteScalar<int>(
                sql,
                new
                {
                    InvoiceDate = invoiceDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    SubTotal = subTotal,
                    Discount = discount,
                    Total = total,
                    UserId = userId,
                    CustomerId = customerId,
                    CreatedAt = DateTime
                    .Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
        }

        /// <summary>
        /// Lists only invoices with IsPaid = 0, newest CreatedAt first. The inner JOIN to Users
        /// drops any invoice whose UserId has no matching user. The LEFT JOIN keeps invoices that
        /// have no customer and leaves their CustomerName and CustomerPhone null.
        /// </summary>
        public static List<UnpaidSale>
            GetUnpaidSales()
        {
            using var connection =
                Database.GetConnection();

            const string sql =
            @"SELECT
            u.Id,
            u.InvoiceDate,
            u.SubTotal,
            u.Discount,
            u.Total,
            u.UserId,
            u.CustomerId,
            u.IsPaid,
            u.CreatedAt,
            usr.Username AS CashierName,
            c.Name  AS CustomerName,
            c.Phone AS CustomerPhone
          FROM UnpaidSales u
          JOIN Users usr ON usr.Id = u.UserId
          LEFT JOIN Customers c ON c.Id = u.CustomerId
          WHERE u.IsPaid = 0
          ORDER BY u.CreatedAt DESC";

            // AsList materialises the rows before the using block closes the connection.
            return connection.Query<UnpaidSale>(
                sql
            ).AsList();
        }

        /// <summary>
        /// Unlike GetUnpaidSales, this does not filter on IsPaid, so it also returns paid invoices.
        /// It returns null when no row has this Id, and also when the invoice's user row is
        /// missing, because of the inner JOIN.
        /// </summary>
        public static UnpaidSale?
            GetUnpaidSaleById(
                int id)
        {
            using var connection =
                Database.GetConnection();

            const string sql =
            @"SELECT
            u.Id,
            u.InvoiceDate,
            u.SubTotal,
            u.Discount,
            u.Total,
            u.UserId,
            u.CustomerId,
            u.IsPaid,
            u.CreatedAt,
            usr.Username AS CashierName,
            c.Name  AS CustomerName,
            c.Phone AS CustomerPhone
          FROM UnpaidSales u
          JOIN Users usr ON usr.Id = u.UserId
          LEFT JOIN Customers c ON c.Id = u.CustomerId
          WHERE u.Id = @Id";

            return connection.QueryFirstOrDefault<UnpaidSale>(
                sql,
                new { Id = id }
            );
        }

        /// <summary>
        /// Settles an unpaid invoice in full and returns the new Sales Id. cashAmount plus
        /// mpesaAmount must equal the invoice total exactly: for a total of 1500, 1000 plus 500
        /// passes, while 1000 plus 400 is refused. The sale keeps the invoice's original UserId.
        /// paymentUserId is recorded only on the SalePayments row.
        /// </summary>
        public static int ConvertUnpaidToPaidAtomic(

            int unpaidSaleId,

            int paymentUserId,

            string paymentMethod,

            decimal cashAmount,

            decimal mpesaAmount)
        {

            using var connection =
                Database.GetConnection();

            using var transaction =
                connection.BeginTransaction();

            try
            {

                // The invoice is read with IsPaid = 0 inside the transaction, so converting the
                // same invoice a second time fails here instead of creating a duplicate sale.
                const string invoiceSql =
                    @"SELECT *
                      FROM UnpaidSales
                      WHERE Id = @Id AND IsPaid = 0";
                var unpaid =
                    connection.QueryFirstOrDefault<
                        UnpaidSale>(
                            invoiceSql,
                            new
                            {
                                Id = unpaidSaleId
                            },
                            transaction);

                if (unpaid == null)

                    throw new InvalidOperationException(
                        "Unpaid sale not found or already paid.");

                if (string.IsNullOrWhiteSpace(
                        paymentMethod))

                    throw new InvalidOperationException(
                        "Payment method is required.");

                // Neither part may be negative. Without this, a negative cash amount could offset
                // a larger M-Pesa amount and still reach the total.
                if (
                    cashAmount < 0
                    || mpesaAmount < 0)

                    throw new InvalidOperationException(
                        "Payment amounts cannot be negative.");

                decimal totalEntered =
                    cashAmount + mpesaAmount;

                if (totalEntered <= 0)

                    throw new InvalidOperationException(
                        "Payment amount must be greater than zero.");

                // The decimal comparison is exact, so neither overpayment nor underpayment is
                // accepted, and no change or balance is ever computed.
                if (
                    totalEntered != unpaid.Total)

                    throw new InvalidOperationException(
                        "The payment amount must equal the full unpaid invoice total.");

                const string itemsSql =
                    @"SELECT *
                      FROM UnpaidSaleItems
                      WHERE UnpaidSaleId = @Id";
                
                // Lines are read inside the same transaction and materialised, because the loop
                // below issues further commands on this connection.
                var items =
                    connection.Query<
                        UnpaidSaleItem>(
                            itemsSql,
                            new
                            {
                                Id = unpaidSaleId
                            },
                            transaction).AsList();

                // An invoice without lines is refused, so a Sales row is never created without
                // SaleItems.
                if (items.Count == 0)

                    throw new InvalidOperationException(
                        "Unpaid sale has no items.");

                // The sale is written as fully paid: AmountPaid equals Total, Balance is 0, Status
                // is Paid, and there is no due date or note. SaleDate is the moment of payment,
                // not the invoice date.
                const string salesInsert =
            @"INSERT INTO Sales
            (
                SaleDate,
                SubTotal,
                Discount,
                Total,

                AmountPaid,
                Balance,
                Status,
                DueDate,
                Notes,

                UserId,
                CustomerId,

                PaymentMethod,
                CashAmount,
                MpesaAmount
            )
            VALUES
            (
                @SaleDate,
                @SubTotal,
                @Discount,
                @Total,

                @AmountPaid,
                @Balance,
                @Status,
                @DueDate,
                @Notes,

                @UserId,
                @CustomerId,

                @PaymentMethod,
                @CashAmount,
                @MpesaAmount
                );
                SELECT last_insert_rowid();";
                int saleId =
                    connection.ExecuteScalar<int>(
                        salesInsert,

                        new
                        {
                            SaleDate =
                                DateTime.Now.ToString(
                                    "yyyy-MM-dd HH:mm:ss"),

                            SubTotal = unpaid.SubTotal,
                            Discount = unpaid.Discount,
                            Total = unpaid.Total,
                            AmountPaid = unpaid.Total,
                            Balance = 0m,
                            Status = "Paid",
                            DueDate = (string?)null,
                            Notes = (string?)null,

                            UserId = unpaid.UserId,
                            CustomerId = unpaid.CustomerId,

                            PaymentMethod =
                                paymentMethod,

                            CashAmount = cashAmount,
                            MpesaAmount = mpesaAmount
                        },
                        transaction);


                // Lines are copied with CostPrice 0. No stock movement is made here, because stock
                // was already taken out when the invoice was created.
                foreach (var item in items)
                {
                    if (item.IsService)
                    {
                        const string serviceItemSql =
                            @"INSERT INTO SaleItems
            (SaleId, ProductId, Quantity, Price, CostPrice, IsService, ServiceName, ServiceCategory)
            VALUES
            (@SaleId, NULL, @Quantity, @Price, 0, 1, @ServiceName, @ServiceCategory)";

                        connection.Execute(
                            serviceItemSql,
                            new
                            {
                                SaleId = saleId,
                                item.Quantity,
                                item.Price,
                                item.ServiceName,
                                item.ServiceCategory
                            },
                            transaction);
                    }
                    else
                    {
                        const string productItemSql =
                            @"INSERT INTO SaleItems
            (SaleId, ProductId, Quantity, Price, CostPrice, IsService)
            VALUES
            (@SaleId, @ProductId, @Quantity, @Price, 0, 0)";

                        connection.Execute(
                            productItemSql,
                            new
                            {
                                SaleId = saleId,
                                item.ProductId,
                                item.Quantity,
                                item.Price
                            },
                            transaction);
                    }
                }

                // Relinks the existing SALE movements to the new sale instead of recording new
                // ones, so stock is not taken out a second time. Once SaleId is set,
                // DeleteUnpaidSaleAtomic refuses these movements.
                const string stockMovementUpdate =
                    @"UPDATE StockMovements
                      SET SaleId = @SaleId
                      WHERE UnpaidSaleId = @UnpaidSaleId
                        AND MovementType = @MovementType";

                connection.Execute(
                        stockMovementUpdate,
                        new
                        {
                            SaleId = saleId,
                            UnpaidSaleId = unpaidSaleId,
                            MovementType = "SALE"
                        },
                        transaction
                    );

                // A single payment row holds the whole amount. MpesaCode is always null because
                // the method takes no code as input.
                const string paymentInsert =
            @"INSERT INTO SalePayments
    (
        SaleId,
        PaymentDate,
        PaymentMethod,
        CashAmount,
        MpesaAmount,
        MpesaCode,
        AmountPaid,
        UserId,
        Remarks
    )
    VALUES
    (
        @SaleId,
        @PaymentDate,
        @PaymentMethod,
        @CashAmount,
        @MpesaAmount,
        @MpesaCode,
        @AmountPaid,
        @UserId,
        @Remarks
    )";

                connection.Execute(
                    paymentInsert,

                    new
                    {
                        SaleId = saleId,

                        PaymentDate =
                            DateTime.Now.ToString(
                                "yyyy-MM-dd HH:mm:ss"),

                        PaymentMethod =
                            paymentMethod,

                        CashAmount =
                            cashAmount,

                        MpesaAmount =
                            mpesaAmount,

                        MpesaCode =
                            (string?)null,

                        AmountPaid =
                            unpaid.Total,

                        UserId =
                            paymentUserId,

                        Remarks =
                            "Payment received for unpaid credit sale."
                    },

                    transaction);
                  
        
            // The invoice is flagged paid and stamped with PaidAt last. Once the transaction
            // commits, this removes it from GetUnpaidSales.
            const string markPaid =
                    @"UPDATE UnpaidSales
                      SET IsPaid = 1,
                          PaidAt = @PaidAt
                      WHERE Id = @Id";

                connection.Execute(
                    markPaid,
                    new
                    {
                        PaidAt =
                            DateTime.Now.ToString(
                                "yyyy-MM-dd HH:mm:ss"),
                        Id = unpaidSaleId
                    },
                    transaction);

                transaction.Commit();

                return saleId;
            }
            catch
            {
                // Rollback also undoes the movement relinking and the paid flag, so the invoice
                // stays unpaid and can still be converted.
                transaction.Rollback();

                throw;
            }
        }

        /// <summary>
        /// Removes an unpaid invoice and puts its stock back. Every SALE movement of the invoice is
        /// answered by a SALE_REVERSAL movement of the opposite quantity, recorded under the
        /// deleting userId; for example, a movement of -3 gets +3. Earlier SALE_REVERSAL rows are
        /// never read, because the query filters on the SALE type.
        /// </summary>
        public static void DeleteUnpaidSaleAtomic(
            int unpaidSaleId,
            int userId)
        {
            if (unpaidSaleId <= 0)
                throw new ArgumentException(
                    "A valid unpaid sale is required.",
                    nameof(unpaidSaleId));

            if (userId <= 0)
                throw new ArgumentException(
                    "A valid user is required.",
                    nameof(userId));

            using var connection = Database.GetConnection();

            using var transaction = connection.BeginTransaction();

            try
            {
                // QuerySingleOrDefault on the Id returns at most one row. Because the result is
                // dynamic, IsPaid arrives as SQLite's integer type and is compared through
                // Convert.ToInt32.
                var unpaidSaleInfo =
                    connection.QuerySingleOrDefault<dynamic>(
                        @"SELECT Id, IsPaid
                      FROM UnpaidSales
                      WHERE Id = @Id",
                        new { Id = unpaidSaleId },
                        transaction);

                if (unpaidSaleInfo == null)
                    throw new InvalidOperationException(
                        "Unpaid sale was not found.");

                if (Convert.ToInt32(unpaidSaleInfo.IsPaid) != 0)
                    throw new InvalidOperationException(
                        "A paid invoice cannot be deleted as an unpaid sale.");

                var movements =
                    connection.Query<DalriZo.Models.StockMovement>(
                        @"SELECT
                          Id,
                          ProductId,
                          PurchaseId,
                          SaleId,
                          UnpaidSaleId,
                          QuantityChange,
                          MovementType,
                          ReferenceNumber,
                          UserId,
                          MovementDate,
                          Remarks
                      FROM StockMovements
                      WHERE UnpaidSaleId = @UnpaidSaleId
                        AND MovementType = @MovementType",
                        new
                        {
                            UnpaidSaleId = unpaidSaleId,
                            MovementType = "SALE"
                        },
                        transaction).AsList();

                // An invoice with no SALE movements is refused. This includes invoices that hold
                // only services, because CreateUnpaidSaleAtomic records no movement for service
                // lines.
                if (movements.Count == 0)
                    throw new InvalidOperationException(
                        "No stock movement was found for this unpaid sale. The invoice cannot be deleted safely because its stock movement history is missing.");

                foreach (var movement in movements)
                {
                    // Every SALE movement must be a stock decrease and must not yet belong to a
                    // sale. A single failing row aborts the whole deletion, including the
                    // reversals already applied for earlier rows.
                    if (movement.QuantityChange >= 0)
                    {
                        throw new InvalidOperationException(
                            $"Invalid SALE movement found for unpaid sale #{unpaidSaleId}.");
                    }

                    if (movement.SaleId.HasValue)
                    {
                        throw new InvalidOperationException(
                            $"The stock movement for unpaid sale #{unpaidSaleId} is already linked to a paid sale.");
                    }

                    // The reversal keeps the original reference number when there is one, and
                    // otherwise uses the invoice Id as text.
                    StockMovementService.ApplyMovement(
                        connection: connection,
                        transaction: transaction,
                        productId: movement.ProductId,
                        quantityChange: -movement.QuantityChange,
                        movementType: "SALE_REVERSAL",
                        userId: userId,
                        purchaseId: null,
                        saleId: null,
                        unpaidSaleId: unpaidSaleId,
                        referenceNumber: movement.ReferenceNumber ?? unpaidSaleId.ToString(),
                        remarks: $"Unpaid Sale #{unpaidSaleId} deleted");
                }

                // Items are deleted before the invoice row. The StockMovements rows, both SALE and
                // SALE_REVERSAL, remain with this UnpaidSaleId.
                const string deleteItemsSql =
                    @"DELETE FROM UnpaidSaleItems
                      WHERE UnpaidSaleId = @Id";

                connection.Execute(
                    deleteItemsSql,
                    new { Id = unpaidSaleId },
                    transaction);

                const string deleteInvoiceSql =
                    @"DELETE FROM UnpaidSales
                      WHERE Id = @Id";

                connection.Execute(
                    deleteInvoiceSql,
                    new { Id = unpaidSaleId },
                    transaction);

                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();

                throw;
            }
        }

        /// <summary>
        /// Sets only IsPaid, with no transaction. It writes no PaidAt, creates no sale or payment
        /// and makes no stock change. An unknown Id updates nothing and raises no error.
        /// </summary>
        public static void MarkAsPaid(
            int unpaidSaleId)
        {
            using var connection =
                Database.GetConnection();

            const string sql =
            @"UPDATE UnpaidSales
          SET IsPaid = 1
          WHERE Id = @Id";

            connection.Execute(
                sql,
                new
                {
                    Id = unpaidSaleId
                });
        }
    }
}
