/*
 * Handles the shop's sales against the SQLite database through Dapper, and each method opens and
 * disposes its own connection. Checkout goes through ProcessSaleAtomic, or ProcessSaleAtomicManual
 * for a chosen date. In one transaction it writes the Sales row, moves stock for product lines
 * through StockMovementService, writes the SaleItems and adds the first SalePayments row. Later
 * instalments go through ProcessSalePayment, which appends to that ledger and rebuilds the sale's
 * paid, balance and cash/M-Pesa figures from it. DeleteSaleAtomic puts the stock back and removes
 * the sale, and the rest are read-only queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class SalesService
    {
        /// <summary>
        /// Returns the first product whose Barcode matches exactly, or null when none does, so
        /// callers must handle a missing product.
        /// </summary>
        public static Product GetProductByBarcode(string barcode)
        {
            using var c = Database.GetConnection();

            return c.QueryFirstOrDefault<Product>(
                "SELECT * FROM Products WHERE Barcode = @Barcode",
                new { Barcode = barcode });
        }

        /// <summary>
        /// Reads the whole Products table in one query, sorted by name.
        /// </summary>
        public static List<Product> GetAllProducts()
        {
            using var c = Database.GetConnection();

            return c.Query<Product>(
                "SELECT * FROM Products ORDER BY Name").ToList();
        }
        /// <summary>
        /// Inserts a bare Sales row stamped with the local time and returns its id, read by
        /// last_insert_rowid in the same command on the same connection. Only date, total, user and
        /// customer are written; paid, balance, status and payment columns are not set here, and no
        /// transaction is used.
        /// </summary>
        public static int CreateSale(decimal total, int userId, int? customerId)
        {
            using var c = Database.GetConnection();

            return c.ExecuteScalar<int>
            (@"INSERT INTO Sales (SaleDate, Total, UserId, CustomerId)
                  VALUES (@SaleDate, @Total, @UserId, @CustomerId);
                  SELECT last_insert_rowid();",
                  new
                  {
                      SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                      Total = total,
                      UserId = userId,
                      CustomerId = customerId
                  });
        }

        /// <summary>
        /// Inserts one line for an existing sale on its own connection and outside any transaction,
        /// so each call commits by itself. IsService and the service name and category columns are
        /// not written here.
        /// </summary>
        public static void AddSaleItem(int saleId, SaleItem item)
        {
            using var c = Database.GetConnection();

            c.Execute(@"INSERT INTO SaleItems
  (SaleId, ProductId, Quantity, Price, CostPrice)
  VALUES
  (@SaleId, @ProductId, @Quantity, @Price, @CostPrice)",
                  new
                  {
                      SaleId = saleId,
                      ProductId = item.ProductId,
                      Quantity = item.Quantity,
                      Price = item.Price,
                      CostPrice = item.CostPrice
                  });
        }
        /// <summary>
        /// Shared body of both ProcessSaleAtomic overloads. It checks the amounts and inserts the
        /// Sales row. It then deducts stock for product lines, inserts every line and adds the
        /// first SalePayments row. All of this runs in one transaction, so any exception leaves no
        /// sale, stock movement or payment behind. Returns the new sale id.
        /// </summary>
        private static int ProcessSaleAtomicInternal(
    List<SaleItem> cart,
    decimal subTotal,
    decimal discount,
    decimal total,
    int userId,
    int? customerId,
    string paymentMethod,
    decimal cashAmount,
    decimal mpesaAmount,
    decimal amountPaid,
    decimal outstandingBalance,
    string? mpesaCode,
    DateTime? dueDate,
    string? notes)
        {
            using var c = Database.GetConnection();
            // Every write below, including the stock movements, is given this transaction, and
            // nothing is committed until the end of the try block.
            using var tx = c.BeginTransaction();

            try
            {
                // ---------------------------
                // BUSINESS RULES
                // ---------------------------

                if (total <= 0)
                    throw new InvalidOperationException("Invalid sale total.");

                // Runs before the zero check, so a payment of 0 with no customer reports the
                // missing customer first. Example: a total of 1000 with 600 paid needs a customer;
                // with 1000 paid it does not.
                if (amountPaid < total && customerId == null)
                    throw new InvalidOperationException(
                        "A customer must be selected for a partial payment.");

                // Together with the next check this keeps amountPaid within (0, total]; an
                // overpayment is refused rather than turned into change.
                if (amountPaid <= 0)
                    throw new InvalidOperationException(
                        "Payment amount must be greater than zero.");

                if (amountPaid > total)
                    throw new InvalidOperationException(
                        "Payment amount cannot exceed the sale total.");

                // ---------------------------
                // VALIDATE CART ITEMS BEFORE INSERT
                // ---------------------------

                foreach (var item in cart)
                {
                    // Each line is validated before the Sales row exists; any exception raised
                    // here goes to the catch and rolls the sale back.
                    item.Validate();
                }

                // ---------------------------
                // MAIN SALE INSERT
                // ---------------------------

                int saleId = c.ExecuteScalar<int>(@"
                INSERT INTO Sales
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
                SELECT last_insert_rowid();",
                    new
                    {
                        SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        SubTotal = subTotal,
                        Discount = discount,
                        Total = total,

                        AmountPaid = amountPaid,
                        Balance = outstandingBalance,
                        Status = outstandingBalance == 0
                            ? "Paid"
                            : "Partial",
                        DueDate = dueDate?.Date.ToString("yyyy-MM-dd"),
                        Notes = notes,

                        UserId = userId,
                        CustomerId = customerId,

                        PaymentMethod = paymentMethod,
                        CashAmount = cashAmount,
                        MpesaAmount = mpesaAmount
                    },
                    transaction: tx);

                // The Sales row just written takes Balance and Status from the caller's
                // outstandingBalance, not from total minus amountPaid. Status is Paid only when
                // that balance is exactly 0: a total of 1000 with 600 paid and a balance of 400
                // gives Partial. DueDate keeps only the date part. Stock is then deducted for
                // every product line, in cart order, before any SaleItems row is written.
                foreach (var item in cart)
                {
                    // Services carry no stock, so they get no movement here but still get a
                    // SaleItems row in the next loop.
                    if (item.IsService)
                        continue;

                    // A product line without an id cannot be tied to stock. Throwing here also
                    // discards the Sales row already inserted, through the rollback in the catch.
                    if (item.ProductId == null)
                    {
                        throw new InvalidOperationException(
                            $"The sale item '{item.ProductName}' does not have a valid product.");
                    }

                    // Receives the same connection and transaction, so its writes share this
                    // sale's commit or rollback. The quantity is negated, so 3 sold gives -3, and
                    // the sale id is passed both as a number and as a text reference.
                    StockMovementService.ApplyMovement(
                        connection: c,
                        transaction: tx,
                        productId: item.ProductId.Value,
                        quantityChange: -item.Quantity,
                        movementType: "SALE",
                        userId: userId,
                        saleId: saleId,
                        referenceNumber: saleId.ToString(),
                        remarks: $"Sale #{saleId}"
                    );
                }
                // Lines are written in a second pass, after all stock movements have gone through,
                // and each line is validated again just before its insert.
                foreach (var item in cart)
                {
                    item.Validate();

                    // Service rows store NULL ProductId and IsService 1, with the line's
                    // ProductName saved as ServiceName, which GetSaleItems and GetSalesReport read
                    // back. Product rows store the ProductId with IsService 0 and leave the
                    // service columns empty.
                    if (item.IsService)
                    {
                        // =========================
                        // SERVICE SALE ITEM
                        // =========================
                        c.Execute(@"INSERT INTO SaleItems
            (SaleId, ProductId, Quantity, Price, CostPrice, IsService, ServiceName, ServiceCategory)
            VALUES
            (@SaleId, NULL, @Quantity, @Price, @CostPrice, 1, @ServiceName, @ServiceCategory)",
                            new
                            {
                                SaleId = saleId,
                                Quantity = item.Quantity,
                                Price = item.Price,
                                CostPrice = item.CostPrice,
                                ServiceName = item.ProductName,
                                ServiceCategory = item.ServiceCategory
                            },
                            transaction: tx);
                    }
                    else
                    {
                        // =========================
                        // PRODUCT SALE ITEM
                        // =========================
                        c.Execute(@"INSERT INTO SaleItems
            (SaleId, ProductId, Quantity, Price, CostPrice, IsService)
            VALUES
            (@SaleId, @ProductId, @Quantity, @Price, @CostPrice, 0)",
                            new
                            {
                                SaleId = saleId,
                                ProductId = item.ProductId,
                                Quantity = item.Quantity,
                                Price = item.Price,
                                CostPrice = item.CostPrice
                            },
                            transaction: tx);
                    }
                }

                // ---------------------------
                // AUDIT PAYMENT ENTRY
                // ---------------------------

                c.Execute(@"INSERT INTO SalePayments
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
                    )",
                    new
                    {
                        SaleId = saleId,
                        PaymentDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        PaymentMethod = paymentMethod,
                        CashAmount = cashAmount,
                        MpesaAmount = mpesaAmount,
                        MpesaCode = mpesaCode,
                        AmountPaid = amountPaid,
                        UserId = userId,
                        Remarks = notes
                    },
                    transaction: tx);

                // The ledger row above records the checkout payment with the same cash/M-Pesa
                // split and the sale notes as remarks. ProcessSalePayment later sums every ledger
                // row of the sale, so this row is the base that later instalments add to.
                tx.Commit();

                // The id is returned only after the commit, so a caller never receives the id of a
                // sale that was rolled back.
                return saleId;
            }
            catch
            {
                // Any failure, from the amount checks through the payment insert, undoes every
                // write; the bare throw rethrows the original exception with its stack trace.
                tx.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Checkout entry that takes every value separately and forwards them unchanged to the
        /// shared body.
        /// </summary>
        public static int ProcessSaleAtomic(
            List<SaleItem> cart,
            decimal subTotal,
            decimal discount,
            decimal total,
            int userId,
            int? customerId,
            string paymentMethod,
            decimal cashAmount,
            decimal mpesaAmount,
            decimal amountPaid,
            decimal outstandingBalance,
            string? mpesaCode,
            DateTime? dueDate,
            string? notes)
        {
            return ProcessSaleAtomicInternal(
                cart,
                subTotal,
                discount,
                total,
                userId,
                customerId,
                paymentMethod,
                cashAmount,
                mpesaAmount,
                amountPaid,
                outstandingBalance,
                mpesaCode,
                dueDate,
                notes);
        }

        /// <summary>
        /// Same as the other overload, fed from a checkout result. GrandTotal is passed as the sale
        /// total that all the payment checks compare against.
        /// </summary>
        public static int ProcessSaleAtomic(CheckoutResultData checkoutData)
        {
            return ProcessSaleAtomicInternal(
                checkoutData.Cart,
                checkoutData.SubTotal,
                checkoutData.Discount,
                checkoutData.GrandTotal,
                checkoutData.UserId,
                checkoutData.CustomerId,
                checkoutData.PaymentMethod,
                checkoutData.CashAmount,
                checkoutData.MpesaAmount,
                checkoutData.AmountPaid,
                checkoutData.OutstandingBalance,
                checkoutData.MpesaCode,
                checkoutData.DueDate,
                checkoutData.Notes);
        }
        /// <summary>
        /// Records a later instalment against an existing sale in one transaction. It checks the
        /// amount against the stored balance and appends a ledger row. It then rebuilds AmountPaid,
        /// Balance, Status and the cash/M-Pesa totals from the whole ledger, and returns the sale
        /// with its new figures.
        /// </summary>
        public static Sale ProcessSalePayment(
    int saleId,
    int userId,
    string paymentMethod,
    decimal cashAmount,
    decimal mpesaAmount,
    decimal amountPaid,
    string? mpesaCode,
    string? remarks)
        {
            using var c = Database.GetConnection();
            // The sale is read inside the transaction, so the balance checked and the update below
            // belong to the same unit of work.
            using var tx = c.BeginTransaction();

            try
            {
                // 1. Load the current sale
                var sale = c.QueryFirstOrDefault<Sale>(
                    @"SELECT
                Id,
                SaleDate,
                SubTotal,
                Discount,
                Total,
                AmountPaid,
                Balance,
                Status,
                DueDate,
                Notes,
                UserId
              FROM Sales
              WHERE Id = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                if (sale == null)
                    throw new InvalidOperationException("The selected sale could not be found.");

                // A sale with no balance left, or a negative one, accepts no further payments.
                if (sale.Balance <= 0)
                    throw new InvalidOperationException("This sale has already been fully paid.");

                // 2. Validate payment amounts
                if (amountPaid <= 0)
                    throw new InvalidOperationException("Payment amount must be greater than zero.");

                // Compared with the stored Balance. Example: a total of 1000 with 600 already paid
                // leaves 400, so 450 is refused and any amount up to 400 is accepted.
                if (amountPaid > sale.Balance)
                    throw new InvalidOperationException("Payment amount cannot exceed the outstanding balance.");

                // Only a blank method is rejected; any other text is stored as given.
                if (string.IsNullOrWhiteSpace(paymentMethod))
                    throw new InvalidOperationException("Payment method is required.");

                // The split must add up exactly, with no tolerance. Cash 250 plus M-Pesa 150 fits
                // a payment of 400; a cash-only payment must pass 0 for M-Pesa.
                var splitTotal = cashAmount + mpesaAmount;
                if (splitTotal != amountPaid)
                    throw new InvalidOperationException("Cash and M-Pesa amounts must equal the payment amount.");

                // 3. Insert audit row into SalePayments
                c.Execute(@"INSERT INTO SalePayments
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
            )",
                    new
                    {
                        SaleId = saleId,
                        PaymentDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        PaymentMethod = paymentMethod,
                        CashAmount = cashAmount,
                        MpesaAmount = mpesaAmount,
                        MpesaCode = mpesaCode,
                        AmountPaid = amountPaid,
                        UserId = userId,
                        Remarks = remarks
                    },
                    transaction: tx);

                // 4. Recalculate total paid from ledger to avoid drift
                var newAmountPaid = c.ExecuteScalar<decimal>(
                    @"SELECT IFNULL(SUM(AmountPaid), 0)
              FROM SalePayments
              WHERE SaleId = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                // Cash and M-Pesa are summed the same way, and the sums include the row just
                // inserted because they run in the same transaction. The Sales row's split
                // therefore ends up as the sum of every payment.
                var totalCashPaid = c.ExecuteScalar<decimal>(
                    @"SELECT IFNULL(SUM(CashAmount), 0)
                    FROM SalePayments
                    WHERE SaleId = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                // Same summing as for cash, over the M-Pesa column of every ledger row of this
                // sale.
                var totalMpesaPaid = c.ExecuteScalar<decimal>(
                    @"SELECT IFNULL(SUM(MpesaAmount), 0)
                    FROM SalePayments
                    WHERE SaleId = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                // The balance is the sale total minus the ledger sum, not the stored balance minus
                // this payment, so the Sales row is rebuilt to match the ledger each time.
                // Example: a total of 1000 with ledger rows of 600 and 400 gives a balance of 0.
                var newBalance = sale.Total - newAmountPaid;

                // Small rounding protection
                if (Math.Abs(newBalance) < 0.01m)
                    newBalance = 0m;

                // Values within one cent of zero on either side were set to exactly 0 just above,
                // so a leftover of 0.004 counts as Paid. A larger negative means the ledger
                // exceeds the total, and the whole payment is rolled back.
                if (newBalance < 0)
                    throw new InvalidOperationException("The resulting payment total exceeds the sale total.");

                // Status is only ever Paid or Partial here, and Paid needs the rounded balance to
                // be exactly 0.
                var newStatus = newBalance == 0 ? "Paid" : "Partial";

                // 5. Update Sales parent record
                c.Execute(@"UPDATE Sales
                    SET
                    AmountPaid = @AmountPaid,
                    Balance = @Balance,
                    Status = @Status,
                    CashAmount = @CashAmount,
                    MpesaAmount = @MpesaAmount
                    WHERE Id = @SaleId",
                    new
                    {
                        SaleId = saleId,
                        AmountPaid = newAmountPaid,
                        Balance = newBalance,
                        Status = newStatus,
                        CashAmount = totalCashPaid,
                        MpesaAmount = totalMpesaPaid
                    },
                    transaction: tx);

                tx.Commit();

                // Return updated sale (in-memory convenience only)
                sale.AmountPaid = newAmountPaid;
                // Only these three fields of the returned object are refreshed. The select did not
                // load the cash/M-Pesa columns, so the updated split exists only in the database.
                sale.Balance = newBalance;
                sale.Status = newStatus;

                return sale;
            }
            catch
            {
                // Rolls back the ledger row and the Sales update together, so a failed payment
                // changes neither.
                tx.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Lists a sale's ledger oldest first, with Id breaking ties between payments stamped in
        /// the same second. The inner join to Users drops any payment whose UserId has no user row,
        /// and the cashier name comes from Username.
        /// </summary>
        public static List<SalePayment> GetSalePayments(int saleId)
        {
            using var c = Database.GetConnection();

            return c.Query<SalePayment>(
                @"SELECT
            sp.Id,
            sp.SaleId,
            sp.PaymentDate,
            sp.PaymentMethod,
            sp.CashAmount,
            sp.MpesaAmount,
            sp.MpesaCode,
            sp.AmountPaid,
            sp.UserId,
            u.Username AS CashierName,
            sp.Remarks
          FROM SalePayments sp
          JOIN Users u ON u.Id = sp.UserId
          WHERE sp.SaleId = @SaleId
          ORDER BY sp.PaymentDate ASC, sp.Id ASC",
                new { SaleId = saleId }).ToList();
        }
        /// <summary>
        /// Removes a sale in one transaction. It puts product stock back, then deletes the lines,
        /// the payments and finally the Sales row.
        /// </summary>
        public static void DeleteSaleAtomic(int saleId, int userId)
        {
            using var c = Database.GetConnection();
            using var tx = c.BeginTransaction();

            try
            {
                // 1. Get all sale items
                var items = c.Query<SaleItem>(
                    @"SELECT ProductId, Quantity, IsService
                FROM SaleItems
                 WHERE SaleId = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx).ToList();

                // A sale with no lines is refused, so it cannot be removed through this method,
                // and the rollback leaves it untouched.
                if (items.Count == 0)
                    throw new InvalidOperationException("Sale items not found.");

                // 2. Restore stock ONLY for product items
                foreach (var item in items)
                {
                    // Service lines never moved stock, so nothing is restored for them.
                    if (item.IsService)
                        continue;

                    if (item.ProductId == null)
                    {
                        throw new InvalidOperationException(
                            "The sale contains a product item without a valid ProductId.");
                    }

                    // The positive delta reverses the checkout deduction under SALE_REVERSAL, so 3
                    // sold comes back as +3. It shares the transaction, so the stock change is
                    // undone if a later delete fails.
                    StockMovementService.ApplyMovement(
                        connection: c,
                        transaction: tx,
                        productId: item.ProductId.Value,
                        quantityChange: item.Quantity, // IN because sale deleted/reversed
                        movementType: "SALE_REVERSAL",
                        userId: userId,
                        saleId: saleId,
                        referenceNumber: saleId.ToString(),
                        remarks: $"Sale #{saleId} deleted and stock reversed."
                    );
                }

                // 3. Delete SaleItems
                c.Execute(
                    "DELETE FROM SaleItems WHERE SaleId = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                // 4. Delete SalePayments
                c.Execute(
                    "DELETE FROM SalePayments WHERE SaleId = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                // 5. Delete Sale
                c.Execute(
                    "DELETE FROM Sales WHERE Id = @SaleId",
                    new { SaleId = saleId },
                    transaction: tx);

                // Lines and payments were deleted before the Sales row, so no child row is left
                // pointing at a sale that is gone.
                tx.Commit();
            }
            catch
            {
                tx.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Lists sales whose day falls between the two arguments, both ends included. The time of
        /// day in both arguments is dropped, so passing the same day twice returns that whole day.
        /// </summary>
        public static List<Sale> GetSalesByRange(DateTime from, DateTime to)
        {
            using var c = Database.GetConnection();

            string start = from.Date.ToString("yyyy-MM-dd");
            string end = to.Date.ToString("yyyy-MM-dd");

            // The inner join to Users drops sales whose user row is missing, while the left join
            // to Customers keeps walk-in sales with a null customer name and phone. DATE() strips
            // the time so the comparison is by calendar day. Newest first works because the stored
            // fixed-width text sorts in time order.
            return c.Query<Sale>(
                @"SELECT
    s.Id,
    s.SaleDate,

    s.SubTotal,
    s.Discount,
    s.Total,

    s.AmountPaid,
    s.Balance,
    s.Status,
    s.DueDate,
    s.Notes,

    s.UserId,

    u.Username AS CashierName,

    c.Name AS CustomerName,
    c.Phone AS CustomerPhone,

    s.PaymentMethod,
    s.CashAmount,
    s.MpesaAmount

      FROM Sales s
      JOIN Users u ON u.Id = s.UserId
      LEFT JOIN Customers c ON c.Id = s.CustomerId
      WHERE DATE(SaleDate) >= DATE(@Start)
        AND DATE(SaleDate) <= DATE(@End)
      ORDER BY s.SaleDate DESC",
                new { Start = start, End = end }).ToList();
        }
        /// <summary>
        /// Returns one sale with cashier and customer names, or null when no sale has that id or
        /// its user row is missing.
        /// </summary>
        public static Sale GetSaleById(int saleId)
        {
            using var c = Database.GetConnection();

            return c.QueryFirstOrDefault<Sale>(
                @"SELECT
            s.Id,
            s.SaleDate,

            s.SubTotal,
            s.Discount,
            s.Total,

            s.AmountPaid,
            s.Balance,
            s.Status,
            s.DueDate,
            s.Notes,

            s.UserId,

            u.Username AS CashierName,

            c.Name AS CustomerName,
            c.Phone AS CustomerPhone,

            s.PaymentMethod,
            s.CashAmount,
            s.MpesaAmount

        FROM Sales s
        JOIN Users u ON u.Id = s.UserId
        LEFT JOIN Customers c ON c.Id = s.CustomerId
        WHERE s.Id = @SaleId",
                new { SaleId = saleId });
        }
        
        /// <summary>
        /// Returns the lines of one sale. The left join keeps service lines, whose ProductId is
        /// NULL, and the CASE takes their name from ServiceName. Product lines show the current
        /// product name, which is null if the product row is gone. CostPrice is not selected.
        /// </summary>
        public static List<SaleItem> GetSaleItems(int saleId)
        {
            using var c = Database.GetConnection();

            return c.Query<SaleItem>(
        @"SELECT
        si.Id,
        si.SaleId,
        si.ProductId,

        CASE 
            WHEN si.IsService = 1 THEN si.ServiceName
            ELSE p.Name
        END AS ProductName,

        si.Quantity,
        si.Price,
        si.IsService,
        si.ServiceCategory

      FROM SaleItems si
      LEFT JOIN Products p ON p.Id = si.ProductId
      WHERE si.SaleId = @SaleId",
                        new { SaleId = saleId }).ToList();
        }
        /// <summary>
        /// Produces one row per sale line for sales in the inclusive day range. SubTotal, Discount
        /// and SaleTotal repeat on every line of a sale, so summing SaleTotal over the rows counts
        /// each sale once per line: a 1000 sale with three lines adds 3000. Sales without lines are
        /// left out by the inner join, and the query sets no order.
        /// </summary>
        public static List<SalesReportRow> GetSalesReport(
    DateTime from,
    DateTime to)
        {
            using var c = Database.GetConnection();

            string start = from.Date.ToString("yyyy-MM-dd");
            string end = to.Date.ToString("yyyy-MM-dd");

            return c.Query<SalesReportRow>(
                    @"SELECT
        s.Id            AS SaleId,
        s.SaleDate      AS SaleDate,

        CASE 
            WHEN si.IsService = 1 THEN si.ServiceName
            ELSE p.Name
        END AS ProductName,

        si.Quantity     AS Quantity,
        si.Price        AS Price,
        s.SubTotal      AS SubTotal,
        s.Discount      AS Discount,
        s.Total         AS SaleTotal,
        s.UserId        AS UserId

      FROM Sales s
      JOIN SaleItems si ON si.SaleId = s.Id
      LEFT JOIN Products p ON p.Id = si.ProductId

      WHERE DATE(s.SaleDate) >= DATE(@Start)
        AND DATE(s.SaleDate) <= DATE(@End)",
                    new { Start = start, End = end }).ToList();
        }
        /// <summary>
        /// Sums the invoiced Total, not the amount collected, over the inclusive day range; IFNULL
        /// makes an empty range return 0.
        /// </summary>
        public static decimal GetTotalSalesByRange(DateTime from, DateTime to)
        {
            using var c = Database.GetConnection();
            string start = from.Date.ToString("yyyy-MM-dd");
            string end = to.Date.ToString("yyyy-MM-dd");
            return c.ExecuteScalar<decimal>(
                @"SELECT IFNULL(SUM(Total), 0)
      FROM Sales
      WHERE DATE(SaleDate) >= DATE(@Start)
        AND DATE(SaleDate) <= DATE(@End)",
                new { Start = start, End = end }
            );
        }
        /// <summary>
        /// Records a sale at a date and time the caller chooses. It follows the checkout steps in
        /// one transaction but takes the amounts as given, and always stores the sale as fully
        /// paid.
        /// </summary>
        public static int ProcessSaleAtomicManual(
    DateTime saleDate,
    List<SaleItem> cart,
    decimal subTotal,
    decimal discount,
    decimal total,
    int userId,
    int? customerId,
    string paymentMethod,
    decimal cashAmount,
    decimal mpesaAmount)
        {
            using var c = Database.GetConnection();
            using var tx = c.BeginTransaction();

            try
            {
                // Each line is validated before anything is written; any exception rolls back the
                // whole sale.
                foreach (var item in cart)
                {
                    item.Validate();
                }

                // AmountPaid is set to the total, Balance to 0 and Status to Paid, with no due
                // date or notes. saleDate supplies SaleDate, so range queries and reports place
                // the sale on that day.
                int saleId = c.ExecuteScalar<int>(@"
INSERT INTO Sales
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
SELECT last_insert_rowid();",
                    new
                    {
                        SaleDate = saleDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        SubTotal = subTotal,
                        Discount = discount,
                        Total = total,

                        AmountPaid = total,
                        Balance = 0m,
                        Status = "Paid",
                        DueDate = (string?)null,
                        Notes = (string?)null,

                        UserId = userId,
                        CustomerId = customerId,

                        PaymentMethod = paymentMethod,
                        CashAmount = cashAmount,
                        MpesaAmount = mpesaAmount
                    },
                    transaction: tx);

                // Stock is deducted per product line exactly as at checkout, with the movement
                // description marking it as manual; services are skipped.
                foreach (var item in cart)
                {
                    if (item.IsService)
                        continue;

                    if (item.ProductId == null)
                    {
                        throw new InvalidOperationException(
                            $"The sale item '{item.ProductName}' does not have a valid product.");
                    }

                    StockMovementService.ApplyMovement(
                        connection: c,
                        transaction: tx,
                        productId: item.ProductId.Value,
                        quantityChange: -item.Quantity,
                        movementType: "SALE",
                        userId: userId,
                        saleId: saleId,
                        referenceNumber: saleId.ToString(),
                        remarks: $"Manual Sale #{saleId}"
                    );
                }

                // Second pass writing the lines, with the same service and product row shapes as
                // the checkout path.
                foreach (var item in cart)
                {
                    item.Validate();

                    if (item.IsService)
                    {
                        c.Execute(@"INSERT INTO SaleItems
            (SaleId, ProductId, Quantity, Price, CostPrice, IsService, ServiceName, ServiceCategory)
            VALUES
            (@SaleId, NULL, @Quantity, @Price, @CostPrice, 1, @ServiceName, @ServiceCategory)",
                            new
                            {
                                SaleId = saleId,
                                Quantity = item.Quantity,
                                Price = item.Price,
                                CostPrice = item.CostPrice,
                                ServiceName = item.ProductName,
                                ServiceCategory = item.ServiceCategory
                            },
                            transaction: tx);
                    }
                    else
                    {
                        c.Execute(@"INSERT INTO SaleItems
            (SaleId, ProductId, Quantity, Price, CostPrice, IsService)
            VALUES
            (@SaleId, @ProductId, @Quantity, @Price, @CostPrice, 0)",
                            new
                            {
                                SaleId = saleId,
                                ProductId = item.ProductId,
                                Quantity = item.Quantity,
                                Price = item.Price,
                                CostPrice = item.CostPrice
                            },
                            transaction: tx);
                    }
                }
                // The single ledger row records the full total as paid and is dated with saleDate
                // rather than now, so the ledger sum matches the sale's AmountPaid. It has no
                // M-Pesa code or remark.
                c.Execute(@"INSERT INTO SalePayments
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
    )",
                    new
                    {
                        SaleId = saleId,
                        PaymentDate = saleDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        PaymentMethod = paymentMethod,
                        CashAmount = cashAmount,
                        MpesaAmount = mpesaAmount,
                        MpesaCode = (string?)null,
                        AmountPaid = total,
                        UserId = userId,
                        Remarks = (string?)null
                    },
                    transaction: tx);

                tx.Commit();
                return saleId;
            }
            catch
            {
                // Undoes the sale row, stock movements, lines and payment together before
                // rethrowing the original exception.
                tx.Rollback();
                throw;
            }
        }
    }
}
