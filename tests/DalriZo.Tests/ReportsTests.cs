using System.Reflection;
using Dapper;
using DalriZo.Data;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Tests
{
    public class ReportsTests
    {
        [Fact]
        public void DashboardShowsTodayAndEveryPeriodFromRows()
        {
            var admin = TestDb.Fresh();
            int soap = Product(admin, "Soap", 50);
            Sell(admin, 400, null, Line(soap, 3), Service("Screen fix", "Repairs", 2, 50));
            DateTime lastMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1).AddHours(10);
            Backdate(Sell(admin, 200, null, Line(soap, 2)), lastMonth);
            Backdate(Sell(admin, 100, null, Line(soap, 1)), DateTime.Today.AddYears(-1).AddHours(10));
            ExpenseService.AddExpense(DateTime.Today, 40, "Tea", "Office", admin.Id);
            ExpenseService.AddExpense(lastMonth, 15, "Fare", "Office", admin.Id);

            Assert.Contains("Full Edition Required", string.Join("|", ClickCard(admin, "btnNavDashboard", "Open Dashboard")));

            using var form = new DashboardForm();
            form.Show();
            Assert.Equal(new[] { "KES 400.00", "KES 40.00", "KES 220.00", "KES 180.00" },
                new[] { "lblTodaySales", "lblTodayExpenses", "lblTodayRevenue", "lblTodayProfit" }.Select(n => Get<Label>(form, n).Text));

            var daily = Get<DataGridView>(form, "dgvPastDays");
            Assert.Equal(DateTime.Today.Day, Data(daily).Count());
            Assert.Equal(new[] { "400.00", "180.00", "220.00", "40.00", "180.00" }, Cells(Row(daily, DateTime.Today.ToString("yyyy-MM-dd"))).Skip(1));
            Get<ComboBox>(form, "cboDailyPeriod").SelectedItem = "Last Month";
            Assert.Equal(DateTime.DaysInMonth(lastMonth.Year, lastMonth.Month), Data(daily).Count());
            Assert.Equal(new[] { "200.00", "120.00", "80.00", "15.00", "65.00" }, Cells(Row(daily, lastMonth.ToString("yyyy-MM-dd"))).Skip(1));

            var monthly = Get<DataGridView>(form, "dgvMonthly");
            Assert.Equal("400.00", Cells(Row(monthly, DateTime.Today.ToString("MMMM yyyy")))[1]);
            Get<ComboBox>(form, "cboMonthlyPeriod").SelectedItem = "Last Year";
            Assert.Equal(new[] { "100.00", "60.00", "40.00", "0.00", "40.00" }, Cells(Row(monthly, DateTime.Today.AddYears(-1).ToString("MMMM yyyy"))).Skip(1));

            var products = Get<DataGridView>(form, "dgvProducts");
            var basedOn = Get<ComboBox>(form, "cboProductBasedOn");
            Assert.Equal(new[] { "Soap", "44", "3", "KES 300.00" }, Cells(products.Rows[0]));
            var byMetric = new Dictionary<string, string> { ["Gross Profit Contribution"] = "KES 120.00", ["Profit Margin"] = "40.00%", ["Return on Investment"] = "66.67%" };
            foreach (var m in byMetric)
            {
                basedOn.SelectedItem = m.Key;
                Assert.Equal(m.Value, Cells(products.Rows[0])[3]);
                Assert.Equal(m.Key, products.Columns["BasedOnValue"].HeaderText);
            }
            basedOn.SelectedItem = "Sales Contribution";
            var productPeriod = Get<ComboBox>(form, "cboProductPeriod");
            var sold = new Dictionary<string, string> { ["Current Week"] = "3", ["Last Month"] = "2", ["Last 3 Months"] = "2", ["All Time"] = "6", ["Current Year"] = lastMonth.Year == DateTime.Today.Year ? "5" : "3" };
            foreach (var p in sold)
            {
                productPeriod.SelectedItem = p.Key;
                Assert.Equal(p.Value, Cells(products.Rows[0])[2]);
            }

            var services = Get<DataGridView>(form, "dgvServices");
            Assert.Equal(new[] { "Repairs", "2", "100.00" }, Cells(services.Rows[0]));
            foreach (string p in Get<ComboBox>(form, "cboServicePeriod").Items.Cast<string>().ToList())
            {
                Get<ComboBox>(form, "cboServicePeriod").SelectedItem = p;
                Assert.Equal(p.StartsWith("Last") ? 0 : 1, Data(services).Count());
            }
        }

        [Fact]
        public void SalesReportShowsOneRowPerSaleAndCashierOnlyOwn()
        {
            var admin = TestDb.Fresh();
            Assert.True(UserService.AddUser(admin, new User { Username = "jane", Password = "pw", Role = "Cashier", IsActive = true }));
            var cashier = AuthService.Login("jane", "pw");
            int soap = Product(admin, "Soap", 20);
            Sell(admin, 250, null, Line(soap, 2), Service("Delivery", "Transport", 1, 50));
            Sell(cashier, 100, null, Line(soap, 1));
            Backdate(Sell(admin, 100, null, Line(soap, 1)), DateTime.Today.AddDays(-3));
            ExpenseService.AddExpense(DateTime.Today, 30, "Tea", "Office", admin.Id);
            ExpenseService.AddExpense(DateTime.Today, 10, "Fare", "Office", cashier.Id);

            var opened = ClickCard(admin, "btnNavReports", "View Reports");
            Assert.Contains(opened, t => t.StartsWith("Sales & Expense Reports"));

            Assert.Equal((2, "Total Sales: KES 350.00", "Total Expenses: KES 40.00", "Net Income: KES 310.00"), LoadReport(admin));
            Assert.Equal(310m, ReportingService.GetNetIncome(DateTime.Today, DateTime.Today));
            Assert.Equal((1, "Total Sales: KES 100.00", "Total Expenses: KES 10.00", "Net Income: KES 90.00"), LoadReport(cashier));
        }

        [Fact]
        public void MySalesListsRangeAndStatusWithTotals()
        {
            var admin = TestDb.Fresh();
            int soap = Product(admin, "Soap", 20);
            int customer = CustomerService.SaveOrGetCustomer("Ann", "0711000111").Id;
            Sell(admin, 300, null, Line(soap, 3));
            Sell(admin, 200, customer, Line(soap, 5));
            Backdate(Sell(admin, 100, null, Line(soap, 1)), DateTime.Today.AddDays(-1));

            using var form = new MySalesForm(admin);
            form.Show();
            var grid = Get<DataGridView>(form, "dgvSales");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new[] { "TOTAL: KES 800.00", "CASH: KES 500.00", "M-PESA: KES 0.00", "BALANCES: KES 300.00" }, Totals(form));
            Get<ComboBox>(form, "cmbStatusFilter").SelectedItem = "PARTIAL";
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("PARTIAL", grid.Rows[0].Cells["PaymentStatus"].Value);
            Assert.Equal(new[] { "TOTAL: KES 500.00", "CASH: KES 200.00", "M-PESA: KES 0.00", "BALANCES: KES 300.00" }, Totals(form));
            Get<ComboBox>(form, "cmbStatusFilter").SelectedItem = "PAID";
            Get<DateTimePicker>(form, "dtFrom").Value = DateTime.Today.AddDays(-1);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new[] { "TOTAL: KES 400.00", "CASH: KES 400.00", "M-PESA: KES 0.00", "BALANCES: KES 0.00" }, Totals(form));
        }

        [Fact]
        public void MySalesReprintDeleteAndManagePayments()
        {
            var admin = TestDb.Fresh();
            int soap = Product(admin, "Soap", 20);
            int customer = CustomerService.SaveOrGetCustomer("Ann", "0711000111").Id;
            int partial = Sell(admin, 200, customer, Line(soap, 5));
            int paid = Sell(admin, 300, null, Line(soap, 3));

            using var form = new MySalesForm(admin);
            form.Show();
            var grid = Get<DataGridView>(form, "dgvSales");
            Select(grid, partial);
            var seen = Dialogs.Run(() => Get<Button>(form, "btnManageSale").PerformClick());
            Assert.Contains(seen, t => t.Contains("#" + partial) && t.Contains("KES 500.00") && t.Contains("KES 300.00"));

            Select(grid, paid);
            // With the printer stand-in the receipt goes to it silently; without a printer ReceiptPrinter's message shows.
            seen = Dialogs.Run(() => Get<Button>(form, "btnReprint").PerformClick());
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().Any(p => p.Contains("POS"))) Assert.Empty(seen);
            else Assert.Contains(seen, t => t.StartsWith("Printing Failed") && t.Contains("No thermal printer detected"));

            seen = Dialogs.Run(() => Get<Button>(form, "btnDelete").PerformClick(), DialogResult.Yes);
            Assert.Contains(seen, t => t.Contains("Sale Deleted"));
            Assert.Equal(15, Stock(soap));
            Assert.Equal(0, Scalar<int>("SELECT COUNT(*) FROM Sales WHERE Id = @paid", new { paid }) + Scalar<int>("SELECT COUNT(*) FROM SalePayments WHERE SaleId = @paid", new { paid }));
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void FurtherPaymentsLowerTheBalanceAndChangeIsNotRecorded()
        {
            var admin = TestDb.Fresh();
            int soap = Product(admin, "Soap", 20);
            int customer = CustomerService.SaveOrGetCustomer("Ann", "0711000111").Id;
            int sale = Sell(admin, 200, customer, Line(soap, 5));

            using var form = new PaymentsManagementForm(sale, admin);
            form.Show();
            Assert.Equal(new[] { "#" + sale, "KES 500.00", "KES 200.00", "KES 300.00", "PARTIAL" },
                new[] { "lblOrderNumberValue", "lblTotalValue", "lblAmountPaidValue", "lblBalanceValue", "lblStatusValue" }.Select(n => Get<Label>(form, n).Text));
            var history = Get<DataGridView>(form, "dgvPaymentHistory");
            Assert.Equal(1, history.Rows.Count);

            Pay(form, "100");
            Assert.Equal("KES 200.00", Get<Label>(form, "lblBalanceValue").Text);
            Pay(form, "250");
            Assert.Equal(new[] { "KES 500.00", "KES 0.00", "PAID" }, new[] { "lblAmountPaidValue", "lblBalanceValue", "lblStatusValue" }.Select(n => Get<Label>(form, n).Text));
            Assert.False(Get<Button>(form, "btnReceivePayment").Enabled);
            Assert.Equal(3, history.Rows.Count);
            Assert.Equal(new[] { 200m, 100m, 200m }, SalesService.GetSalePayments(sale).Select(p => p.CashAmount));
            var row = SalesService.GetSaleById(sale);
            Assert.Equal((500m, 0m, "Paid", 500m), (row.AmountPaid, row.Balance, row.Status, row.CashAmount));
        }

        [Fact]
        public void UnpaidInvoicesFilterMarkPaidAndDelete()
        {
            var admin = TestDb.Fresh();
            int soap = Product(admin, "Soap", 20);
            int ann = CustomerService.SaveOrGetCustomer("Ann", "0711000111").Id;
            int bob = CustomerService.SaveOrGetCustomer("Bob", "0722000222").Id;
            int annInvoice = UnpaidSalesService.CreateUnpaidSaleAtomic(new List<SaleItem> { Line(soap, 2) }, DateTime.Now, 200, 0, 200, admin.Id, ann);
            int bobInvoice = UnpaidSalesService.CreateUnpaidSaleAtomic(new List<SaleItem> { Line(soap, 4) }, DateTime.Now.AddDays(-1), 400, 0, 400, admin.Id, bob);
            Assert.Equal(14, Stock(soap));

            Assert.Contains("Full Edition Required", string.Join("|", ClickCard(admin, "btnNavCustomers", "Manage Credits")));

            using var form = new UnpaidSalesForm(admin);
            form.Show();
            var grid = Get<DataGridView>(form, "dgvUnpaidSales");
            Assert.Equal(1, grid.Rows.Count);
            Get<DateTimePicker>(form, "dtFrom").Value = DateTime.Today.AddDays(-1);
            Get<Button>(form, "btnLoad").PerformClick();
            Assert.Equal(2, grid.Rows.Count);
            Get<TextBox>(form, "txtCustomer").Text = "ann";
            Assert.Equal(annInvoice, Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["InvoiceNumber"].Value);

            grid.CurrentCell = grid.Rows[0].Cells["Customer"];
            var seen = Ui7.Modals(() => Get<Button>(form, "btnMarkPaid").PerformClick(), f => Checkout(f, "500"), DialogResult.Yes);
            Assert.DoesNotContain(seen, t => t.Contains("Failed"));
            Assert.Equal(0, grid.Rows.Count);
            var sale = Assert.Single(SalesService.GetSalesByRange(DateTime.Today, DateTime.Today));
            Assert.Equal((200m, 200m, 0m, "Paid", 200m), (sale.Total, sale.AmountPaid, sale.Balance, sale.Status, sale.CashAmount));
            Assert.Equal(200m, Assert.Single(SalesService.GetSalePayments(sale.Id)).AmountPaid);
            Assert.Equal(1, Scalar<int>("SELECT IsPaid FROM UnpaidSales WHERE Id = @annInvoice", new { annInvoice }));
            Assert.Equal(14, Stock(soap));

            Get<TextBox>(form, "txtCustomer").Text = "";
            grid.CurrentCell = grid.Rows[0].Cells["Customer"];
            seen = Dialogs.Run(() => Get<Button>(form, "btnDelete").PerformClick(), DialogResult.Yes);
            Assert.Contains(seen, t => t.Contains("Invoice Deleted"));
            Assert.Equal(18, Stock(soap));
            Assert.Equal(0, Scalar<int>("SELECT COUNT(*) FROM UnpaidSales WHERE Id = @bobInvoice", new { bobInvoice }));
            Assert.Equal(0, grid.Rows.Count);

            // A cashier is told the screen is for administrators, and it closes without an error.
            seen = Dialogs.Run(() => { using var denied = new UnpaidSalesForm(new User { Id = admin.Id, Username = "jane", Role = "Cashier" }); denied.ShowDialog(); });
            Assert.Contains(seen, t => t.Contains("Only administrators are allowed to access unpaid sales."));
        }

        // ---- helpers ----

        private static int Product(User admin, string name, int stock) =>
            ProductService.AddProductAndGetId(admin, new Product { Name = name, Barcode = "B-" + name, BuyingPrice = 60, Price = 100, Stock = stock, UnitOfMeasure = "pcs" });

        private static SaleItem Line(int productId, int qty) => new SaleItem { ProductId = productId, ProductName = "Soap", Quantity = qty, Price = 100, CostPrice = 60 };

        private static SaleItem Service(string name, string category, int qty, decimal price) =>
            new SaleItem { ProductName = name, ServiceCategory = category, IsService = true, Quantity = qty, Price = price };

        private static int Sell(User u, decimal paid, int? customerId, params SaleItem[] lines)
        {
            decimal total = lines.Sum(l => l.Quantity * l.Price);
            return SalesService.ProcessSaleAtomic(lines.ToList(), total, 0, total, u.Id, customerId, "Cash", paid, 0, paid, total - paid, null, null, null);
        }

        private static void Backdate(int saleId, DateTime when)
        {
            using var c = Database.GetConnection();
            c.Execute("UPDATE Sales SET SaleDate = @d WHERE Id = @saleId", new { d = when.ToString("yyyy-MM-dd HH:mm:ss"), saleId });
        }

        private static T Scalar<T>(string sql, object args)
        {
            using var c = Database.GetConnection();
            return c.ExecuteScalar<T>(sql, args);
        }

        private static int Stock(int productId) => ProductService.GetAllProducts().Single(p => p.Id == productId).Stock;

        private static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        private static string[] Cells(DataGridViewRow r) => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();

        private static IEnumerable<DataGridViewRow> Data(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);

        private static DataGridViewRow Row(DataGridView g, string first) =>
            Data(g).Single(r => Convert.ToString(r.Cells[0].Value) == first);

        private static void Select(DataGridView g, int saleId) =>
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["SaleId"].Value == saleId).Cells["OrderNumber"];

        private static string[] Totals(MySalesForm f) =>
            new[] { "lblTotal", "lblCashTotal", "lblMpesaTotal", "lblOutstandingTotal" }.Select(n => Get<Label>(f, n).Text).ToArray();

        // Management console: pick a section, click a card's button; returns what the windows showed.
        private static List<string> ClickCard(User user, string nav, string button)
        {
            using var m = new ManagementForm(user);
            m.Show();
            Get<Button>(m, nav).PerformClick();
            var b = Dialogs.AllControls(m).OfType<Button>().Single(x => x.Text.EndsWith(button));
            return Dialogs.Run(() => b.PerformClick());
        }

        private static (int, string, string, string) LoadReport(User user)
        {
            using var f = new ReportsForm(user);
            f.Show();
            Get<Button>(f, "btnLoadReport").PerformClick();
            foreach (var l in new[] { "lblTotalSales", "lblTotalExpenses", "lblNetIncome" }.Select(n => Get<Label>(f, n)))
                Assert.True(TextRenderer.MeasureText(l.Text, l.Font).Height <= l.Height, l.Name + " is too short for its font");
            return (Get<DataGridView>(f, "dgvReport").Rows.Count, Get<Label>(f, "lblTotalSales").Text, Get<Label>(f, "lblTotalExpenses").Text, Get<Label>(f, "lblNetIncome").Text);
        }

        // Enters the cash amount in an open CheckoutPaymentForm and completes it, as the cashier would.
        private static bool Checkout(Form f, string cash)
        {
            if (f is not CheckoutPaymentForm) return false;
            Get<TextBox>(f, "txtCashAmount").Text = cash;
            Get<Button>(f, "btnCompleteSale").PerformClick();
            return true;
        }

        private static void Pay(PaymentsManagementForm form, string cash)
        {
            var seen = Ui7.Modals(() => Get<Button>(form, "btnReceivePayment").PerformClick(), f => Checkout(f, cash), DialogResult.OK);
            Assert.DoesNotContain(seen, t => t.Contains("Could Not"));
        }
    }
}
