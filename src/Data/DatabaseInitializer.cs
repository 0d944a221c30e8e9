/*
 * Opens or creates the SQLite file under the machine-wide application data folder, then brings its
 * schema to the current shape in one fixed sequence: it creates missing tables, adds columns that
 * older files lack, and rebuilds tables whose constraints SQLite cannot alter in place. One
 * connection and one reused command carry every step, so each step depends on the tables and
 * columns left by the steps before it. Column additions swallow their errors so that reruns pass,
 * while table rebuilds rethrow with a label naming the step. Every step first checks the current
 * schema or a stored flag, so Initialize can run on every start. A separate method copies the file
 * to a backup named with the time.
 */
using Microsoft.Data.Sqlite;
using System.Security.Cryptography;
using System.Text;

namespace DalriZo.Data
{
    /// <summary>
    /// Every member is static and every path comes from one folder, so Initialize, CreateBackup and
    /// any caller of DatabasePath always point at the same file.
    /// </summary>
    public static class DatabaseInitializer
    {
        /// <summary>
        /// This is the common application data folder, which is one per computer rather than one
        /// per Windows user, so every account on the machine opens the same database. The Backups
        /// subfolder is also created inside it.
        /// </summary>
        private static readonly string DataDirectory =
            Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData
                ),
                "DalriZo DEMO"
            );

        /// <summary>
        /// Recomputed on each read from the fixed folder; both the connection string and the backup
        /// copy use it, so moving the file means changing only this path.
        /// </summary>
        public static string DatabasePath =>
            Path.Combine(DataDirectory, "dalrizo.db");

        /// <summary>
        /// Must run before any other code opens the database, because later queries rely on the
        /// columns and constraints added here. Each run repeats every step, and the steps detect
        /// earlier work themselves. A second run on an upgraded file therefore changes only the
        /// rows matched by the unconditional UPDATE statements.
        /// </summary>
        public static void Initialize()
        {
            // SQLite creates a missing database file on open but not its folder, so the folder
            // must exist first; CreateDirectory does nothing if it already exists.
            Directory.CreateDirectory(DataDirectory);

            // Only a Data Source is given, so the default open mode applies and a missing file is
            // created as an empty database.
            using var connection =
                new SqliteConnection(
                    $"Data Source={DatabasePath}"
                );

            connection.Open();

            // This one command is reused for almost every statement below by swapping CommandText.
            // Any reader opened from it must be disposed before the next statement runs on it.
            using var command =
                connection.CreateCommand();

            // Full current shape of Users. On a new file every column is already here, so the ADD
            // COLUMN steps below all fail and are ignored. On an older file IF NOT EXISTS skips
            // this statement and those steps fill the gaps.
            command.CommandText = @"
    CREATE TABLE IF NOT EXISTS Users (
        Id INTEGER PRIMARY KEY AUTOINCREMENT,
        Username TEXT NOT NULL UNIQUE,
        Password TEXT NOT NULL,
        Role TEXT NOT NULL,
        IsActive INTEGER NOT NULL DEFAULT 1,
        BusinessName TEXT,
        BusinessLocation TEXT,
        PhoneNumber TEXT,
        CreatedAt TEXT,
        BusinessProfileCompleted INTEGER NOT NULL DEFAULT 1
    );
";

            // Username is UNIQUE, so inserting a second user with the same name fails with a
            // constraint error instead of creating a duplicate.
            command.ExecuteNonQuery();

            // Add missing columns for existing databases

            try
            {
                // SQLite has no ADD COLUMN IF NOT EXISTS, so adding a column that is already
                // present raises an error, which the empty catch absorbs. Any other failure is
                // absorbed the same way and the method carries on.
                command.CommandText = "ALTER TABLE Users ADD COLUMN BusinessName TEXT;";
                command.ExecuteNonQuery();
            }
            catch
            {
            }

            try
            {
                command.CommandText = "ALTER TABLE Users ADD COLUMN BusinessLocation TEXT;";
                command.ExecuteNonQuery();
            }
            catch
            {
            }

            try
            {
                command.CommandText = "ALTER TABLE Users ADD COLUMN PhoneNumber TEXT;";
                command.ExecuteNonQuery();
            }
            catch
            {
            }

            try
            {
                // CreatedAt has no default, so users that existed before this column get NULL.
                command.CommandText = "ALTER TABLE Users ADD COLUMN CreatedAt TEXT;";
                command.ExecuteNonQuery();
            }
            catch
            {
            }
            try
            {
                // SQLite only accepts NOT NULL in ADD COLUMN when a non-null default is given.
                // Every existing row gets 1 here, and the update below then lowers it where
                // details are blank.
                command.CommandText = "ALTER TABLE Users ADD COLUMN BusinessProfileCompleted INTEGER NOT NULL DEFAULT 1;";

                command.ExecuteNonQuery();
            }
            catch
            {
            }

            try
            {
                // Runs on every start, not only after the column is added, and only ever sets the
                // flag to 0. IFNULL turns NULL into an empty string and TRIM strips spaces, so a
                // user with BusinessName NULL, or with PhoneNumber of three spaces, counts as
                // incomplete. A user whose three fields all hold text keeps whatever flag it
                // already had.
                command.CommandText = @"
        UPDATE Users
        SET BusinessProfileCompleted = 0
        WHERE
            TRIM(IFNULL(BusinessName, '')) = ''
            OR
            TRIM(IFNULL(BusinessLocation, '')) = ''
            OR
            TRIM(IFNULL(PhoneNumber, '')) = '';
    ";

                command.ExecuteNonQuery();
            }
            catch
            {
            }

            // Category names are UNIQUE, so inserting a second category with the same name fails.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS Categories (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    Name TEXT NOT NULL UNIQUE
                );
            ";
            command.ExecuteNonQuery();
            // Barcode is NOT NULL and UNIQUE, so every product needs its own barcode.
            // UnitOfMeasure already appears here, so on a new file its later ADD COLUMN fails and
            // is ignored. LastSupplierId and IsActive come only from those later steps.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS Products (
                Id INTEGER PRIMARY KEY AUTOINCREMENT,
                Name TEXT NOT NULL,
                Barcode TEXT NOT NULL UNIQUE,
                BuyingPrice REAL NOT NULL DEFAULT 0,
                Price REAL NOT NULL,
                Stock INTEGER NOT NULL,
                CategoryId INTEGER,
                UnitOfMeasure TEXT NOT NULL DEFAULT 'Piece',
                FOREIGN KEY (CategoryId) REFERENCES Categories(Id)
                );
            ";
            command.ExecuteNonQuery();

            // Phone is UNIQUE, but SQLite treats NULLs as distinct, so many customers may have no
            // phone while no two can share one.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS Customers (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    Name TEXT,
                    Phone TEXT UNIQUE,
                    CreatedAt TEXT NOT NULL
                );
            ";
            command.ExecuteNonQuery();
            // Base Sales shape. The payment, balance, status and notes columns are added further
            // down by ADD COLUMN, so a new file and an upgraded file end with the same columns.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS Sales (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    SaleDate TEXT NOT NULL,
                    Total REAL NOT NULL,
                    UserId INTEGER NOT NULL,
                    CustomerId INTEGER,
                    FOREIGN KEY (CustomerId) REFERENCES Customers(Id)
                );
            ";
            command.ExecuteNonQuery();
            // Created with ProductId NOT NULL and no service columns. A later rebuild makes
            // ProductId nullable and adds IsService, ServiceName and ServiceCategory, and on a new
            // file that rebuild happens on its first start.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS SaleItems (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    SaleId INTEGER NOT NULL,
                    ProductId INTEGER NOT NULL,
                    Quantity INTEGER NOT NULL,
                    Price REAL NOT NULL,
                    CostPrice REAL NOT NULL DEFAULT 0
                );
            ";
            command.ExecuteNonQuery();
            // SaleId is not unique, so one sale can have several payment rows. CashAmount and
            // MpesaAmount default to 0, while AmountPaid has no default and must always be
            // supplied.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS SalePayments (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,

                    SaleId INTEGER NOT NULL,

                    PaymentDate TEXT NOT NULL,

                    PaymentMethod TEXT,

                    CashAmount REAL NOT NULL DEFAULT 0,

                    MpesaAmount REAL NOT NULL DEFAULT 0,

                    MpesaCode TEXT,

                    AmountPaid REAL NOT NULL,

                    UserId INTEGER NOT NULL,

                    Remarks TEXT,

                    FOREIGN KEY (SaleId) REFERENCES Sales(Id),

                    FOREIGN KEY (UserId) REFERENCES Users(Id)
                );
                ";
            command.ExecuteNonQuery();
            // Expenses
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS Expenses (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    ExpenseDate TEXT NOT NULL,
                    Amount REAL NOT NULL,
                    Description TEXT NOT NULL,
                    Category TEXT,
                    UserId INTEGER NOT NULL,
                    CreatedAt TEXT NOT NULL
                );
            ";
            // Category here is free text rather than a key into ExpenseCategories, so renaming a
            // category leaves existing expense rows unchanged.
            command.ExecuteNonQuery();
            // Expense categories
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS ExpenseCategories (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    Name TEXT NOT NULL UNIQUE,
                    IsActive INTEGER NOT NULL DEFAULT 1,
                    CreatedAt TEXT NOT NULL
                );
            ";
            // Name is UNIQUE and IsActive defaults to 1, so a new category is active unless the
            // insert says otherwise.
            command.ExecuteNonQuery();
            // Plain key/value store. Key is the primary key, which the ON CONFLICT(Key) upsert in
            // the service migration below relies on, and that migration keeps its run-once flag
            // here.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS Settings (
                    Key TEXT PRIMARY KEY,
                    Value TEXT
                );
            ";
            command.ExecuteNonQuery();
            // SMS settings
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS SmsSettings (
                  Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    ApiUrl TEXT,
                    HttpMethod TEXT,
                    UserId TEXT,
                    Password TEXT,
                    SenderId TEXT,
                    IsEnabled INTEGER NOT NULL DEFAULT 0
                );
             ";
            // Connection fields for sending SMS, all stored as TEXT. IsEnabled defaults to 0, so a
            // row inserted without it stays switched off.
            command.ExecuteNonQuery();
            // M-PESA Stk push
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS StkSettings (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ConsumerKey TEXT,
    ConsumerSecret TEXT,
    ShortCode TEXT,
    PassKey TEXT,
    CallbackUrl TEXT,
    StoreNumber TEXT,
    Mode TEXT,
    IsEnabled INTEGER NOT NULL DEFAULT 0
);
            ";
            // Credential and endpoint fields stored as TEXT columns. IsEnabled defaults to 0, so a
            // row inserted without it stays disabled.
            command.ExecuteNonQuery();
            // IsPaid defaults to 0 and PaidAt stays NULL until it is set. SubTotal and Discount
            // come from the ADD COLUMN steps that follow.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS UnpaidSales (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    InvoiceDate TEXT NOT NULL,
                    Total REAL NOT NULL,
                    UserId INTEGER NOT NULL,
                    CustomerId INTEGER,
                    IsPaid INTEGER NOT NULL DEFAULT 0,
                    PaidAt TEXT,
                    CreatedAt TEXT NOT NULL
                );
            ";
            command.ExecuteNonQuery();

            try
            {
                // Same rerun pattern as the Users columns. The NOT NULL column needs its DEFAULT
                // 0, which also becomes the value for every existing invoice.
                command.CommandText =
                    @"ALTER TABLE UnpaidSales ADD COLUMN SubTotal REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            try
            {
                // Nothing copies Total into SubTotal, so an older invoice reads as SubTotal 0 and
                // Discount 0 while its Total keeps its original value.
                command.CommandText =
                    @"ALTER TABLE UnpaidSales ADD COLUMN Discount REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            // Base item table for invoices, again with ProductId NOT NULL. A rebuild near the end
            // of Initialize replaces it with a nullable ProductId and service columns.
            command.CommandText = @"
                CREATE TABLE IF NOT EXISTS UnpaidSaleItems (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT,
                    UnpaidSaleId INTEGER NOT NULL,
                    ProductId INTEGER NOT NULL,
                    Quantity INTEGER NOT NULL,
                    Price REAL NOT NULL
                );
            ";
            command.ExecuteNonQuery();
            // Stock purchases
            command.CommandText = @"
    CREATE TABLE IF NOT EXISTS StockPurchases (
        Id INTEGER PRIMARY KEY AUTOINCREMENT,
        PurchaseDate TEXT NOT NULL,
        Amount REAL NOT NULL,
        Description TEXT NOT NULL,
        Category TEXT,
        UserId INTEGER NOT NULL,
        CreatedAt TEXT NOT NULL
    );
";
            // Same columns as Expenses, with PurchaseDate in place of ExpenseDate and Category
            // again as free text.
            command.ExecuteNonQuery();

            command.CommandText = @"
    CREATE TABLE IF NOT EXISTS StockPurchaseCategories (
        Id INTEGER PRIMARY KEY AUTOINCREMENT,
        Name TEXT NOT NULL UNIQUE,
        IsActive INTEGER NOT NULL DEFAULT 1,
        CreatedAt TEXT NOT NULL
    );
";
            // Same rules as ExpenseCategories: the name is unique, a new category is active by
            // default, and the creation time is required.
            command.ExecuteNonQuery();

            // Suppliers

            command.CommandText = @"
CREATE TABLE IF NOT EXISTS Suppliers (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SupplierCode TEXT NOT NULL UNIQUE,
    Name TEXT NOT NULL UNIQUE,
    ContactPerson TEXT,
    Phone TEXT,
    Email TEXT,
    Address TEXT,
    Notes TEXT,
    IsActive INTEGER NOT NULL DEFAULT 1,
    CreatedBy INTEGER NOT NULL,
    CreatedAt TEXT NOT NULL,

    FOREIGN KEY (CreatedBy) REFERENCES Users(Id)
);
";
            // Both SupplierCode and Name are UNIQUE, so no two suppliers can share either one.
            // CreatedBy must name a Users row whenever foreign keys are enforced.
            command.ExecuteNonQuery();


            // Supplier Purchases (header)

            command.CommandText = @"
CREATE TABLE IF NOT EXISTS SupplierPurchases (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    PurchaseNumber TEXT NOT NULL UNIQUE,
    SupplierId INTEGER NOT NULL,
    InvoiceNumber TEXT,
    PurchaseDate TEXT NOT NULL,
    SubTotal REAL NOT NULL DEFAULT 0,
    GrandTotal REAL NOT NULL DEFAULT 0,
    Notes TEXT,
    UserId INTEGER NOT NULL,
    CreatedAt TEXT NOT NULL,

    FOREIGN KEY (SupplierId) REFERENCES Suppliers(Id),
    FOREIGN KEY (UserId) REFERENCES Users(Id)
);
";
            // PurchaseNumber is UNIQUE. The StockMovements migration below copies it into
            // ReferenceNumber for legacy rows that had none.
            command.ExecuteNonQuery();


            // Supplier Purchase Items (many items per purchase)

            command.CommandText = @"
CREATE TABLE IF NOT EXISTS SupplierPurchaseItems (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    PurchaseId INTEGER NOT NULL,
    ProductId INTEGER NOT NULL,
    Quantity INTEGER NOT NULL,
    BuyingPrice REAL NOT NULL,
    SellingPrice REAL,
    LineTotal REAL NOT NULL,

    FOREIGN KEY (PurchaseId) REFERENCES SupplierPurchases(Id),
    FOREIGN KEY (ProductId) REFERENCES Products(Id)
);
";
            // Each row belongs to one SupplierPurchases header through PurchaseId. The database
            // does not derive LineTotal from Quantity and BuyingPrice, so whatever is written is
            // stored as given.
            command.ExecuteNonQuery();

            // ------------------------------------------------
            // Stock Movement Ledger
            // ------------------------------------------------



            command.CommandText = @"
CREATE TABLE IF NOT EXISTS StockMovements (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductId INTEGER NOT NULL,

    QuantityChange INTEGER NOT NULL,

    MovementType TEXT NOT NULL,

    PurchaseId INTEGER,
    SaleId INTEGER,
    UnpaidSaleId INTEGER,

    ReferenceNumber TEXT,

    UserId INTEGER NOT NULL,

    MovementDate TEXT NOT NULL,

    Remarks TEXT,

    FOREIGN KEY (ProductId) REFERENCES Products(Id),
    FOREIGN KEY (PurchaseId) REFERENCES SupplierPurchases(Id),
    FOREIGN KEY (SaleId) REFERENCES Sales(Id),
    FOREIGN KEY (UnpaidSaleId) REFERENCES UnpaidSales(Id),
    FOREIGN KEY (UserId) REFERENCES Users(Id)
);
";

            // Current column set but none of the ON DELETE SET NULL clauses. On a new file the
            // four constraint checks below each find a clause missing and rebuild the table once,
            // so the first start rebuilds it four times and later starts rebuild it not at all.
            command.ExecuteNonQuery();

            // ------------------------------------------------
            // Migration:
            // rename old Quantity -> QuantityChange
            // if needed
            // ------------------------------------------------

            try
            {
                // table_info returns one row per column with its name in the name field. The list
                // is used only to test whether QuantityChange exists.
                command.CommandText = @"PRAGMA table_info(StockMovements);";

                var columns =
                    new List<string>();

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(
                            reader["name"]
                                .ToString() ?? ""
                        );
                    }
                }

                // A table just created above already has QuantityChange, so only a file made by an
                // older schema with a Quantity column takes this branch.
                if (!columns.Contains("QuantityChange"))
                {
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();


                    // A StockMovements_new table left from an earlier failed run is dropped first,
                    // so the create below always starts from a free name.
                    command.CommandText = @"
DROP TABLE IF EXISTS StockMovements_new;
CREATE TABLE StockMovements_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductId INTEGER NOT NULL,

    QuantityChange INTEGER NOT NULL,

    MovementType TEXT NOT NULL,

    PurchaseId INTEGER,
    SaleId INTEGER,
    UnpaidSaleId INTEGER,

    ReferenceNumber TEXT,

    UserId INTEGER NOT NULL,

    MovementDate TEXT NOT NULL,

    Remarks TEXT,

    FOREIGN KEY (ProductId) REFERENCES Products(Id),
    FOREIGN KEY (PurchaseId) REFERENCES SupplierPurchases(Id),
    FOREIGN KEY (SaleId) REFERENCES Sales(Id),
    FOREIGN KEY (UnpaidSaleId) REFERENCES UnpaidSales(Id),
    FOREIGN KEY (UserId) REFERENCES Users(Id)
);
";
                    command.ExecuteNonQuery();

                    // ------------------------------------------------
                    // Migrate old data
                    // ------------------------------------------------

                    command.CommandText = @"
INSERT INTO StockMovements_new
(
    Id,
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
SELECT
    sm.Id,
    sm.ProductId,
    sm.Quantity,

    COALESCE(
        NULLIF(sm.MovementType, ''),
        'PURCHASE'
    ),

    sm.PurchaseId,
    NULL,
    NULL,

    COALESCE(
        NULLIF(sm.ReferenceNumber, ''),
        sp.PurchaseNumber
    ),

    sm.UserId,
    sm.MovementDate,

    COALESCE(
        NULLIF(sm.Remarks, ''),
        'Legacy purchase stock movement'
    )

FROM StockMovements sm

LEFT JOIN SupplierPurchases sp
    ON sp.Id = sm.PurchaseId;
";

                    // Copies every legacy row and keeps its Id. The old Quantity becomes
                    // QuantityChange, and an empty or NULL MovementType becomes PURCHASE. An empty
                    // ReferenceNumber takes the linked PurchaseNumber through the LEFT JOIN, and
                    // empty Remarks get a fixed text. SaleId and UnpaidSaleId become NULL.
                    // Example: a row with Quantity 12, MovementType '' and PurchaseId 7 lands as
                    // QuantityChange 12, PURCHASE, and purchase 7's number. The old table must
                    // have every sm column named, or the statement fails.
                    command.ExecuteNonQuery();


                    command.CommandText =
                        "DROP TABLE StockMovements;";

                    // The old table is dropped only after the copy has succeeded. If the copy
                    // throws, the legacy table stays in place.
                    command.ExecuteNonQuery();


                    // After the rename, the rebuilt table carries the name that every later
                    // statement uses, and the constraint checks below read this rebuilt table.
                    command.CommandText =
                        "ALTER TABLE StockMovements_new RENAME TO StockMovements;";

                    command.ExecuteNonQuery();


                    // Turns enforcement on for the rest of this connection, whether or not it was
                    // on before the migration.
                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure with the step name and stops Initialize, so later steps never
                // run. Only ex.Message is carried over, not the original exception object.
                throw new Exception(
                    "StockMovements migration failed: " +
                    ex.Message
                );
            }

            // ------------------------------------------------
            // Migration:
            // Add ON DELETE SET NULL for Sales reference
            // ------------------------------------------------

            try
            {
                // foreign_key_list returns one row per foreign-key column. Each row holds the
                // referenced table in table and the delete action in on_delete, such as NO ACTION
                // or SET NULL.
                command.CommandText = @"
PRAGMA foreign_key_list(StockMovements);
";

                // Starts false, so a table with no foreign key to Sales at all is also rebuilt.
                bool hasCorrectSaleFk = false;

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var table =
                            reader["table"]?.ToString();

                        // Rows for other referenced tables are skipped. The first row that points
                        // at Sales alone decides the result, because the loop breaks right after
                        // it.
                        if (!string.Equals(
                                table,
                                "Sales",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var onDelete =
                            reader["on_delete"]?.ToString();

                        if (string.Equals(
                                onDelete,
                                "SET NULL",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            hasCorrectSaleFk = true;
                        }

                        break;
                    }
                }

                if (!hasCorrectSaleFk)
                {
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();


                    // Same columns as before, with ON DELETE SET NULL on SaleId. While enforcement
                    // is on, deleting a sale keeps its stock movements and clears their SaleId
                    // instead of being blocked.
                    command.CommandText = @"
CREATE TABLE StockMovements_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductId INTEGER NOT NULL,

    QuantityChange INTEGER NOT NULL,

    MovementType TEXT NOT NULL,

    PurchaseId INTEGER,
    SaleId INTEGER,
    UnpaidSaleId INTEGER,

    ReferenceNumber TEXT,

    UserId INTEGER NOT NULL,

    MovementDate TEXT NOT NULL,

    Remarks TEXT,

    FOREIGN KEY (ProductId) REFERENCES Products(Id),
    FOREIGN KEY (PurchaseId) REFERENCES SupplierPurchases(Id),
    FOREIGN KEY (SaleId) REFERENCES Sales(Id) ON DELETE SET NULL,
    FOREIGN KEY (UnpaidSaleId) REFERENCES UnpaidSales(Id),
    FOREIGN KEY (UserId) REFERENCES Users(Id)
);
";

                    command.ExecuteNonQuery();


                    // Copies rows column for column and keeps their Ids. The source must already
                    // have QuantityChange, which the previous migration ensures.
                    command.CommandText = @"
INSERT INTO StockMovements_new
(
    Id,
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
SELECT
    Id,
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
FROM StockMovements;
";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "DROP TABLE StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "ALTER TABLE StockMovements_new RENAME TO StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "StockMovements sale deletion migration failed: " +
                    ex.Message
                );
            }
            // ------------------------------------------------
            // Migration:
            // Add ON DELETE SET NULL for UnpaidSales reference
            // ------------------------------------------------

            try
            {
                // Same check as for Sales, now against UnpaidSales. It runs on the table the
                // previous step may just have rebuilt.
                command.CommandText = @"
PRAGMA foreign_key_list(StockMovements);
";

                bool hasCorrectUnpaidSaleFk = false;

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var table =
                            reader["table"]?.ToString();

                        if (!string.Equals(
                                table,
                                "UnpaidSales",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var onDelete =
                            reader["on_delete"]?.ToString();

                        if (string.Equals(
                                onDelete,
                                "SET NULL",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            hasCorrectUnpaidSaleFk = true;
                        }

                        break;
                    }
                }

                if (!hasCorrectUnpaidSaleFk)
                {
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();


                    // Keeps the Sales SET NULL added by the previous step and adds the same action
                    // for UnpaidSaleId, so deleting an invoice clears the link instead of being
                    // blocked.
                    command.CommandText = @"
CREATE TABLE StockMovements_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductId INTEGER NOT NULL,

    QuantityChange INTEGER NOT NULL,

    MovementType TEXT NOT NULL,

    PurchaseId INTEGER,
    SaleId INTEGER,
    UnpaidSaleId INTEGER,

    ReferenceNumber TEXT,

    UserId INTEGER NOT NULL,

    MovementDate TEXT NOT NULL,

    Remarks TEXT,

    FOREIGN KEY (ProductId) REFERENCES Products(Id),
    FOREIGN KEY (PurchaseId) REFERENCES SupplierPurchases(Id),
    FOREIGN KEY (SaleId) REFERENCES Sales(Id) ON DELETE SET NULL,
    FOREIGN KEY (UnpaidSaleId) REFERENCES UnpaidSales(Id) ON DELETE SET NULL,
    FOREIGN KEY (UserId) REFERENCES Users(Id)
);
";

                    command.ExecuteNonQuery();


                    command.CommandText = @"
INSERT INTO StockMovements_new
(
    Id,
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
SELECT
    Id,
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
FROM StockMovements;
";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "DROP TABLE StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "ALTER TABLE StockMovements_new RENAME TO StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "StockMovements unpaid sale deletion migration failed: " +
                    ex.Message
                );
            }

            // ------------------------------------------------
            // Migration:
            // Add ON DELETE SET NULL for SupplierPurchases reference
            // ------------------------------------------------

            try
            {
                // Third check of the same kind, for SupplierPurchases. Each rebuild restates every
                // delete action gained so far, so the order of these blocks matters: a later
                // rebuild written without an earlier clause would remove that clause again.
                command.CommandText = @"
PRAGMA foreign_key_list(StockMovements);
";

                bool hasCorrectPurchaseFk = false;

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var table =
                            reader["table"]?.ToString();

                        if (!string.Equals(
                                table,
                                "SupplierPurchases",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var onDelete =
                            reader["on_delete"]?.ToString();

                        if (string.Equals(
                                onDelete,
                                "SET NULL",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            hasCorrectPurchaseFk = true;
                        }

                        break;
                    }
                }

                if (!hasCorrectPurchaseFk)
                {
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();


                    // SaleId, UnpaidSaleId and PurchaseId now all use SET NULL, so deleting a
                    // supplier purchase leaves its movements with PurchaseId NULL.
                    command.CommandText = @"
CREATE TABLE StockMovements_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductId INTEGER NOT NULL,

    QuantityChange INTEGER NOT NULL,

    MovementType TEXT NOT NULL,

    PurchaseId INTEGER,
    SaleId INTEGER,
    UnpaidSaleId INTEGER,

    ReferenceNumber TEXT,

    UserId INTEGER NOT NULL,

    MovementDate TEXT NOT NULL,

    Remarks TEXT,

    FOREIGN KEY (ProductId) REFERENCES Products(Id),
    FOREIGN KEY (PurchaseId) REFERENCES SupplierPurchases(Id) ON DELETE SET NULL,
    FOREIGN KEY (SaleId) REFERENCES Sales(Id) ON DELETE SET NULL,
    FOREIGN KEY (UnpaidSaleId) REFERENCES UnpaidSales(Id) ON DELETE SET NULL,
    FOREIGN KEY (UserId) REFERENCES Users(Id)
);
";

                    command.ExecuteNonQuery();


                    command.CommandText = @"
INSERT INTO StockMovements_new
(
    Id,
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
SELECT
    Id,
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
FROM StockMovements;
";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "DROP TABLE StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "ALTER TABLE StockMovements_new RENAME TO StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "StockMovements purchase deletion migration failed: " +
                    ex.Message
                );
            }

            // ------------------------------------------------
            // Migration:
            // Add ON DELETE SET NULL for Products reference
            // ------------------------------------------------

            try
            {
                // This last check looks at two things: whether ProductId still carries NOT NULL,
                // and whether its key to Products uses SET NULL. SET NULL cannot store a NULL into
                // a NOT NULL column.
                command.CommandText = @"
PRAGMA table_info(StockMovements);
";

                bool productIdNullable = false;

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var columnName =
                            reader["name"]?.ToString();

                        if (!string.Equals(
                                columnName,
                                "ProductId",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // notnull is 1 for a NOT NULL column and 0 otherwise. If no ProductId
                        // column exists, productIdNullable stays false, which forces the rebuild,
                        // and the copy then fails on the absent column.
                        int notNull =
                            Convert.ToInt32(
                                reader["notnull"]
                            );

                        productIdNullable =
                            notNull == 0;

                        break;
                    }
                }

                command.CommandText = @"
PRAGMA foreign_key_list(StockMovements);
";

                bool hasCorrectProductFk = false;

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var table =
                            reader["table"]?.ToString();

                        if (!string.Equals(
                                table,
                                "Products",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var onDelete =
                            reader["on_delete"]?.ToString();

                        if (string.Equals(
                                onDelete,
                                "SET NULL",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            hasCorrectProductFk = true;
                        }

                        break;
                    }
                }

                // Either condition alone triggers the rebuild. Example: on the first start of a
                // new file, ProductId has notnull 1 and its key has no action, so both tests fail
                // and the table is rebuilt. On the next start both tests pass and nothing happens.
                if (!productIdNullable || !hasCorrectProductFk)
                {
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();


                    // Final shape of StockMovements: ProductId is nullable and every reference
                    // except UserId uses SET NULL. Deleting a product, purchase, sale or invoice
                    // keeps the movement history with a cleared link, while deleting a referenced
                    // user is still blocked when enforcement is on.
                    command.CommandText = @"
CREATE TABLE StockMovements_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductId INTEGER NULL,

    QuantityChange INTEGER NOT NULL,

    MovementType TEXT NOT NULL,

    PurchaseId INTEGER,
    SaleId INTEGER,
    UnpaidSaleId INTEGER,

    ReferenceNumber TEXT,

    UserId INTEGER NOT NULL,

    MovementDate TEXT NOT NULL,

    Remarks TEXT,

    FOREIGN KEY (ProductId)
        REFERENCES Products(Id)
        ON DELETE SET NULL,

    FOREIGN KEY (PurchaseId)
        REFERENCES SupplierPurchases(Id)
        ON DELETE SET NULL,

    FOREIGN KEY (SaleId)
        REFERENCES Sales(Id)
        ON DELETE SET NULL,

    FOREIGN KEY (UnpaidSaleId)
        REFERENCES UnpaidSales(Id)
        ON DELETE SET NULL,

    FOREIGN KEY (UserId)
        REFERENCES Users(Id)
);
";

                    command.ExecuteNonQuery();


                    command.CommandText = @"
INSERT INTO StockMovements_new
(
    Id,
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
SELECT
    Id,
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
FROM StockMovements;
";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "DROP TABLE StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "ALTER TABLE StockMovements_new RENAME TO StockMovements;";

                    command.ExecuteNonQuery();


                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "StockMovements product deletion migration failed: " +
                    ex.Message
                );
            }

            // ------------------------------------------------
            // Product unit column migration
            // ------------------------------------------------

            try
            {
                // This column is already part of the Products create above, so this only succeeds
                // on files whose Products table predates it. Existing products then get Piece.
                command.CommandText =
                    @"ALTER TABLE Products ADD COLUMN UnitOfMeasure TEXT NOT NULL DEFAULT 'Piece';";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            // ------------------------------------------------
            // Product last supplier column migration
            // ------------------------------------------------

            try
            {
                // Nullable with no default, so existing products start with NULL.
                command.CommandText =
                    @"ALTER TABLE Products ADD COLUMN LastSupplierId INTEGER;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            // ------------------------------------------------
            // Product active flag migration
            // Old products become active automatically
            // ------------------------------------------------

            try
            {
                // NOT NULL with DEFAULT 1, so every product that existed before this column counts
                // as active.
                command.CommandText =
                    @"ALTER TABLE Products ADD COLUMN IsActive INTEGER NOT NULL DEFAULT 1;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            try
            {
                // The Sales columns from here down follow the same ignore-on-duplicate pattern.
                // The NOT NULL money columns default to 0, and the update further down then fills
                // AmountPaid for old rows.
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN SubTotal REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN Discount REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN PaymentMethod TEXT;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN CashAmount REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN MpesaAmount REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN AmountPaid REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN Balance REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                // Every existing sale, and every later insert that omits Status, gets Paid.
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN Status TEXT NOT NULL DEFAULT 'Paid';";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN DueDate TEXT;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }


            try
            {
                command.CommandText =
                    @"ALTER TABLE Sales ADD COLUMN Notes TEXT;";

                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            try
            {
                // Runs on every start, so any sale with AmountPaid 0 and Balance 0 at that moment
                // is marked fully paid, whether or not it was just upgraded. Example: an older
                // sale with Total 1500 and both new columns at their default 0 ends with
                // AmountPaid 1500, Balance 0 and Status Paid. A sale whose Balance is nonzero is
                // never touched.
                command.CommandText = @"
                    UPDATE Sales
                    SET
                    AmountPaid = Total,
                    Balance = 0,
                    Status = 'Paid'
                    WHERE
                    AmountPaid = 0
                    AND Balance = 0;
                    ";

                command.ExecuteNonQuery();
            }
            catch
            {
            }



            // ------------------------------------------------
            // Add CostPrice to SaleItems
            // Needed for profit calculations after old stock corrections / restocks
            // ------------------------------------------------
            bool costPriceAdded = false;

            try
            {
                // Already part of the SaleItems create above, so on a new file this fails and is
                // ignored. On an older file every existing item starts at 0, which the backfill
                // below then replaces.
                command.CommandText =
                    @"ALTER TABLE SaleItems ADD COLUMN CostPrice REAL NOT NULL DEFAULT 0;";

                command.ExecuteNonQuery();

                costPriceAdded = true;
            }
            catch
            {
                // Column already exists
            }

            // Backfill old sale items with current product buying price
            try
            {
                // Runs only on the start that adds the column and fills every item whose CostPrice
                // is still 0 with the product's current BuyingPrice, not its price at the time of
                // sale. Items with no matching product, such as service lines, keep 0.
                command.CommandText = @"
        UPDATE SaleItems
        SET CostPrice = (
            SELECT BuyingPrice
            FROM Products
            WHERE Products.Id = SaleItems.ProductId
        )
        WHERE CostPrice = 0
          AND EXISTS (
            SELECT 1
            FROM Products
            WHERE Products.Id = SaleItems.ProductId
          );
    ";

                if (costPriceAdded)
                    command.ExecuteNonQuery();
            }
            catch
            {
                // Safe to ignore if column did not exist before
            }

            // ------------------------------------------------
            // Service Management Tables
            // ------------------------------------------------

            command.CommandText = @"
    CREATE TABLE IF NOT EXISTS ServiceCategories (
        Id INTEGER PRIMARY KEY AUTOINCREMENT,
        Name TEXT NOT NULL UNIQUE
    );
";
            // Category names are unique, and the legacy migration below relies on this to find a
            // category by name and reuse its Id.
            command.ExecuteNonQuery();

            // CategoryId is NOT NULL, so every service must belong to a category. Price defaults
            // to 0 and IsActive to 1.
            command.CommandText = @"
    CREATE TABLE IF NOT EXISTS Services (
        Id INTEGER PRIMARY KEY AUTOINCREMENT,
        Name TEXT NOT NULL,
        CategoryId INTEGER NOT NULL,
        Price REAL NOT NULL DEFAULT 0,
        IsActive INTEGER NOT NULL DEFAULT 1,

        FOREIGN KEY (CategoryId)
            REFERENCES ServiceCategories(Id)
    );
";

            command.ExecuteNonQuery();

            // ------------------------------------------------
            // Migration: Add service columns to SaleItems
            // and make ProductId nullable
            // ------------------------------------------------

            try
            {
                // These three columns must exist before the rebuild below, because its copy reads
                // IsService, ServiceName and ServiceCategory from the old table. IsService has a
                // default but no NOT NULL, so existing rows get 0 while a later insert may still
                // store NULL.
                command.CommandText =
    @"ALTER TABLE SaleItems ADD COLUMN IsService INTEGER DEFAULT 0;";
                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            try
            {
                command.CommandText =
                    @"ALTER TABLE SaleItems ADD COLUMN ServiceName TEXT;";
                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }

            try
            {
                command.CommandText =
                    @"ALTER TABLE SaleItems ADD COLUMN ServiceCategory TEXT;";
                command.ExecuteNonQuery();
            }
            catch
            {
                // Column already exists
            }
            try
            {
                // table_info gives notnull as 1 or 0 for each column. Reading it for ProductId
                // tells whether the nullable-ProductId rebuild has already happened.
                command.CommandText = @"
        PRAGMA table_info(SaleItems);
    ";

                var columns =
                    new List<(string Name,
                              bool IsNotNull)>();

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var columnName =
                            reader["name"].ToString();

                        var isNotNull =
                            Convert.ToInt32(
                                reader["notnull"]
                            ) == 1;

                        columns.Add((
                            columnName,
                            isNotNull
                        ));
                    }
                }

                // FirstOrDefault on a list of value tuples returns (null, false) when nothing
                // matches, so a null Name means no ProductId column was found. The name match is
                // case-sensitive.
                var productId =
                    columns.FirstOrDefault(
                        c => c.Name == "ProductId"
                    );

                if (productId.Name == null)
                    throw new Exception(
                        "Migration error: ProductId column not found."
                    );

                // Only migrate if NOT NULL still exists
                if (productId.IsNotNull)
                {
                    // Only a table where ProductId is still NOT NULL gets here, which on a new
                    // file means its first start. A rebuilt table reports notnull 0 and skips this
                    // block.
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();

                    // Besides a nullable ProductId, so service lines can have no product, the
                    // rebuilt table gains foreign keys from SaleId to Sales and from ProductId to
                    // Products that the base create did not declare.
                    command.CommandText = @"
CREATE TABLE SaleItems_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SaleId INTEGER NOT NULL,
    ProductId INTEGER NULL,
    Quantity INTEGER NOT NULL,
    Price REAL NOT NULL,
    CostPrice REAL NOT NULL DEFAULT 0,
    IsService INTEGER DEFAULT 0,
    ServiceName TEXT,
    ServiceCategory TEXT,

    FOREIGN KEY (SaleId) REFERENCES Sales(Id),
    FOREIGN KEY (ProductId) REFERENCES Products(Id)
);
";
                    command.ExecuteNonQuery();

                    // Keeps every Id and value. IFNULL maps a NULL IsService to 0, so copied rows
                    // always have a flag.
                    command.CommandText = @"
            INSERT INTO SaleItems_new
            (Id, SaleId, ProductId, Quantity, Price, CostPrice, IsService, ServiceName, ServiceCategory)
            SELECT
                Id,
                SaleId,
                ProductId,
                Quantity,
                Price,
                CostPrice,
                IFNULL(IsService, 0),
                ServiceName,
                ServiceCategory
            FROM SaleItems;
        ";

                    command.ExecuteNonQuery();

                    command.CommandText =
                        "DROP TABLE SaleItems;";

                    command.ExecuteNonQuery();

                    command.CommandText =
                        "ALTER TABLE SaleItems_new RENAME TO SaleItems;";

                    command.ExecuteNonQuery();

                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Unlike the ADD COLUMN steps, a failure here stops Initialize with the message
                // prefixed. The original exception object is not attached.
                throw new Exception(
                    "Migration failed: " + ex.Message
                );
            }

            // Second pass over the same three columns, this time checked by name from table_info
            // so each ALTER runs only when its column is absent. After the steps above all three
            // normally exist, and nothing is executed.
            try
            {
                command.CommandText =
                    "PRAGMA table_info(SaleItems);";

                var columns =
                    new List<string>();

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(
                            reader["name"].ToString()
                        );
                    }
                }

                if (!columns.Contains("IsService"))
                {
                    command.CommandText =
                        "ALTER TABLE SaleItems ADD COLUMN IsService INTEGER DEFAULT 0;";

                    command.ExecuteNonQuery();
                }

                if (!columns.Contains("ServiceName"))
                {
                    command.CommandText =
                        "ALTER TABLE SaleItems ADD COLUMN ServiceName TEXT;";

                    command.ExecuteNonQuery();
                }

                if (!columns.Contains("ServiceCategory"))
                {
                    command.CommandText =
                        "ALTER TABLE SaleItems ADD COLUMN ServiceCategory TEXT;";

                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                // Already correct
            }


            // ------------------------------------------------
            // Legacy Service Catalogue Migration
            //
            // Converts old service sale-item rows into:
            // ServiceCategories
            // Services
            //
            // Safe rerun protection:
            // Key = LegacyServiceCatalogueMigrationV1
            // Value = 1
            // ------------------------------------------------

            try
            {

                // Reads the run-once flag through a parameter on the shared command. ExecuteScalar
                // gives null when no Settings row has that key, so a missing row counts as not yet
                // migrated.
                command.CommandText = @"
        SELECT Value
        FROM Settings
        WHERE Key = @Key;
    ";

                command.Parameters.Clear();

                command.Parameters.AddWithValue(
                    "@Key",
                    "LegacyServiceCatalogueMigrationV1"
                );

                var migrationFlag =
                    command.ExecuteScalar()?.ToString();

                command.Parameters.Clear();

                // Only the exact text 1 skips the migration; any other stored value, or none, lets
                // it run. The existence checks inside keep a rerun from duplicating categories or
                // services.
                if (
                    string.Equals(
                        migrationFlag,
                        "1",
                        StringComparison.OrdinalIgnoreCase
                    )
                )
                {
                    // Already migrated
                }
                else
                {

                    // All catalogue inserts and the flag write share one transaction. If any step
                    // throws, the transaction is disposed without Commit and everything rolls
                    // back, so the flag is never set for a partial migration.
                    using var transaction =
                        connection.BeginTransaction();

                    using (var migrateCommand =
                           connection.CreateCommand())
                    {
                        // Microsoft.Data.Sqlite refuses to run a command on a connection with a
                        // pending transaction unless that command's Transaction is set, so every
                        // statement below goes through this command.
                        migrateCommand.Transaction =
                            transaction;

                        // ------------------------------------------------
                        // Read legacy service usage
                        // ------------------------------------------------

                        migrateCommand.CommandText = @"
            SELECT
                si.Id AS SaleItemId,
                si.ServiceName,
                si.ServiceCategory,
                si.Price,
                s.SaleDate
            FROM SaleItems si
            INNER JOIN Sales s
                ON s.Id = si.SaleId
            WHERE IFNULL(si.IsService, 0) = 1
              AND TRIM(IFNULL(si.ServiceName, '')) <> ''
              AND TRIM(IFNULL(si.ServiceCategory, '')) <> ''
            ORDER BY
                s.SaleDate DESC,
                si.Id DESC;
        ";

                        // The query above keeps only rows flagged as services whose name and
                        // category are not blank after trimming spaces. Each row is joined to its
                        // sale and ordered by newest SaleDate first, then by highest item Id
                        // within a date. SaleDate is TEXT, so newest means greatest text. That
                        // order lets the grouping below keep the latest price.
                        var rows =
                            new List<
                                (
                                    string Name,
                                    string Category,
                                    decimal Price
                                )
                            >();

                        using (var reader =
                               migrateCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // C# Trim removes all whitespace while SQL TRIM removes only
                                // spaces, so a name made of tabs passes the query but is dropped
                                // here. Names are stored trimmed.
                                var serviceName =
                                    reader["ServiceName"]?.ToString()?.Trim()
                                    ?? "";

                                var categoryName =
                                    reader["ServiceCategory"]?.ToString()?.Trim()
                                    ?? "";

                                if (
                                    string.IsNullOrWhiteSpace(serviceName) ||
                                    string.IsNullOrWhiteSpace(categoryName)
                                )
                                {
                                    continue;
                                }

                                // Price is read as REAL and converted to decimal; the column is
                                // NOT NULL, so a DBNull is not expected here.
                                var price =
                                    Convert.ToDecimal(
                                        reader["Price"]
                                    );

                                rows.Add((
                                    serviceName,
                                    categoryName,
                                    price
                                ));
                            }
                        }

                        // Keep only the latest price per service+category

                        var distinctRows =
                            rows
                            .GroupBy(
                                x =>
                                    x.Name + "\u001F" + x.Category,
                                StringComparer.Ordinal
                            )
                            .Select(g =>
                                g.First()
                            )
                            .ToList();

                        // The grouping key joins name and category with the unit separator
                        // character, so the pairs ab plus c and a plus bc stay apart. Ordinal
                        // comparison keeps Massage and massage as two services. GroupBy keeps
                        // source order inside each group, so First is the newest row. Example:
                        // Haircut in Salon, sold at 300 on the later date and at 250 earlier,
                        // yields one row priced 300.
                        foreach (var row in distinctRows)
                        {
                            // ------------------------------------------------
                            // Ensure category exists
                            // ------------------------------------------------

                            migrateCommand.CommandText = @"
                SELECT Id
                FROM ServiceCategories
                WHERE Name = @Name
                LIMIT 1;
            ";

                            // Looks the category up by exact, case-sensitive name. Because Name is
                            // unique, at most one Id comes back.
                            migrateCommand.Parameters.Clear();

                            migrateCommand.Parameters.AddWithValue(
                                "@Name",
                                row.Category
                            );

                            var existingCategoryId =
                                migrateCommand.ExecuteScalar();

                            int categoryId;

                            // ExecuteScalar returns null when no row matches; the DBNull test also
                            // covers a row whose value is NULL.
                            if (
                                existingCategoryId == null ||
                                existingCategoryId == DBNull.Value
                            )
                            {
                                migrateCommand.CommandText = @"
                    INSERT INTO ServiceCategories (Name)
                    VALUES (@Name);
                ";

                                migrateCommand.Parameters.Clear();

                                migrateCommand.Parameters.AddWithValue(
                                    "@Name",
                                    row.Category
                                );

                                migrateCommand.ExecuteNonQuery();

                                // last_insert_rowid is tracked per connection, so right after the
                                // insert it returns the new category's Id.
                                migrateCommand.CommandText =
                                    "SELECT last_insert_rowid();";

                                migrateCommand.Parameters.Clear();

                                categoryId =
                                    Convert.ToInt32(
                                        migrateCommand.ExecuteScalar()
                                    );
                            }
                            else
                            {
                                categoryId =
                                    Convert.ToInt32(
                                        existingCategoryId
                                    );
                            }

                            // ------------------------------------------------
                            // Ensure service exists
                            // ------------------------------------------------

                            migrateCommand.CommandText = @"
                SELECT COUNT(1)
                FROM Services
                WHERE Name = @Name
                  AND CategoryId = @CategoryId;
            ";

                            // Matches the exact name within the category. A service that already
                            // exists there is left untouched, so its current price is not
                            // overwritten.
                            migrateCommand.Parameters.Clear();

                            migrateCommand.Parameters.AddWithValue(
                                "@Name",
                                row.Name
                            );

                            migrateCommand.Parameters.AddWithValue(
                                "@CategoryId",
                                categoryId
                            );

                            var serviceExists =
                                Convert.ToInt32(
                                    migrateCommand.ExecuteScalar()
                                );

                            if (serviceExists > 0)
                                continue;

                            // Inserts the service as active, with the latest price found for that
                            // name and category.
                            migrateCommand.CommandText = @"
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
            ";

                            migrateCommand.Parameters.Clear();

                            migrateCommand.Parameters.AddWithValue(
                                "@Name",
                                row.Name
                            );

                            migrateCommand.Parameters.AddWithValue(
                                "@CategoryId",
                                categoryId
                            );

                            migrateCommand.Parameters.AddWithValue(
                                "@Price",
                                row.Price
                            );

                            migrateCommand.ExecuteNonQuery();
                        }

                        // ------------------------------------------------
                        // Mark migration complete
                        // ------------------------------------------------

                        migrateCommand.CommandText = @"
            INSERT INTO Settings (Key, Value)
            VALUES (@Key, '1')
            ON CONFLICT(Key)
            DO UPDATE SET Value = '1';
        ";

                        // Upsert on the Settings primary key: it inserts the flag, or overwrites
                        // an existing value with 1, so the next start skips this block.
                        migrateCommand.Parameters.Clear();

                        migrateCommand.Parameters.AddWithValue(
                            "@Key",
                            "LegacyServiceCatalogueMigrationV1"
                        );

                        migrateCommand.ExecuteNonQuery();

                        // Nothing is written until this Commit. The using declaration disposes the
                        // transaction at the end of the else block.
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other wrappers, this one passes the original exception as inner, so
                // its type and stack are kept.
                throw new Exception(
                    "Legacy service catalogue migration failed: " +
                    ex.Message,
                    ex
                );
            }

            // ------------------------------------------------
            // Migration: UnpaidSaleItems ProductId -> NULL for service items
            // SQLite cannot alter column constraints directly,
            // so rebuild table safely.
            // ------------------------------------------------

            try
            {
                // Same test as for SaleItems: if ProductId in UnpaidSaleItems is still NOT NULL,
                // the table is rebuilt so service lines can be stored without a product.
                command.CommandText =
                    "PRAGMA table_info(UnpaidSaleItems);";

                var columns =
                    new List<(string Name,
                              bool IsNotNull)>();

                using (var reader =
                       command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var columnName =
                            reader["name"].ToString();

                        var isNotNull =
                            Convert.ToInt32(
                                reader["notnull"]
                            ) == 1;

                        columns.Add((
                            columnName,
                            isNotNull
                        ));
                    }
                }

                var productId =
                    columns.FirstOrDefault(
                        c => c.Name == "ProductId"
                    );

                if (productId.Name == null)
                    throw new Exception(
                        "Migration error: ProductId column not found."
                    );

                // The base create made ProductId NOT NULL, so on a new file this runs once, on its
                // first start.
                if (productId.IsNotNull)
                {
                    command.CommandText =
                        "PRAGMA foreign_keys = OFF;";

                    command.ExecuteNonQuery();

                    // ------------------------
                    // Create Replacement Table
                    // ------------------------

                    command.CommandText = @"
CREATE TABLE UnpaidSaleItems_new (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UnpaidSaleId INTEGER NOT NULL,
    ProductId INTEGER NULL,
    Quantity INTEGER NOT NULL,
    Price REAL NOT NULL,
    IsService INTEGER DEFAULT 0,
    ServiceName TEXT,
    ServiceCategory TEXT,

    FOREIGN KEY (UnpaidSaleId) REFERENCES UnpaidSales(Id),
    FOREIGN KEY (ProductId) REFERENCES Products(Id)
);
";

                    // Adds the three service columns and the foreign keys to UnpaidSales and
                    // Products in the same rebuild, because this table never received service
                    // columns through ADD COLUMN.
                    command.ExecuteNonQuery();

                    // ------------------------
                    // Copy Existing Data
                    // ------------------------

                    command.CommandText = @"
INSERT INTO UnpaidSaleItems_new
(Id, UnpaidSaleId, ProductId, Quantity, Price, IsService, ServiceName, ServiceCategory)
SELECT
    Id,
    UnpaidSaleId,
    ProductId,
    Quantity,
    Price,
    0,
    NULL,
    NULL
FROM UnpaidSaleItems;
";

                    // The old table has no service columns to read, so every copied row becomes a
                    // product line with IsService 0 and both names NULL. Ids are kept.
                    command.ExecuteNonQuery();

                    // ------------------------
                    // Replace Old Table
                    // ------------------------

                    command.CommandText =
                        "DROP TABLE UnpaidSaleItems;";

                    // Dropped only after the copy has succeeded. If the copy throws, the old table
                    // stays and the catch reports the failure.
                    command.ExecuteNonQuery();

                    command.CommandText =
                        "ALTER TABLE UnpaidSaleItems_new RENAME TO UnpaidSaleItems;";

                    command.ExecuteNonQuery();

                    command.CommandText =
                        "PRAGMA foreign_keys = ON;";

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "UnpaidSaleItems migration failed: " +
                    ex.Message
                );
            }
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the input with SHA-256 and returns the 32-byte digest as 64
        /// uppercase hexadecimal characters. The same input always gives the same text, so stored
        /// values can be compared by string equality.
        /// </summary>
        private static string HashPassword(string password)
        {
            using var sha256 = SHA256.Create();

            var bytes =
                sha256.ComputeHash(
                    Encoding.UTF8.GetBytes(password)
                );

            return Convert.ToHexString(bytes);
        }
        /// <summary>
        /// Copies the database file into a Backups subfolder, naming the copy by the local time.
        /// Does nothing when the file is absent. Any failure, such as a locked or unwritable file,
        /// is swallowed, so callers get no sign of whether a copy was made.
        /// </summary>
        public static void CreateBackup()
        {
            try
            {
                if (!File.Exists(DatabasePath))
                    return;

                string backupFolder =
                Path.Combine(
                DataDirectory,
                "Backups");

                if (!Directory.Exists(
                backupFolder))
                    Directory.CreateDirectory(
                    backupFolder);

                // Seconds-level local time using hyphens and an underscore instead of colons,
                // which keeps the name valid as a file name and makes names sort in time order.
                string timestamp =
                DateTime.Now.ToString(
                "yyyy-MM-dd_HH-mm-ss");

                string destination =
                Path.Combine(
                backupFolder,
                $"backup_{timestamp}.db");

                // overwrite is true, so a second backup made within the same second replaces the
                // first instead of throwing.
                File.Copy(
                DatabasePath,
                destination,
                true);
            }
            catch
            {
            }
        }
    }
}
