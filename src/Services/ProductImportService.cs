/*
 * Imports and exports the product catalogue through a worksheet named "Products" with seven fixed
 * columns. ImportFromXlsx first checks the header row against RequiredHeaders, then walks each
 * data row: it normalizes the barcode, validates the fields, finds or creates the category, and
 * either updates the product with that barcode or inserts a new one. Stock is never written
 * directly on update; each difference is booked through StockMovementService.ApplyMovement. All
 * database work for one import shares a single transaction, so any failing row rolls back the
 * whole file. ExportToXlsx writes the same sheet name and column order, with barcodes kept as
 * text.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Dapper;
using DalriZo.Data;

namespace DalriZo.Services
{
    /// <summary>
    /// Holds no state between calls; each public method opens its own connection through
    /// Database.GetConnection.
    /// </summary>
    public static class ProductImportService
    {
        /// <summary>
        /// The order matters: ValidateHeaders compares the file's headers position by position
        /// against this array, and ExportToXlsx writes the same names in the same order.
        /// </summary>
        private static readonly string[] RequiredHeaders =
        {
            "Name",
            "Barcode",
            "BuyingPrice",
            "Price",
            "Stock",
            "UnitOfMeasure",
            "Category"
        };

        /// <summary>
        /// Returns three counts. UpdatedCount covers rows that changed metadata, stock or both.
        /// SkippedDuplicates covers two cases: a barcode repeated within the file, and a row
        /// identical to the stored product. A row without a barcode is always inserted as a new
        /// product.
        /// </summary>
        public static ImportResult ImportFromXlsx(
            string filePath,
            int userId)
        {
            if (!File.Exists(filePath))
                throw new Exception("Excel file not found.");

            // The user id is passed to every stock movement this import books, so it is checked
            // before any work starts.
            if (userId <= 0)
                throw new ArgumentException("A valid user is required.", nameof(userId));

            using var workbook = new XLWorkbook(filePath);

            if (!workbook.Worksheets.Contains("Products"))
            {
                throw new Exception(
                    "Invalid Excel file. The 'Products' worksheet was not found.");
            }

            var worksheet = workbook.Worksheet("Products");

            // The header is the first non-empty row, not necessarily row 1, and data is read from
            // the row after it.
            var headerRow = worksheet.FirstRowUsed();

            if (headerRow == null)
                throw new Exception("Excel file is empty.");

            // CellsUsed leaves out blank cells, so a gap between header names shortens the array
            // and ValidateHeaders rejects it.
            string[] headers =
                headerRow.CellsUsed()
                    .Select(c => c.GetString().Trim())
                    .ToArray();

            ValidateHeaders(headers);

            // Case-insensitive, so "ab12" and "AB12" count as the same barcode. The first row with
            // a barcode wins, and later ones are only counted as skipped.
            var seenBarcodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            int imported = 0;
            int updated = 0;
            int skipped = 0;

            // One reference is shared by every movement of this run, so the run's movements can be
            // found together. It has one-second resolution, so two imports started in the same
            // second share a reference.
            string importReference =
                $"IMP-{DateTime.Now:yyyyMMdd-HHmmss}";

            using var connection = Database.GetConnection();
            // Every query below passes this transaction, so categories created for earlier rows
            // are visible to later rows before the commit.
            using var transaction = connection.BeginTransaction();

            try
            {
                int firstDataRow = headerRow.RowNumber() + 1;

                // If only the header row is used, lastRow equals the header's row number, the loop
                // never runs, and the commit returns all-zero counts.
                int lastRow =
                    worksheet.LastRowUsed()?.RowNumber() ?? 0;

                for (int rowNumber = firstDataRow; rowNumber <= lastRow; rowNumber++)
                {
                    var row = worksheet.Row(rowNumber);

                    // Blank rows inside the range are ignored and are not counted in any total.
                    if (row.IsEmpty())
                        continue;

                    // Looks up the column by name in the file's own headers and adds 1, because
                    // ClosedXML cell indexes are 1-based. It reads the displayed text, not the raw
                    // value. For example, a price shown with format "0.00" comes back as "12.50",
                    // and that text is what the parsing below sees.
                    string GetValue(string column)
                    {
                        int index = Array.FindIndex(
                            headers,
                            h => string.Equals(
                                h,
                                column,
                                StringComparison.OrdinalIgnoreCase));

                        return row.Cell(index + 1)
                            .GetFormattedString(CultureInfo.InvariantCulture)
                            .Trim();
                    }

                    string name =
                        GetValue("Name");

                    string barcode =
                        NormalizeBarcode(GetValue("Barcode"));

                    string category =
                        GetValue("Category");

                    string unitOfMeasure =
                        GetValue("UnitOfMeasure");

                    // A missing required field throws, and the catch block rolls back every row
                    // already processed, not just this one.
                    if (string.IsNullOrWhiteSpace(name))
                        throw new Exception(
                            $"Row {rowNumber}: Name is required.");

                    if (string.IsNullOrWhiteSpace(category))
                        throw new Exception(
                            $"Row {rowNumber}: Category is required.");

                    if (string.IsNullOrWhiteSpace(unitOfMeasure))
                        throw new Exception(
                            $"Row {rowNumber}: UnitOfMeasure is required.");

                    // The duplicate check runs before any numeric parsing, so a repeated barcode
                    // is skipped even if its prices are invalid. Rows without a barcode never
                    // enter the set.
                    if (!string.IsNullOrWhiteSpace(barcode))
                    {
                        if (!seenBarcodes.Add(barcode))
                        {
                            skipped++;
                            continue;
                        }
                    }

                    string buyingPriceText =
                        GetValue("BuyingPrice");

                    string priceText =
                        GetValue("Price");

                    string stockText =
                        GetValue("Stock");

                    // NumberStyles.Any with the invariant culture treats a comma as a group
                    // separator and parentheses as a minus sign. So "12,50" parses as 1250, and
                    // "(5)" parses as -5, which the check below then rejects.
                    if (!decimal.TryParse(
                            buyingPriceText,
                            NumberStyles.Any,
                            CultureInfo.InvariantCulture,
                            out decimal buyingPrice))
                    {
                        throw new Exception(
                            $"Row {rowNumber}: Invalid BuyingPrice.");
                    }

                    if (buyingPrice < 0)
                        throw new Exception(
                            $"Row {rowNumber}: BuyingPrice cannot be negative.");

                    if (!decimal.TryParse(
                            priceText,
                            NumberStyles.Any,
                            CultureInfo.InvariantCulture,
                            out decimal price))
                    {
                        throw new Exception(
                            $"Row {rowNumber}: Invalid Price.");
                    }

                    if (price < 0)
                        throw new Exception(
                            $"Row {rowNumber}: Price cannot be negative.");

                    // With AllowDecimalPoint included, "10.00" is accepted as 10, but "2.5" fails
                    // because its fractional digits are not zero.
                    if (!int.TryParse(
                            stockText,
                            NumberStyles.Any,
                            CultureInfo.InvariantCulture,
                            out int stock))
                    {
                        throw new Exception(
                            $"Row {rowNumber}: Invalid Stock.");
                    }

                    if (stock < 0)
                        throw new Exception(
                            $"Row {rowNumber}: Stock cannot be negative.");

                    // Categories are matched by exact name. A new one is inserted once and reused
                    // by later rows in the same run because the lookup runs inside the
                    // transaction.
                    int? categoryId =
                        connection.ExecuteScalar<int?>(
                            "SELECT Id FROM Categories WHERE Name = @Name",
                            new { Name = category },
                            transaction);

                    if (categoryId == null)
                    {
                        connection.Execute(
                            "INSERT INTO Categories (Name) VALUES (@Name)",
                            new { Name = category },
                            transaction);

                        // The new id is read back by name instead of through last_insert_rowid.
                        categoryId = connection.ExecuteScalar<int>(
                            "SELECT Id FROM Categories WHERE Name = @Name",
                            new { Name = category },
                            transaction);
                    }

                    // Only a row with a barcode can match an existing product. Without one, the
                    // row falls through to the insert.
                    if (!string.IsNullOrWhiteSpace(barcode))
                    {
                        // If several products share the barcode, LIMIT 1 takes just one of them to
                        // compare and update.
                        var existing = connection.QuerySingleOrDefault<dynamic>(
                            @"
                        SELECT
                            Id,
                            Name,
                            Barcode,
                            BuyingPrice,
                            Price,
                            Stock,
                            UnitOfMeasure,
                            CategoryId
                        FROM Products
                        WHERE Barcode = @Barcode
                        LIMIT 1;
                        ",
                            new { Barcode = barcode },
                            transaction);

                        if (existing != null)
                        {
                            // The row is dynamic and SQLite returns 64-bit integers and floating
                            // values, so each column is converted explicitly before it is
                            // compared.
                            int existingProductId =
                                Convert.ToInt32(existing.Id);

                            string existingName =
                                existing.Name?.ToString() ?? "";

                            decimal existingBuyingPrice =
                                Convert.ToDecimal(
                                    existing.BuyingPrice);

                            decimal existingPrice =
                                Convert.ToDecimal(
                                    existing.Price);

                            int existingStock =
                                Convert.ToInt32(
                                    existing.Stock);

                            // A stored NULL unit reads as "Piece". A sheet value of "Piece"
                            // therefore counts as unchanged and leaves the NULL in place.
                            string existingUnit =
                                existing.UnitOfMeasure?.ToString()
                                ?? "Piece";

                            int? existingCategoryId = existing.CategoryId == null
                                ? (int?)null
                                : Convert.ToInt32(existing.CategoryId);

                            // The name is compared case-sensitively but the unit is not. Changing
                            // only the unit's casing, for example "piece" to "Piece", is not a
                            // change, and the stored casing stays.
                            bool metadataChange =
                                !string.Equals(
                                    existingName,
                                    name,
                                    StringComparison.Ordinal)
                                || existingBuyingPrice != buyingPrice
                                || existingPrice != price
                                || !string.Equals(
                                    existingUnit,
                                    unitOfMeasure,
                                    StringComparison.OrdinalIgnoreCase)
                                || existingCategoryId != categoryId;

                            // The sheet's Stock is a target level, not an amount to add. With 12
                            // in stock, a sheet value of 20 books +8 and a value of 5 books -7.
                            int stockDelta =
                                stock - existingStock;

                            // A row that matches the stored product exactly writes nothing and is
                            // reported among the skipped duplicates.
                            if (!metadataChange && stockDelta == 0)
                            {
                                skipped++;
                                continue;
                            }

                            // The barcode is not updated because it is the match key, and Stock is
                            // left to the movement below.
                            if (metadataChange)
                            {
                                connection.Execute(
                                    @"
                            UPDATE Products
                            SET
                                Name = @Name,
                                BuyingPrice = @BuyingPrice,
                                Price = @Price,
                                UnitOfMeasure = @UnitOfMeasure,
                                CategoryId = @CategoryId
                            WHERE Id = @ProductId;
                            ",
                                    new
                                    {
                                        Name = name,
                                        BuyingPrice = buyingPrice,
                                        Price = price,
                                        UnitOfMeasure = unitOfMeasure,
                                        CategoryId = categoryId,
                                        ProductId = existingProductId
                                    },
                                    transaction);
                            }

                            if (stockDelta != 0)
                            {
                                StockMovementService.ApplyMovement(
                                    connection,
                                    transaction,
                                    existingProductId,
                                    stockDelta,
                                    "IMPORT_ADJUSTMENT",
                                    userId,
                                    referenceNumber: importReference,
                                    remarks:
                                    "Product Excel Stock Adjustment - " +
                                    importReference);
                            }

                            // Counted once even when both metadata and stock changed.
                            updated++;
                            continue;
                        }
                    }

                    // A new product is inserted with stock 0, and its opening stock is then booked
                    // as a movement. An empty barcode is stored as NULL, and last_insert_rowid in
                    // the same command returns the new id.
                    int productId = connection.ExecuteScalar<int>(
                        @"
                    INSERT INTO Products
                    (
                        Name,
                        Barcode,
                        BuyingPrice,
                        Price,
                        Stock,
                        UnitOfMeasure,
                        CategoryId
                    )
                    VALUES
                    (
                        @Name,
                        @Barcode,
                        @BuyingPrice,
                        @Price,
                        0,
                        @UnitOfMeasure,
                        @CategoryId
                    );

                    SELECT last_insert_rowid();
                    ",
                        new
                        {
                            Name = name,
                            Barcode = string.IsNullOrWhiteSpace(barcode)
                                ? null
                                : barcode,
                            BuyingPrice = buyingPrice,
                            Price = price,
                            UnitOfMeasure = unitOfMeasure,
                            CategoryId = categoryId
                        },
                        transaction);

                    // With zero stock, no movement is booked and the product stays at 0.
                    if (stock > 0)
                    {
                        StockMovementService.ApplyMovement(
                            connection,
                            transaction,
                            productId,
                            stock,
                            "IMPORT",
                            userId,
                            referenceNumber: importReference,
                            remarks:
                            "Product Excel Import - " +
                            importReference);
                    }

                    imported++;
                }

                // Commits only after every row has passed, so the database never holds a partly
                // imported file.
                transaction.Commit();

                return new ImportResult
                {
                    ImportedCount = imported,
                    UpdatedCount = updated,
                    SkippedDuplicates = skipped
                };
            }
            catch
            {
                // Any failure, including the row validation messages, undoes all inserts, updates
                // and movements, and is then rethrown unchanged to the caller.
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Returns "" rather than null for blank input, so callers test with IsNullOrWhiteSpace. A
        /// leading apostrophe, the spreadsheet's text prefix, is removed. Scientific notation is
        /// expanded only when the text parses as a number; a value like "AB3E7" is not a number and
        /// is kept as it is.
        /// </summary>
        private static string NormalizeBarcode(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return "";

            string barcode = value.Trim();

            if (barcode.StartsWith("'"))
                barcode = barcode.Substring(1).Trim();

            if (string.IsNullOrWhiteSpace(barcode))
                return "";

            // Convert accidental Excel scientific notation:
            // 8.85069E+11 => 885069000000
            if (barcode.Contains('E') || barcode.Contains('e'))
            {
                if (decimal.TryParse(
                        barcode,
                        NumberStyles.Float,
                        CultureInfo.InvariantCulture,
                        out decimal parsed))
                {
                    // Format "0" writes the integer digits without exponent or group separators;
                    // for example "1E+3" becomes "1000".
                    barcode = parsed.ToString(
                        "0",
                        CultureInfo.InvariantCulture);
                }
            }

            return barcode;
        }

        /// <summary>
        /// Requires exactly seven headers in the template order, compared case-insensitively. An
        /// extra column fails the count check. Swapping BuyingPrice and Price fails at position 3
        /// with a message naming the expected column.
        /// </summary>
        private static void ValidateHeaders(string[] headers)
        {
            if (headers.Length != RequiredHeaders.Length)
                throw new Exception(
                    "Invalid column count. Please use the official template.");

            for (int i = 0; i < RequiredHeaders.Length; i++)
            {
                if (!string.Equals(
                        headers[i].Trim(),
                        RequiredHeaders[i],
                        StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception(
                        $"Invalid column order. Expected column '{RequiredHeaders[i]}' at position {i + 1}.");
                }
            }
        }

        /// <summary>
        /// Exports every product ordered by name. The LEFT JOIN keeps products without a category,
        /// and they get a blank Category cell.
        /// </summary>
        public static void ExportToXlsx(string filePath)
        {
            using var connection = Database.GetConnection();

            var products = connection.Query(@"
            SELECT 
            p.Name,
            p.Barcode,
            p.BuyingPrice,
            p.Price,
            p.Stock,
            p.UnitOfMeasure,
            c.Name AS Category
          FROM Products p
          LEFT JOIN Categories c ON p.CategoryId = c.Id
          ORDER BY p.Name").ToList();

            using var workbook = new XLWorkbook();
            // The sheet name and the header texts below are what ImportFromXlsx looks for.
            var ws = workbook.Worksheets.Add("Products");

            // HEADERS
            ws.Cell(1, 1).Value = "Name";
            ws.Cell(1, 2).Value = "Barcode";
            ws.Cell(1, 3).Value = "BuyingPrice";
            ws.Cell(1, 4).Value = "Price";
            ws.Cell(1, 5).Value = "Stock";
            ws.Cell(1, 6).Value = "UnitOfMeasure";
            ws.Cell(1, 7).Value = "Category";

            var headerRange = ws.Range(1, 1, 1, 7);
            headerRange.Style.Font.Bold = true;

            // Data starts directly under the header, so the import's first used row is this
            // header.
            int row = 2;

            foreach (var p in products)
            {
                ws.Cell(row, 1).Value = p.Name?.ToString() ?? "";

                // Barcode as TEXT
                var barcodeCell = ws.Cell(row, 2);

                // SET VALUE FIRST
                barcodeCell.SetValue(p.Barcode?.ToString() ?? "");

                // THEN FORCE TEXT
                barcodeCell.Style.NumberFormat.Format = "@";

                // Prices and stock are written as numbers, converted from SQLite's dynamic values.
                ws.Cell(row, 3).Value = Convert.ToDecimal(p.BuyingPrice);
                ws.Cell(row, 4).Value = Convert.ToDecimal(p.Price);
                ws.Cell(row, 5).Value = Convert.ToInt32(p.Stock);
                ws.Cell(row, 6).Value = p.UnitOfMeasure?.ToString() ?? "";
                ws.Cell(row, 7).Value = p.Category?.ToString() ?? "";

                row++;
            }

            // ensure proper format
            ws.Column(2).Style.NumberFormat.Format = "@";

            // numeric formats
            ws.Column(3).Style.NumberFormat.Format = "0.00";
            // The import reads displayed text, so a price stored as 1.257 is shown as 1.26 and
            // would be read back as 1.26.
            ws.Column(4).Style.NumberFormat.Format = "0.00";
            ws.Column(5).Style.NumberFormat.Format = "0";

            // UX improvements
            ws.SheetView.FreezeRows(1);
            // The filter covers the used range, with the header row as its title row.
            ws.RangeUsed().SetAutoFilter();

            // Columns are sized to their contents first, and the barcode column is then raised to
            // a minimum width of 18.
            ws.Columns().AdjustToContents();

            // prevent collapsed barcode column
            if (ws.Column(2).Width < 18)
                ws.Column(2).Width = 18;

            // Writes the workbook to filePath, replacing any file already there.
            workbook.SaveAs(filePath);
        }
    }
}
