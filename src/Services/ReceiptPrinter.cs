/*
 * Builds and sends single-page till receipts for three sale states: fully paid, partially paid and
 * unpaid credit. Each public print method builds a PrintDocument whose PrintPage handler draws the
 * whole receipt. It then looks up a thermal-style printer by name and throws if none is found, so
 * nothing prints without one. The three handlers share one layout: they read shop settings at
 * print time and draw the logo, centered header lines, a boxed status stamp and dashed rules
 * through shared helpers, followed by the items and totals. Every helper takes the running
 * vertical position by ref and advances it, so call order sets the top-to-bottom layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DalriZo.Models;
using DalriZo.Properties;

namespace DalriZo.Services
{
    public static class ReceiptPrinter
    {
        /// <summary>
        /// Width in characters of a dashed rule; item rows are padded to 22 plus 10 columns, which
        /// adds up to this same width.
        /// </summary>
        private const int CharsPerLine = 32;
        /// <summary>
        /// Left x position, in page units, for every left-aligned line on the receipts.
        /// </summary>
        private const float LeftPadding = 5f;

        /// <summary>
        /// Prints a receipt for a completed sale using the cart and totals carried in the checkout
        /// data.
        /// </summary>
        public static void PrintReceipt(
            int saleId,
            CheckoutResultData checkoutData,
            string cashierName,
            Customer? customer)
        {
            // The document is built before the printer lookup, but nothing is drawn until Print
            // raises the PrintPage event, so a missing printer throws before any settings are read
            // or anything is drawn.
            var printDoc = CreatePrintDocument(saleId, checkoutData, cashierName, customer);
            var printer = FindThermalPrinter();

            if (printer == null)
                throw new InvalidOperationException("No thermal printer detected. Please install or configure a thermal printer.");

            printDoc.PrinterSettings.PrinterName = printer;
            // Turns off printing to a file so the job goes to the named device.
            printDoc.PrinterSettings.PrintToFile = false;
            printDoc.Print();
        }

        /// <summary>
        /// Prints a partial-payment receipt from figures the caller supplies; totals, payment and
        /// balance are not recomputed here, so they must already agree with each other.
        /// </summary>
        public static void PrintPartialReceipt(
            int partialSaleId,
            List<SaleItem> items,
            decimal subTotal,
            decimal discount,
            decimal grandTotal,
            decimal currentPayment,
            decimal totalPaid,
            decimal remainingBalance,
            string cashierName,
            Customer? customer)
        {
            var printDoc = CreatePartialPrintDocument(partialSaleId, items, subTotal, discount, grandTotal, currentPayment, totalPaid, remainingBalance, cashierName, customer);
            var printer = FindThermalPrinter();

            if (printer == null)
                throw new InvalidOperationException("No thermal printer detected. Please install or configure a thermal printer.");

            printDoc.PrinterSettings.PrinterName = printer;
            printDoc.PrinterSettings.PrintToFile = false;
            printDoc.Print();
        }

        /// <summary>
        /// Loads the unpaid sale and its items by id, so unlike the other two print methods it
        /// reads stored data rather than taking amounts from the caller.
        /// </summary>
        public static void PrintUnpaidReceipt(
            int unpaidSaleId,
            string cashierName,
            Customer? customer)
        {
            var unpaidSale = UnpaidSalesService.GetUnpaidSaleById(unpaidSaleId);
            // A missing sale throws before any printer lookup.
            if (unpaidSale == null)
                throw new InvalidOperationException("The unpaid sale could not be found.");

            var items = UnpaidSaleItemsService.GetItemsByUnpaidSaleId(unpaidSaleId);
            var printDoc = CreateUnpaidPrintDocument(unpaidSaleId, unpaidSale, items, cashierName, customer);
            var printer = FindThermalPrinter();

            if (printer == null)
                throw new InvalidOperationException("No thermal printer detected. Please install or configure a thermal printer.");

            printDoc.PrinterSettings.PrinterName = printer;
            printDoc.PrinterSettings.PrintToFile = false;
            printDoc.Print();
        }

        /// <summary>
        /// Builds the document for an unpaid credit sale; amount paid is printed as zero and the
        /// balance due as the stored total.
        /// </summary>
        private static PrintDocument CreateUnpaidPrintDocument(
            int unpaidSaleId,
            UnpaidSale unpaidSale,
            List<UnpaidSaleItem> items,
            string cashierName,
            Customer? customer)
        {
            var doc = new PrintDocument();

            // Sets the standard controller explicitly so Print sends the pages straight to the
            // printer.
            doc.PrintController = new StandardPrintController();
            // The handler runs during Print and sets HasMorePages to false at its end, so the
            // receipt is always a single page however long the item list is.
            doc.PrintPage += (sender, e) =>
            {
                float y = 10;
                // Fonts are created for each page and disposed when the handler returns.
                using var font = new Font("Consolas", 9);
                using var bold = new Font("Consolas", 10, FontStyle.Bold);
                float left = LeftPadding;

                // Settings are read when the page is drawn, so changes made after the document was
                // built still appear.
                string shopName = SettingsService.Get("ShopName");
                string shopPhone = SettingsService.Get("ShopPhone");
                string footer = SettingsService.Get("ReceiptFooter");
                string logoPath = SettingsService.Get("ShopLogo");

                DrawReceiptHeaderLogo(e, ref y, logoPath);
                // Falls back to a fixed name when the shop name setting is blank.
                DrawCentered(e, string.IsNullOrWhiteSpace(shopName) ? "DALRIZO" : shopName, bold, ref y);
                if (!string.IsNullOrWhiteSpace(shopPhone))
                    DrawCentered(e, "Tel: " + shopPhone, font, ref y);
                DrawCentered(e, "UNPAID CREDIT SALE", bold, ref y);
                DrawCentered(e, "Thank you for trusting Us", font, ref y);
                y += 8;

                DrawStatusStamp(e, "NOT PAID", ref y);
                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"Invoice No. #: {unpaidSaleId}", font, Brushes.Black, left, y);
                y += 15;

                // Uses the stored invoice date; the paid and partial receipts print the current
                // time instead.
                e.Graphics.DrawString($"Date: {unpaidSale.InvoiceDate:yyyy-MM-dd HH:mm}", font, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"Served by: {cashierName}", font, Brushes.Black, left, y);
                y += 15;

                if (customer != null)
                {
                    if (!string.IsNullOrWhiteSpace(customer.Name))
                    {
                        e.Graphics.DrawString("Customer: " + customer.Name, font, Brushes.Black, left, y);
                        y += 16;
                    }

                    if (!string.IsNullOrWhiteSpace(customer.Phone))
                    {
                        e.Graphics.DrawString("Phone: " + customer.Phone, font, Brushes.Black, left, y);
                        y += 16;
                        y += 8;
                    }
                }

                DrawLine(e, font, ref y);

                foreach (var item in items)
                {
                    // The line amount comes from price times quantity here, independently of the
                    // stored subtotal and total.
                    decimal subtotal = item.Price * item.Quantity;
                    string itemName = item.IsService ? "[SERVICE] " + item.DisplayName : item.DisplayName;

                    e.Graphics.DrawString(itemName, font, Brushes.Black, left, y);
                    y += 16;

                    // The left part is padded to 22 columns and the amount right-aligned in 10,
                    // giving 32 characters: for 2 x 150.00 the amount 300.00 ends at column 32.
                    // Alignment holds only in a fixed-width font, and PadRight never truncates, so
                    // a longer left part pushes the amount to the right.
                    string itemLine =
                        $"{item.Quantity} x {item.Price:0.00}".PadRight(22) +
                        subtotal.ToString("0.00").PadLeft(10);

                    e.Graphics.DrawString(itemLine, font, Brushes.Black, left, y);
                    y += 15;
                    y += 5;
                }

                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"SUBTOTAL: KES {unpaidSale.SubTotal:0.00}", font, Brushes.Black, left, y);
                y += 15;

                // The discount line appears only for a positive discount; zero prints nothing.
                if (unpaidSale.Discount > 0)
                {
                    e.Graphics.DrawString($"DISCOUNT: -KES {unpaidSale.Discount:0.00}", font, Brushes.Black, left, y);
                    y += 15;
                }

                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"TOTAL: KES {unpaidSale.Total:0.00}", bold, Brushes.Black, left, y);
                y += 18;

                // Amount paid is fixed at zero and the balance due equals the stored total.
                e.Graphics.DrawString("AMOUNT PAID: KES 0.00", bold, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"BALANCE DUE: KES {unpaidSale.Total:0.00}", bold, Brushes.Black, left, y);
                y += 20;

                e.Graphics.DrawString("STATUS: UNPAID", bold, Brushes.Black, left, y);
                y += 20;

                DrawReceiptFooter(e, font, bold, ref y, footer);

                e.HasMorePages = false;
            };

            return doc;
        }

        private static PrintDocument CreatePartialPrintDocument(
            int partialSaleId,
            List<SaleItem> items,
            decimal subTotal,
            decimal discount,
            decimal grandTotal,
            decimal currentPayment,
            decimal totalPaid,
            decimal remainingBalance,
            string cashierName,
            Customer? customer)
        {
            var doc = new PrintDocument();

            doc.PrintController = new StandardPrintController();
            // Same layout as the unpaid receipt, with the caller's amounts in place of stored
            // ones.
            doc.PrintPage += (sender, e) =>
            {
                float y = 10;
                using var font = new Font("Consolas", 9);
                using var bold = new Font("Consolas", 10, FontStyle.Bold);
                float left = LeftPadding;

                string shopName = SettingsService.Get("ShopName");
                string shopPhone = SettingsService.Get("ShopPhone");
                string footer = SettingsService.Get("ReceiptFooter");
                string logoPath = SettingsService.Get("ShopLogo");

                DrawReceiptHeaderLogo(e, ref y, logoPath);
                DrawCentered(e, string.IsNullOrWhiteSpace(shopName) ? "DALRIZO" : shopName, bold, ref y);
                if (!string.IsNullOrWhiteSpace(shopPhone))
                    DrawCentered(e, "Tel: " + shopPhone, font, ref y);
                DrawCentered(e, "PARTIAL PAYMENT RECEIPT", bold, ref y);
                DrawCentered(e, "Thank you for trusting Us", font, ref y);
                y += 8;

                DrawStatusStamp(e, "PARTIALLY PAID", ref y);
                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"Order No. #: {partialSaleId}", font, Brushes.Black, left, y);
                y += 15;

                // The date is the moment of printing, not when the payment was recorded.
                e.Graphics.DrawString($"Date: {System.DateTime.Now:yyyy-MM-dd HH:mm}", font, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"Served by: {cashierName}", font, Brushes.Black, left, y);
                y += 15;

                if (customer != null)
                {
                    if (!string.IsNullOrWhiteSpace(customer.Name))
                    {
                        e.Graphics.DrawString("Customer: " + customer.Name, font, Brushes.Black, left, y);
                        y += 16;
                    }

                    if (!string.IsNullOrWhiteSpace(customer.Phone))
                    {
                        e.Graphics.DrawString("Phone: " + customer.Phone, font, Brushes.Black, left, y);
                        y += 16;
                        y += 8;
                    }
                }

                DrawLine(e, font, ref y);

                foreach (var item in items)
                {
                    decimal subtotal = item.Price * item.Quantity;
                    string itemName = item.IsService ? "[SERVICE] " + item.DisplayName : item.DisplayName;

                    e.Graphics.DrawString(itemName, font, Brushes.Black, left, y);
                    y += 16;

                    string itemLine =
                        $"{item.Quantity} x {item.Price:0.00}".PadRight(22) +
                        subtotal.ToString("0.00").PadLeft(10);

                    e.Graphics.DrawString(itemLine, font, Brushes.Black, left, y);
                    y += 15;
                    y += 5;
                }

                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"SUBTOTAL: KES {subTotal:0.00}", font, Brushes.Black, left, y);
                y += 15;

                if (discount > 0)
                {
                    e.Graphics.DrawString($"DISCOUNT: -KES {discount:0.00}", font, Brushes.Black, left, y);
                    y += 15;
                }

                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"ORDER TOTAL: KES {grandTotal:0.00}", font, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"CURRENT PAYMENT: KES {currentPayment:0.00}", bold, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"ACCUMULATED PAID: KES {totalPaid:0.00}", bold, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"BALANCE DUE: KES {remainingBalance:0.00}", bold, Brushes.Black, left, y);
                y += 20;

                DrawReceiptFooter(e, font, bold, ref y, footer);

                e.HasMorePages = false;
            };

            return doc;
        }

        /// <summary>
        /// Builds the fully paid receipt; items come from the checkout cart, and the totals are
        /// taken from the checkout data as given rather than summed from the items.
        /// </summary>
        private static PrintDocument CreatePrintDocument(
            int saleId,
            CheckoutResultData checkoutData,
            string cashierName,
            Customer? customer)
        {
            var doc = new PrintDocument();

            doc.PrintController = new StandardPrintController();
            doc.PrintPage += (sender, e) =>
            {
                float y = 10;
                using var font = new Font("Consolas", 9);
                using var bold = new Font("Consolas", 10, FontStyle.Bold);
                float left = LeftPadding;

                string shopName = SettingsService.Get("ShopName");
                string shopPhone = SettingsService.Get("ShopPhone");
                string footer = SettingsService.Get("ReceiptFooter");
                string logoPath = SettingsService.Get("ShopLogo");

                DrawReceiptHeaderLogo(e, ref y, logoPath);
                DrawCentered(e, string.IsNullOrWhiteSpace(shopName) ? "DALRIZO" : shopName, bold, ref y);
                if (!string.IsNullOrWhiteSpace(shopPhone))
                    DrawCentered(e, "Tel: " + shopPhone, font, ref y);
                DrawCentered(e, "Thank you for trusting Us", font, ref y);
                y += 8;

                DrawStatusStamp(e, "FULLY PAID", ref y);
                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"Order No. #: {saleId}", font, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"Date: {System.DateTime.Now:yyyy-MM-dd HH:mm}", font, Brushes.Black, left, y);
                y += 15;

                e.Graphics.DrawString($"Served by: {cashierName}", font, Brushes.Black, left, y);
                y += 15;

                if (customer != null)
                {
                    if (!string.IsNullOrWhiteSpace(customer.Name))
                    {
                        e.Graphics.DrawString("Customer: " + customer.Name, font, Brushes.Black, left, y);
                        y += 16;
                    }

                    if (!string.IsNullOrWhiteSpace(customer.Phone))
                    {
                        e.Graphics.DrawString("Phone: " + customer.Phone, font, Brushes.Black, left, y);
                        y += 16;
                        y += 8;
                    }
                }

                DrawLine(e, font, ref y);

                // Iterates the cart in checkoutData; an empty cart prints the rules and totals
                // with no item rows.
                foreach (var item in checkoutData.Cart)
                {
                    decimal subtotal = item.Price * item.Quantity;
                    string itemName = item.IsService ? "[SERVICE] " + item.DisplayName : item.DisplayName;

                    e.Graphics.DrawString(itemName, font, Brushes.Black, left, y);
                    y += 16;

                    string itemLine =
                        $"{item.Quantity} x {item.Price:0.00}".PadRight(22) +
                        subtotal.ToString("0.00").PadLeft(10);

                    e.Graphics.DrawString(itemLine, font, Brushes.Black, left, y);
                    y += 15;
                    y += 5; // extra spacing
                }

                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"SUBTOTAL: KES {checkoutData.SubTotal:0.00}", font, Brushes.Black, left, y);
                y += 15;

                if (checkoutData.Discount > 0)
                {
                    e.Graphics.DrawString($"DISCOUNT: -KES {checkoutData.Discount:0.00}", font, Brushes.Black, left, y);
                    y += 15;
                }

                DrawLine(e, font, ref y);

                e.Graphics.DrawString($"TOTAL PAID: KES {checkoutData.GrandTotal:0.00}", bold, Brushes.Black, left, y);
                y += 20;

                DrawReceiptFooter(e, font, bold, ref y, footer);

                e.HasMorePages = false;
            };

            return doc;
        }

        /// <summary>
        /// Returns the first installed printer, in the order the system lists them, whose name
        /// contains any keyword ignoring case and not "XPS", or null when none matches; that null is what makes
        /// each print method throw.
        /// </summary>
        private static string? FindThermalPrinter()
        {
            string[] keywords =
            {
                "POS",
                "THERMAL",
                "EPSON",
                "XP",
                "XPRINTER",
                "RECEIPT",
                "GENERIC"
            };

            // Only the name is matched; the printer's type and status are not checked.
            return PrinterSettings.InstalledPrinters
                .Cast<string>()
                .Where(p => !p.Contains("XPS", System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault(p =>
                    keywords.Any(k =>
                        p.Contains(k, System.StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Draws the embedded logo resource centered and scaled, then advances y below it; returns
        /// without moving y when the resource is null.
        /// </summary>
        private static void DrawReceiptHeaderLogo(PrintPageEventArgs e, ref float y, string? logoPath)
        {
            using var bmp = DalriZo.Properties.Resources.DalriZo_Black_White_Transp;
            if (bmp == null) return;

            float maxWidth = e.PageBounds.Width * 0.65f;
            // Scale only shrinks: a page 280 wide allows 182, so a 400-wide bitmap gets scale
            // 0.455 and prints 182 wide at x = 49, while a 100-wide bitmap keeps scale 1.
            float scale = Math.Min(1f, maxWidth / bmp.Width);
            float printedWidth = bmp.Width * scale;
            float printedHeight = bmp.Height * scale;
            float x = (e.PageBounds.Width - printedWidth) / 2f;

            e.Graphics.DrawImage(bmp, x, y, printedWidth, printedHeight);
            // Adds a 12-unit gap under the image.
            y += printedHeight + 12;
        }

        /// <summary>
        /// Adds a 10-unit gap and draws four fixed centered lines, leaving y 70 below where it
        /// started.
        /// </summary>
        private static void DrawReceiptFooter(PrintPageEventArgs e, Font font, Font bold, ref float y, string? configuredFooter)
        {
            y += 10;
            DrawCentered(e, "Powered by DalriZo", bold, ref y);
            DrawCentered(e, "Download DalriZo system", font, ref y);
            DrawCentered(e, "for FREE and manage your Sales", font, ref y);
            DrawCentered(e, "Visit dravenia.example.", font, ref y);
        }

        private static void DrawLine(PrintPageEventArgs e, Font font, ref float y)
        {
            // Draws the rule at x 5, the same value as LeftPadding, and advances one 15-unit row.
            e.Graphics.DrawString(new string('-', CharsPerLine), font, Brushes.Black, 5, y);
            y += 15;
        }

        /// <summary>
        /// Draws a bordered, centered status label in a large bold font and advances y past it by
        /// its 32-unit height plus 10.
        /// </summary>
        private static void DrawStatusStamp(PrintPageEventArgs e, string status, ref float y)
        {
            using var stampFont = new Font("Consolas", 16, FontStyle.Bold);
            using var pen = new Pen(Color.Black, 2f);

            // Measure text
            var textSize = e.Graphics.MeasureString(status, stampFont);

            // Stamp rectangle — fixed height, width padded and constrained to paper width
            float paddingH = 20f;
            // Example: text 150 wide on a page 280 wide gives min(224, 190) = 190, so the box
            // starts at 45 and the text at 65. When the 80% cap applies, the text offset turns
            // negative and the text stays centered on the box while reaching past its sides.
            float stampW = Math.Min(e.PageBounds.Width * 0.8f, textSize.Width + paddingH * 2);
            float stampH = 32f;

            // Center horizontally
            float stampX = (e.PageBounds.Width - stampW) / 2f;
            float stampY = y;

            // Draw border
            e.Graphics.DrawRectangle(pen, stampX, stampY, stampW, stampH);

            // Center text within the rectangle
            float textX = stampX + (stampW - textSize.Width) / 2f;
            // The extra 1 unit lifts the text slightly above true vertical center.
            float textY = stampY + (stampH - textSize.Height) / 2f - 1f;
            e.Graphics.DrawString(status, stampFont, Brushes.Black, textX, textY);

            // Advance Y past the stamp
            y += stampH + 10;
        }
        /// <summary>
        /// Centers one line using its measured width and the full page width, then advances a fixed
        /// 15 units whatever the font size; a 100-wide string on a 280-wide page starts at x 90.
        /// </summary>
        private static void DrawCentered(PrintPageEventArgs e, string text, Font font, ref float y)
        {
            var size = e.Graphics.MeasureString(text, font);
            float x = (e.PageBounds.Width - size.Width) / 2;

            e.Graphics.DrawString(text, font, Brushes.Black, x, y);
            y += 15;
        }
    }
}
