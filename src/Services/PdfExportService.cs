/*
 * Renders two kinds of A4 PDF with iText: a report built from caller-supplied header and row
 * strings followed by a stack of right-aligned money totals, and an unpaid customer invoice
 * assembled from shop settings, the stored unpaid sale and its item lines. Both public methods
 * open a writer, a PDF document and a layout document on the target path. Each then sets the same
 * margins, creates standard Helvetica fonts, adds elements top to bottom and closes the document,
 * which finishes the file. They share only the three read-only colours for titles, table headers
 * and alternating row shading. The report uses AddHeader for its title and timestamp. The invoice
 * reads SettingsService, UnpaidSalesService and UnpaidSaleItemsService when it is generated, so
 * its content reflects what those return at that moment.
 */
using System;
using System.Collections.Generic;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Borders;
using iText.Layout.Properties;
using iText.IO.Image;

namespace DalriZo.Services
{
    /// <summary>
    /// Holds no per-call state: every call builds and writes its own file, so calls share nothing
    /// but the colour fields.
    /// </summary>
    public static class PdfExportService
    {
        /// <summary>
        /// Colour of the report title drawn by AddHeader.
        /// </summary>
        private static readonly DeviceRgb PdfPrimaryColor = new DeviceRgb(60, 60, 60);
        /// <summary>
        /// Background for every second data row in both the report table and the invoice item
        /// table, starting from the second row.
        /// </summary>
        private static readonly DeviceRgb PdfRowAltBg = new DeviceRgb(245, 248, 248);
        /// <summary>
        /// Background behind the white header text of both tables.
        /// </summary>
        private static readonly DeviceRgb PdfHeaderBg = new DeviceRgb(108, 217, 213);

        /// <summary>
        /// Writes a report table to filePath, followed by totals. The number of headers fixes the
        /// column count, and each row's cells fill the table left to right. Each money line uses
        /// the N2 format of the current culture, so 12345.5 prints as 12,345.50 in an English
        /// culture.
        /// </summary>
        public static void ExportTable(
            string filePath,
            string title,
            List<string> headers,
            List<List<string>> rows,
            int totalColumnIndex,
            string totalLabel,
            decimal totalSales,
            decimal totalCash,
            decimal totalMpesa,
            decimal totalExpenses,
            decimal netIncome,
            decimal totalOutstanding = 0)
        {
            // Disposal runs in reverse order: the layout document, then the PDF document, then the
            // writer. PdfWriter creates or overwrites the file at filePath and throws before
            // anything is drawn if the file cannot be opened.
            using (iText.Kernel.Pdf.PdfWriter writer = new iText.Kernel.Pdf.PdfWriter(filePath))
            using (iText.Kernel.Pdf.PdfDocument pdfDoc = new iText.Kernel.Pdf.PdfDocument(writer))
            using (Document document = new Document(pdfDoc, iText.Kernel.Geom.PageSize.A4))
            {
                // Margins are in points, in the order top, right, bottom, left. This leaves about
                // 523 points of usable width on an A4 page about 595 points wide.
                document.SetMargins(50, 36, 50, 36);

                // The standard Type 1 fonts need no font file. iText font objects are not reused
                // across documents, so each call creates fresh ones.
                iText.Kernel.Font.PdfFont boldFont = iText.Kernel.Font.PdfFontFactory.CreateFont("Helvetica-Bold");
                iText.Kernel.Font.PdfFont regularFont = iText.Kernel.Font.PdfFontFactory.CreateFont("Helvetica");

                // Title and generation date
                AddHeader(document, title, boldFont);

                // Table
                iText.Layout.Element.Table table = new iText.Layout.Element.Table(headers.Count).UseAllAvailableWidth();
                // Header cells go into the table's header region, which iText repeats at the top
                // of every page the table spans.
                foreach (string h in headers)
                    table.AddHeaderCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph(h).SetFont(boldFont)).SetBackgroundColor(PdfHeaderBg).SetFontColor(iText.Kernel.Colors.ColorConstants.WHITE).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER));

