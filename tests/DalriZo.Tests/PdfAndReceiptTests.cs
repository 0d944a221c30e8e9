using System.Diagnostics;
using System.Reflection;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Tests
{
    public class PdfAndReceiptTests
    {
        private static User Shop()
        {
            var admin = TestDb.Fresh();
            SettingsService.Set("ShopName", "Mama Pima Stores");
            SettingsService.Set("ShopPhone", "0711222333");
            SettingsService.Set("ShopEmail", "pima@shop.example");
            SettingsService.Set("ShopAddress", "Kilimani Road");
            SettingsService.Set("MpesaTill", "556677");
            return admin;
        }

        private static List<SaleItem> Cart(User admin) => new List<SaleItem>
        {
            new SaleItem { ProductId = ProductService.AddProductAndGetId(admin, new Product { Name = "Sugar 1kg", Barcode = "S1", BuyingPrice = 120, Price = 150, Stock = 20, UnitOfMeasure = "pcs" }), ProductName = "Sugar 1kg", Quantity = 2, Price = 150, CostPrice = 120 },
            new SaleItem { ProductId = ProductService.AddProductAndGetId(admin, new Product { Name = "Bread", Barcode = "B1", BuyingPrice = 50, Price = 65, Stock = 20, UnitOfMeasure = "pcs" }), ProductName = "Bread", Quantity = 1, Price = 65, CostPrice = 50 }
        };

        [Fact]
        public void SalesReportExportsWriteRowsAndTotals()
        {
            var admin = Shop();
            int saleId = SalesService.ProcessSaleAtomic(Cart(admin), 365, 0, 365, admin.Id, null, "Cash", 365, 0, 365, 0, null, null, null);
            var customer = CustomerService.SaveOrGetCustomer("Otieno", "0733444555");
            SalesService.ProcessSaleAtomic(new List<SaleItem> { new SaleItem { ProductName = "Delivery", IsService = true, Quantity = 1, Price = 500 } }, 500, 0, 500, admin.Id, customer.Id, "Mpesa", 0, 300, 300, 200, "QX1", null, null);
            ExpenseService.AddExpense(DateTime.Now, 40, "Tea", "General", admin.Id);

            // Reports "Export PDF": locked in the demo, so the export is made as the handler makes
            // it, from the grid's visible cells and the loaded totals.
            using var reports = new ReportsForm(admin);
            reports.Show();
            Click(reports, "btnLoadReport");
            var (headers, rows) = Visible(Find<DataGridView>(reports, "dgvReport"));
            Assert.Contains(Dialogs.Run(() => Click(reports, "btnExport")), s => s.StartsWith("Full Edition Required"));
            string pdf = TempPdf();
            PdfExportService.ExportTable(pdf, "Sales & Expense Report", headers, rows, headers.IndexOf("Total"), "TOTAL SALES",
                Field(reports, "_totalSales"), 0, 0, Field(reports, "_totalExpenses"), Field(reports, "_netIncome"), 0);
            string text = PdfText(pdf);
            foreach (string s in new[] { "Sales & Expense Report", saleId.ToString(), "Sugar 1kg x2", "Bread x1", "Delivery x1", "TOTAL SALES: KES 865.00", "TOTAL EXPENSES: KES 40.00", "NET INCOME: KES 825.00" })
                Assert.Contains(s, text);

            // My Sales "Export": the same, with the totals the handler sums from the rows. Mono
            // rebuilds the columns bound in the constructor when the form shows; Load lays them out again.
            using var mySales = new MySalesForm(admin);
            mySales.Show();
            Click(mySales, "btnLoad");
            var grid = Find<DataGridView>(mySales, "dgvSales");
            (headers, rows) = Visible(grid);
            Assert.Contains(Dialogs.Run(() => Click(mySales, "btnExportPdf")), s => s.StartsWith("Full Edition Required"));
            decimal Sum(string col) => grid.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[col].Value ?? 0));
            PdfExportService.ExportTable(pdf, "My Sales Report", headers, rows, headers.IndexOf("Amount"), "TOTAL SALES",
                Sum("Total"), Sum("Cash"), Sum("Mpesa"), 0, 0, Sum("Balance"));
            text = PdfText(pdf);
            foreach (string s in new[] { "My Sales Report", "Cashier", "PARTIAL", "254733444555", "• Delivery", "TOTAL CASH: KES 365.00", "TOTAL M-PESA: KES 300.00", "OUTSTANDING BALANCE: KES 200.00", "TOTAL SALES: KES 865.00" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void UnpaidInvoiceHoldsShopItemsAndTotals()
        {
            var admin = Shop();
            var customer = CustomerService.SaveOrGetCustomer("Wanjiru", "0722000111");
            int id = UnpaidSalesService.CreateUnpaidSaleAtomic(Cart(admin), DateTime.Now, 365, 15, 350, admin.Id, customer.Id);

            using var form = new UnpaidSalesForm(admin);
            form.Show();
            var grid = Find<DataGridView>(form, "dgvUnpaidSales");
            grid.CurrentCell = grid.Rows[0].Cells["InvoiceNumber"];
            string pdf = TempPdf();
            var seen = SaveAs(pdf, () => Click(form, "btnGenerateInvoice"));
            Assert.Contains(seen, s => s.StartsWith("Invoice Generated"));

            string text = PdfText(pdf);
            foreach (string s in new[] { "Mama Pima Stores", "0711222333", "pima@shop.example", "Kilimani Road", "UNPAID INVOICE",
                "Invoice #: " + id, "Wanjiru", "Sugar 1kg", "KES 300.00", "Bread", "KES 65.00", "KES 365.00", "KES 15.00", "KES 350.00", "M-PESA Till: 556677" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void PaidReceiptPrintsFromCheckoutComplete()
        {
            var admin = Shop();
            var data = new CheckoutResultData { Result = CheckoutPaymentForm.CheckoutResult.Paid, PaymentMethod = "Cash", CashAmount = 365, AmountPaid = 365, UserId = admin.Id, Cart = Cart(admin), SubTotal = 365, GrandTotal = 365 };
            int saleId = SalesService.ProcessSaleAtomic(data);

            string text = PrintReceipt(() => new CheckoutCompleteForm(saleId, data, admin.Username, null), "Receipt Sent");
            foreach (string s in new[] { "Mama Pima Stores", "Tel: 0711222333", "FULLY PAID", "Order No. #: " + saleId, "Served by: admin", "Sugar 1kg", "2 x 150.00", "300.00", "Bread", "1 x 65.00", "SUBTOTAL: KES 365.00", "TOTAL PAID: KES 365.00" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void PartPaidReceiptReprintsFromMySales()
        {
            var admin = Shop();
            var customer = CustomerService.SaveOrGetCustomer("Otieno", "0733444555");
            int saleId = SalesService.ProcessSaleAtomic(Cart(admin), 365, 0, 365, admin.Id, customer.Id, "Cash", 200, 0, 200, 165, null, null, null);

            string text = PrintReceipt(() => new MySalesForm(admin), null, "btnReprint");
            foreach (string s in new[] { "Mama Pima Stores", "PARTIAL PAYMENT RECEIPT", "PARTIALLY PAID", "Order No. #: " + saleId, "Customer: Otieno", "Sugar 1kg", "2 x 150.00", "Bread",
                "SUBTOTAL: KES 365.00", "ORDER TOTAL: KES 365.00", "CURRENT PAYMENT: KES 200.00", "ACCUMULATED PAID: KES 200.00", "BALANCE DUE: KES 165.00" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void UnpaidReceiptPrintsAfterCreditSale()
        {
            var admin = Shop();
            var customer = CustomerService.SaveOrGetCustomer("Wanjiru", "0722000111");
            var cart = Cart(admin);
            int id = UnpaidSalesService.CreateUnpaidSaleAtomic(cart, DateTime.Now, 365, 15, 350, admin.Id, customer.Id);
            var data = new CheckoutResultData { Result = CheckoutPaymentForm.CheckoutResult.Unpaid, PaymentMethod = "Credit", OutstandingBalance = 350, UserId = admin.Id, CustomerId = customer.Id, Cart = cart, SubTotal = 365, Discount = 15, GrandTotal = 350 };

            string text = PrintReceipt(() => new CheckoutCompleteForm(id, data, admin.Username, customer, isUnpaidSale: true), "Receipt Sent");
            foreach (string s in new[] { "Mama Pima Stores", "UNPAID CREDIT SALE", "NOT PAID", "Invoice No. #: " + id, "Customer: Wanjiru", "Sugar 1kg", "2 x 150.00", "Bread",
                "SUBTOTAL: KES 365.00", "DISCOUNT: -KES 15.00", "TOTAL: KES 350.00", "AMOUNT PAID: KES 0.00", "BALANCE DUE: KES 350.00", "STATUS: UNPAID" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void NoReceiptPrinterTellsTheCashier()
        {
            var admin = Shop();
            var data = new CheckoutResultData { PaymentMethod = "Cash", CashAmount = 365, AmountPaid = 365, UserId = admin.Id, Cart = Cart(admin), SubTotal = 365, GrandTotal = 365 };
            // This thread's CUPS calls go to a server that is not there, so no printer is seen (the machine's
            // POS-Receipt queue, which other runs print to, stays in place).
            cupsSetServer("/nonexistent/cups.sock");
            try
            {
                using var form = new CheckoutCompleteForm(1, data, admin.Username, null);
                form.Show();
                var seen = Dialogs.Run(() => Click(form, "btnPrintReceipt"));
                Assert.Contains(seen, s => s.StartsWith("Printing Failed") && s.Contains("No thermal printer detected"));
            }
            finally { cupsSetServer(null); }
        }

        [System.Runtime.InteropServices.DllImport("libcups.so.2")]
        private static extern void cupsSetServer(string server);

        // ---- helpers ----

        private static void Click(Control root, string name) => Find<Button>(root, name).PerformClick();

        private static T Find<T>(Control root, string name) where T : Control =>
            (T)root.Controls.Find(name, true).Single();

        private static (List<string>, List<List<string>>) Visible(DataGridView grid)
        {
            var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            return (cols.Select(c => c.HeaderText).ToList(),
                grid.Rows.Cast<DataGridViewRow>().Select(r => cols.Select(c => r.Cells[c.Index].Value?.ToString() ?? "").ToList()).ToList());
        }

        private static decimal Field(object o, string name) =>
            (decimal)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static string TempPdf() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

        private static string PdfText(string pdf)
        {
            Assert.True(File.Exists(pdf), pdf + " not written");
            return Run("pdftotext", $"-layout \"{pdf}\" -", false);
        }

        private static string Run(string file, string args, bool check = true)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = RepoRoot });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.True(!check || p.ExitCode == 0, $"{file} {args} in {RepoRoot}: exit {p.ExitCode}");
            return output;
        }

        private static string RepoRoot => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        // Presses the form's print button (the first grid row selected) and waits, up to 20 s,
        // for cups-pdf to put the receipt in ~/PDF; returns its text.
        private static string PrintReceipt(Func<Form> open, string expectedBox, string button = "btnPrintReceipt")
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            if (Directory.Exists(dir)) foreach (string f in Directory.GetFiles(dir, "*.pdf")) File.Delete(f);
            using (var form = open())
            {
                form.Show();
                var grid = Dialogs.AllControls(form).OfType<DataGridView>().FirstOrDefault();
                if (grid != null) grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                var seen = Dialogs.Run(() => Click(form, button));
                if (expectedBox != null) Assert.Contains(seen, s => s.StartsWith(expectedBox));
            }
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 20)
            {
                string pdf = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").FirstOrDefault() : null;
                string text = pdf == null ? "" : PdfText(pdf);
                if (text.Contains("dravenia.example")) return text;
                System.Threading.Thread.Sleep(200);
            }
            throw new TimeoutException("no receipt PDF in " + dir);
        }

        // Like Dialogs.Run, but Mono's save dialog is given the file (FileDialogs.Choose).
        private static List<string> SaveAs(string file, Action action)
        {
            var seen = new List<string>();
            var typed = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && !typed.Contains(f))
                    {
                        seen.Add(f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text)));
                        if (FileDialogs.Choose(f, file)) typed.Add(f);
                        else f.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