                // Starting at false leaves the first data row unshaded. The flag flips after every
                // row, so rows 2, 4, 6 and so on get PdfRowAltBg.
                bool alt = false;
                foreach (List<string> row in rows)
                {
                    // Loops over the row's own cell count. headers[i] must exist for every i, so a
                    // row may not be longer than headers.
                    for (int i = 0; i < row.Count; i++)
                    {
                        string cell = row[i];
                        // Data text is 9 point, smaller than the header text, which keeps the
                        // default size.
                        iText.Layout.Element.Paragraph cellPara = new iText.Layout.Element.Paragraph(cell).SetFont(regularFont).SetFontSize(9);
                        iText.Layout.Element.Cell cellObj = new iText.Layout.Element.Cell().Add(cellPara);
                        // Only a column headed Items, in any letter case, is left-aligned; every
                        // other column is centred.
                        if (headers[i].Equals("Items", StringComparison.OrdinalIgnoreCase))
                            cellObj.SetTextAlignment(iText.Layout.Properties.TextAlignment.LEFT);
                        else
                            cellObj.SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER);
                        if (alt) cellObj.SetBackgroundColor(PdfRowAltBg);
                        table.AddCell(cellObj);
                    }
                    // Toggled per row, not per cell, so all cells in one row share the same
                    // shading.
                    alt = !alt;
                }
                document.Add(table);
                // A paragraph holding only a newline acts as vertical spacing. The same device
                // separates sections throughout both methods.
                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // Totals
                if (totalCash > 0)
                    document.Add(new iText.Layout.Element.Paragraph($"TOTAL CASH: KES {totalCash:N2}").SetFont(regularFont).SetFontSize(11).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT));
                // Like the cash line above, the M-PESA and outstanding lines print only when
                // positive; zero or negative values are left out.
                if (totalMpesa > 0)
                    document.Add(new iText.Layout.Element.Paragraph($"TOTAL M-PESA: KES {totalMpesa:N2}").SetFont(regularFont).SetFontSize(11).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT));
                if (totalOutstanding > 0)
                    document.Add(new iText.Layout.Element.Paragraph($"OUTSTANDING BALANCE: KES {totalOutstanding:N2}").SetFont(regularFont).SetFontSize(11).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT));
                // The main total always prints under the caller's label, even when zero, in bold
                // 12 point.
                document.Add(new iText.Layout.Element.Paragraph($"{totalLabel}: KES {totalSales:N2}").SetFont(boldFont).SetFontSize(12).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT));
                // Expenses print only when positive and different from totalSales. With totalSales
                // and totalExpenses both 5,000.00, only the labelled line appears.
                if (totalExpenses > 0 && totalExpenses != totalSales)
                    document.Add(new iText.Layout.Element.Paragraph($"TOTAL EXPENSES: KES {totalExpenses:N2}").SetFont(regularFont).SetFontSize(11).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT));
                // Net income prints whenever it is not zero. A negative result such as -1,200.00
                // prints with its sign; exactly zero is hidden.
                if (netIncome != 0)
                    document.Add(new iText.Layout.Element.Paragraph($"NET INCOME: KES {netIncome:N2}").SetFont(boldFont).SetFontSize(12).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT));

                // Footer
                document.Add(new iText.Layout.Element.Paragraph("\n"));
                // The footer follows directly after the totals rather than sitting at the page
                // bottom, so its position depends on the table's length.
                document.Add(new iText.Layout.Element.Paragraph("Copyright © DalriZo  |  pos.example").SetFont(regularFont).SetFontSize(9).SetFontColor(new iText.Kernel.Colors.DeviceRgb(120, 120, 120)).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER));

                // Closing writes the end of the file; the enclosing using blocks then dispose the
                // already closed objects.
                document.Close();
            }
        }

        /// <summary>
        /// Adds a centred title and a generation timestamp at the current position; only
        /// ExportTable calls it. The timestamp is local time from DateTime.Now in 24-hour form,
        /// with the month abbreviated per the current culture. The 20-point bottom margin separates
        /// it from what follows.
        /// </summary>
        private static void AddHeader(iText.Layout.Document document, string title, iText.Kernel.Font.PdfFont boldFont)
        {
            // Title
            document.Add(new iText.Layout.Element.Paragraph(title)
                .SetFont(boldFont)
                .SetFontSize(14)
                .SetFontColor(PdfPrimaryColor)
                .SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER));

            // Date
            document.Add(new iText.Layout.Element.Paragraph($"Generated: {DateTime.Now:dd MMM yyyy HH:mm}")
                .SetFontSize(9)
                .SetFontColor(new iText.Kernel.Colors.DeviceRgb(100, 100, 100))
                .SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER)
                .SetMarginBottom(20));
        }

        /// <summary>
        /// Writes an unpaid invoice to filePath. invoiceNumber doubles as the id used to look up
        /// the stored unpaid sale and its item lines. Without a matching sale, the subtotal falls
        /// back to totalAmount and the discount to zero. The TOTAL line always shows totalAmount as
        /// passed in.
        /// </summary>
        public static void GenerateUnpaidInvoice(string filePath, int invoiceNumber, string customerName, string customerPhone, DateTime invoiceDate, decimal totalAmount)
        {
            using (iText.Kernel.Pdf.PdfWriter writer = new iText.Kernel.Pdf.PdfWriter(filePath))
            using (iText.Kernel.Pdf.PdfDocument pdfDoc = new iText.Kernel.Pdf.PdfDocument(writer))
            using (Document document = new Document(pdfDoc, iText.Kernel.Geom.PageSize.A4))
            {
                // Uses the same margins as the report.
                document.SetMargins(50, 36, 50, 36);

                // Watermark logo
                string shopLogo = SettingsService.Get("ShopLogo");
                // The watermark is drawn only when the ShopLogo setting names an existing file; a
                // missing setting or path skips it without error.
                if (!string.IsNullOrEmpty(shopLogo) && System.IO.File.Exists(shopLogo))
                {
                    // Scaled to fit within 220 by 220 points, keeping its aspect ratio, and pinned
                    // 200 points from the left and 450 from the bottom of the page. The 3% opacity
                    // keeps text over it readable.
                    iText.Layout.Element.Image wm = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(shopLogo))
                        .ScaleToFit(220, 220)
                        .SetFixedPosition(200, 450)
                        .SetOpacity(0.03f);
                    // A fixed-position element takes no space in the layout flow, so the content
                    // after it still starts at the top margin.
                    document.Add(wm);
                }

                iText.Kernel.Font.PdfFont boldFont = iText.Kernel.Font.PdfFontFactory.CreateFont("Helvetica-Bold");
                iText.Kernel.Font.PdfFont regularFont = iText.Kernel.Font.PdfFontFactory.CreateFont("Helvetica");

                // Shop header: left = logo, right = info
                string shopName = SettingsService.Get("ShopName") ?? "";
                // Missing settings become empty strings, so each absent field prints as a blank
                // line in the shop block instead of failing.
                string shopPhone = SettingsService.Get("ShopPhone") ?? "";
                string shopEmail = SettingsService.Get("ShopEmail") ?? "";
                string shopAddress = SettingsService.Get("ShopAddress") ?? "";
                string logoPath = SettingsService.Get("ShopLogo");

                iText.Layout.Element.Table headerTable = new iText.Layout.Element.Table(2).UseAllAvailableWidth();
                // The left cell gets the logo, scaled within 80 by 80 points, when the file
                // exists.
                if (!string.IsNullOrEmpty(logoPath) && System.IO.File.Exists(logoPath))
                {
                    iText.Layout.Element.Image img = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(logoPath)).ScaleToFit(80, 80);
                    headerTable.AddCell(new iText.Layout.Element.Cell().Add(img).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                }
                else
                {
                    // The empty borderless cell keeps the shop info in the right-hand column;
                    // without it, the info would land in the left cell.
                    headerTable.AddCell(new iText.Layout.Element.Cell().SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                }
                // Right cell: shop info
                var shopInfo = new iText.Layout.Element.Paragraph()
                    .Add(new iText.Layout.Element.Text(shopName + "\n").SetFont(boldFont).SetFontSize(11))
                    .Add(new iText.Layout.Element.Text(shopPhone + "\n").SetFontSize(9))
                    .Add(new iText.Layout.Element.Text(shopEmail + "\n").SetFontSize(9))
                    .Add(new iText.Layout.Element.Text((shopAddress ?? "")).SetFontSize(9));
                // Right alignment puts the shop lines against the right margin. Removing borders
                // on both cells makes the header read as free layout rather than a grid.
                headerTable.AddCell(new iText.Layout.Element.Cell().Add(shopInfo).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                document.Add(headerTable);
                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // Horizontal line
                document.Add(new LineSeparator(new SolidLine(1f)).SetMarginBottom(10));
                // Blank paragraphs around the 1-point rule add space before the invoice title.
                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // Invoice title
                document.Add(new iText.Layout.Element.Paragraph("UNPAID INVOICE").SetFont(boldFont).SetFontSize(13).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER));
                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // Customer info
                iText.Layout.Element.Table custTable = new iText.Layout.Element.Table(2).UseAllAvailableWidth();
                // Two borderless cells put the invoice number on the left and the date on the
                // right of one line; the date shows day, abbreviated month and year.
                custTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph($"Invoice #: {invoiceNumber}").SetFont(boldFont)).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                custTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph($"Date: {invoiceDate:dd MMM yyyy}")).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                document.Add(custTable);
                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // A null phone prints as nothing, leaving only the name under Bill To.
                var customerInfo = new iText.Layout.Element.Paragraph()
                    .Add(new iText.Layout.Element.Text("Bill To:\n").SetFont(boldFont))
                    .Add(customerName + "\n")
                    .Add(customerPhone ?? "");
                document.Add(customerInfo);

                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // Get discount from unpaid sale
                var unpaidSale = UnpaidSalesService.GetUnpaidSaleById(invoiceNumber);
                // With a stored sale of SubTotal 1,000.00 and Discount 100.00, and totalAmount
                // 900.00, the totals read 1,000.00, 100.00 and 900.00.
                decimal subTotal = unpaidSale?.SubTotal ?? totalAmount;
                decimal discount = unpaidSale?.Discount ?? 0;

                // Item lines are fetched with the same invoiceNumber used for the sale lookup.
                var items = UnpaidSaleItemsService.GetItemsByUnpaidSaleId(invoiceNumber);

                // Items table
                iText.Layout.Element.Table itemsTable = new iText.Layout.Element.Table(new float[] { 4, 1, 2, 2 }).UseAllAvailableWidth();

                // Header row with shading
                itemsTable.AddHeaderCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("Item").SetFont(boldFont)).SetBackgroundColor(PdfHeaderBg).SetFontColor(iText.Kernel.Colors.ColorConstants.WHITE).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetPadding(6));
                // The four header cells match the relative column widths 4, 1, 2 and 2 set above.
                // These give 4/9, 1/9, 2/9 and 2/9 of the roughly 523 available points, about 233,
                // 58, 116 and 116.
                itemsTable.AddHeaderCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("Qty").SetFont(boldFont)).SetBackgroundColor(PdfHeaderBg).SetFontColor(iText.Kernel.Colors.ColorConstants.WHITE).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetPadding(6));
                itemsTable.AddHeaderCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("Price").SetFont(boldFont)).SetBackgroundColor(PdfHeaderBg).SetFontColor(iText.Kernel.Colors.ColorConstants.WHITE).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetPadding(6));
                itemsTable.AddHeaderCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("Total").SetFont(boldFont)).SetBackgroundColor(PdfHeaderBg).SetFontColor(iText.Kernel.Colors.ColorConstants.WHITE).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetPadding(6));

                // Uses the same alternation as the report: the first item is unshaded and every
                // second item is shaded.
                bool currentRow = false;
                foreach (var it in items)
                {
                    // Each cell carries its own thin light grey border and 5-point padding. The
                    // shading test is repeated for each of the line's four cells.
                    var nameCell = new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph(it.DisplayName).SetFontSize(9)).SetPadding(5).SetBorder(new SolidBorder(ColorConstants.LIGHT_GRAY, 0.5f));
                    if (currentRow) nameCell.SetBackgroundColor(PdfRowAltBg);
                    itemsTable.AddCell(nameCell);

                    var qtyCell = new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph(it.Quantity.ToString()).SetFontSize(9)).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetPadding(5).SetBorder(new SolidBorder(ColorConstants.LIGHT_GRAY, 0.5f));
                    if (currentRow) qtyCell.SetBackgroundColor(PdfRowAltBg);
                    itemsTable.AddCell(qtyCell);

                    var priceCell = new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("KES " + it.Price.ToString("N2")).SetFontSize(9)).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetPadding(5).SetBorder(new SolidBorder(ColorConstants.LIGHT_GRAY, 0.5f));
                    if (currentRow) priceCell.SetBackgroundColor(PdfRowAltBg);
                    itemsTable.AddCell(priceCell);

                    // The line total is computed here, with Quantity cast to decimal before
                    // multiplying by Price. For example, 3 at 150.00 prints KES 450.00.
                    var totalCell = new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("KES " + ((decimal)it.Quantity * it.Price).ToString("N2")).SetFontSize(9)).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetPadding(5).SetBorder(new SolidBorder(ColorConstants.LIGHT_GRAY, 0.5f));
                    if (currentRow) totalCell.SetBackgroundColor(PdfRowAltBg);
                    itemsTable.AddCell(totalCell);

                    // Flips only after all four cells are added, so a whole line shares one
                    // shading.
                    currentRow = !currentRow;
                }

                document.Add(itemsTable);

                // Totals with subtotal and discount
                document.Add(new iText.Layout.Element.Paragraph("\n"));
                // A fixed 200-point, two-column table pushed to the right margin holds the label
                // and amount pairs.
                iText.Layout.Element.Table totalsTable = new iText.Layout.Element.Table(2).SetWidth(200).SetHorizontalAlignment(iText.Layout.Properties.HorizontalAlignment.RIGHT).SetMarginTop(10);
                totalsTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("Subtotal").SetFontSize(9)).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                totalsTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("KES " + subTotal.ToString("N2")).SetFontSize(9)).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetBorder(iText.Layout.Borders.Border.NO_BORDER));

                totalsTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("Discount").SetFontSize(9)).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                totalsTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("KES " + discount.ToString("N2")).SetFontSize(9)).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetBorder(iText.Layout.Borders.Border.NO_BORDER));

                totalsTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("TOTAL").SetFont(boldFont).SetFontSize(10)).SetBorder(iText.Layout.Borders.Border.NO_BORDER));
                totalsTable.AddCell(new iText.Layout.Element.Cell().Add(new iText.Layout.Element.Paragraph("KES " + totalAmount.ToString("N2")).SetFont(boldFont).SetFontSize(10)).SetTextAlignment(iText.Layout.Properties.TextAlignment.RIGHT).SetBorder(iText.Layout.Borders.Border.NO_BORDER));

                document.Add(totalsTable);

                // Payment info: Mpesa and Bank details (if available)
                document.Add(new iText.Layout.Element.Paragraph("\n"));
                // Payment settings are read at generation time; any that are null, empty or
                // whitespace are left out below.
                string mpesaTill = SettingsService.Get("MpesaTill");
                string mpesaPaybill = SettingsService.Get("MpesaPaybill");
                string bankName = SettingsService.Get("BankName");
                string bankAccount = SettingsService.Get("BankAccount");

                // Payment instructions for unpaid invoice
                document.Add(new iText.Layout.Element.Paragraph("Payment Options:").SetFont(boldFont).SetFontSize(10));
                // The Payment Options heading above prints even when all four of these lines are
                // skipped.
                if (!string.IsNullOrWhiteSpace(mpesaTill)) document.Add(new iText.Layout.Element.Paragraph("M-PESA Till: " + mpesaTill).SetFontSize(9));
                if (!string.IsNullOrWhiteSpace(mpesaPaybill)) document.Add(new iText.Layout.Element.Paragraph("Paybill: " + mpesaPaybill).SetFontSize(9));
                if (!string.IsNullOrWhiteSpace(bankName)) document.Add(new iText.Layout.Element.Paragraph("Bank: " + bankName).SetFontSize(9));
                if (!string.IsNullOrWhiteSpace(bankAccount)) document.Add(new iText.Layout.Element.Paragraph("Account: " + bankAccount).SetFontSize(9));

                document.Add(new iText.Layout.Element.Paragraph("\n"));

                // spacing
                document.Add(new iText.Layout.Element.Paragraph("\n"));
                // This rule separates the payment details from the closing texts.
                document.Add(new LineSeparator(new SolidLine(1f)).SetMarginTop(5).SetMarginBottom(10));

                // Unpaid invoice footer/instructions
                string footer = SettingsService.Get("InvoiceFooter");
                string instructions = SettingsService.Get("PaymentInstructions");
                // Footer and instructions each print centred only when set to non-blank text, with
                // the footer first.
                if (!string.IsNullOrWhiteSpace(footer))
                {
                    document.Add(new iText.Layout.Element.Paragraph(footer).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetFontSize(9));
                }
                if (!string.IsNullOrWhiteSpace(instructions))
                {
                    document.Add(new iText.Layout.Element.Paragraph(instructions).SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER).SetFontSize(9));
                }

                // Closing finishes the file before the using blocks unwind, as in the report.
                document.Close();
            }
        }
    }
}
