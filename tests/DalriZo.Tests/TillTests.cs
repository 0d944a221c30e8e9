using System.Reflection;
using Dapper;
using DalriZo.Data;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Tests
{
    // The till (MainForm) shown under Xvfb and driven through its own controls and handlers.
    public class TillTests
    {
        private static int AddProduct(User admin, string name, int stock, decimal price = 100) =>
            ProductService.AddProductAndGetId(admin, new Product { Name = name, Barcode = "B-" + name, BuyingPrice = 60, Price = price, Stock = stock, UnitOfMeasure = "Piece", IsActive = true });

        private static MainForm OpenTill(User user)
        {
            SettingsService.Set("LastSeenVersion", "15.6.0");
            var till = new MainForm(user);
            till.Show();
            return till;
        }

        private static void Scan(MainForm till, string code, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                TillUi.Get<TextBox>(till, "txtBarcode").Text = code;
                TillUi.Call(till, "txtBarcode_KeyDown", null, new KeyEventArgs(Keys.Enter));
            }
        }

        private static List<SaleItem> Cart(MainForm till) => TillUi.Get<List<SaleItem>>(till, "_cart");

        private static string Total(MainForm till) => TillUi.Get<Label>(till, "lblTotal").Text;

        // Pays the till's cart: full payment, then the given entry on the payment form, then closes
        // the completion form. Returns the message boxes seen and the payment form's change label.
        private static (List<string> seen, string change, string done) Pay(MainForm till, Action<CheckoutPaymentForm> enter)
        {
            string change = null, done = null;
            var seen = TillUi.Drive(() => TillUi.Click(till, "btnPayment"),
                (typeof(CheckoutOptionsForm), f => TillUi.Click(f, "btnFullPayment")),
                (typeof(CheckoutPaymentForm), f =>
                {
                    enter((CheckoutPaymentForm)f);
                    change = TillUi.Get<Label>(f, "lblChangeAmount").Text;
                    TillUi.Click(f, "btnCompleteSale");
                    if (f.DialogResult == DialogResult.None) TillUi.Click(f, "btnCancelSale");
                }),
                (typeof(CheckoutCompleteForm), f => { done = TillUi.Text(f); TillUi.Click(f, "btnClose"); }));
            return (seen, change, done);
        }

        private static (Type, Action<Form>) NewCustomer(string name, string phone) => (typeof(AddCustomerForm), f =>
        {
            TillUi.Get<TextBox>(f, "txtName").Text = name;
            TillUi.Get<TextBox>(f, "txtPhone").Text = phone;
            TillUi.Click(f, "btnSave");
        });

        private static void Cash(CheckoutPaymentForm f, string amount) => TillUi.Get<TextBox>(f, "txtCashAmount").Text = amount;

        [Fact]
        public void CartIsBuiltByBarcodeAndSuggestionsThenChangedAndCleared()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 5);
            AddProduct(admin, "Rice", 4, 250);
            using var till = OpenTill(admin);

            Scan(till, "B-Soap", 2);
            Assert.Equal(2, Cart(till).Single().Quantity);

            TillUi.Get<TextBox>(till, "txtBarcode").Text = "ric";
            var list = TillUi.Get<ListBox>(till, "lstSuggestions");
            Assert.True(list.Visible);
            Assert.Equal("Rice (Stock: 4)", list.GetItemText(list.Items[0]));
            list.SelectedIndex = 0;
            TillUi.Drive(() => TillUi.Call(till, "lstSuggestions_Click", null, EventArgs.Empty),
                (typeof(QuantityPromptForm), f => { TillUi.Get<NumericUpDown>(f, "numQuantity").Value = 3; TillUi.Click(f, "btnOk"); }));
            Assert.Equal("TOTAL: KES 950.00", Total(till));

            var grid = TillUi.Get<DataGridView>(till, "dgvCart");
            grid.CurrentCell = grid.Rows[0].Cells["ProductName"];
            TillUi.Call(till, "dgvCart_KeyDown", null, new KeyEventArgs(Keys.Add));
            TillUi.Call(till, "dgvCart_KeyDown", null, new KeyEventArgs(Keys.Add));
            TillUi.Call(till, "dgvCart_KeyDown", null, new KeyEventArgs(Keys.Subtract));
            Assert.Equal(3, Cart(till).First(i => i.ProductName == "Soap").Quantity);
            Assert.Equal("300.00", grid.Rows[0].Cells["LineTotal"].Value);

            int removeCol = grid.Columns["RemoveAction"].Index;
            var seen = TillUi.Drive(DialogResult.Yes, () => TillUi.Call(till, "dgvCart_CellContentClick", null, new DataGridViewCellEventArgs(removeCol, 0)));
            Assert.Contains(seen, s => s.Contains("remove 'Soap'"));
            Assert.Equal("Rice", Cart(till).Single().ProductName);
            Assert.Equal("TOTAL: KES 750.00", Total(till));

            TillUi.Click(till, "btnClearSale");
            Assert.Empty(Cart(till));
            Assert.True(TillUi.Get<Label>(till, "lblEmpty").Visible);
            Assert.Equal("TOTAL: KES 0.00", Total(till));
        }

        [Fact]
        public void StockLimitsAreCheckedAgainstTheProduct()
        {
            var admin = TestDb.Fresh();
            int soap = AddProduct(admin, "Soap", 2);
            AddProduct(admin, "Salt", 0);
            AddProduct(admin, "Sugar", 3);
            using var till = OpenTill(admin);

            var seen = TillUi.Drive(() => { Scan(till, "B-Soap", 3); Scan(till, "B-Salt"); Scan(till, "B-None"); });
            Assert.Equal(2, Cart(till).Single().Quantity);
            Assert.Contains(seen, s => s.Contains("Insufficient Stock") && s.Contains("Only 2 item(s)"));
            Assert.Contains(seen, s => s.Contains("Out of Stock") && s.Contains("'Salt'"));
            Assert.Contains(seen, s => s.Contains("Product Not Found"));

            // Stock sold elsewhere meanwhile: the + key rereads it.
            TillUi.Row($"UPDATE Products SET Stock = 1 WHERE Id = {soap} RETURNING Stock");
            var grid = TillUi.Get<DataGridView>(till, "dgvCart");
            grid.CurrentCell = grid.Rows[0].Cells["ProductName"];
            seen = TillUi.Drive(() => TillUi.Call(till, "dgvCart_KeyDown", null, new KeyEventArgs(Keys.Add)));
            Assert.Contains(seen, s => s.Contains("Only 1 item(s) are currently available"));

            // The quantity prompt refuses more than the stock and stays open.
            TillUi.Get<TextBox>(till, "txtBarcode").Text = "sug";
            TillUi.Get<ListBox>(till, "lstSuggestions").SelectedIndex = 0;
            bool stayedOpen = false;
            seen = TillUi.Drive(() => TillUi.Call(till, "lstSuggestions_Click", null, EventArgs.Empty),
                (typeof(QuantityPromptForm), f =>
                {
                    TillUi.Get<NumericUpDown>(f, "numQuantity").Value = 4;
                    TillUi.Click(f, "btnOk");
                    stayedOpen = f.DialogResult == DialogResult.None;
                    TillUi.Click(f, "btnCancel");
                }));
            Assert.True(stayedOpen);
            Assert.Contains(seen, s => s.Contains("Only 3 Pieces are available"));
            Assert.DoesNotContain(Cart(till), i => i.ProductName == "Sugar");
        }

        [Fact]
        public void CustomerIsSavedWithNormalisedPhonePickedAgainAndBlankRefused()
        {
            var admin = TestDb.Fresh();
            using var till = OpenTill(admin);
            var label = TillUi.Get<Label>(till, "lblCustomer");

            TillUi.Drive(() => TillUi.Click(till, "btnAddCustomer"), NewCustomer("Jane Wanjiru", "0712 345 678"));
            Assert.Equal("Customer: Jane Wanjiru | 254712345678", label.Text);

            TillUi.Click(till, "btnClearSale");
            bool picked = false;
            TillUi.Drive(() => TillUi.Click(till, "btnAddCustomer"), (typeof(AddCustomerForm), f =>
            {
                TillUi.Get<TextBox>(f, "txtName").Text = "wanj";
                var list = TillUi.Get<ListBox>(f, "lstSuggestions");
                list.SelectedIndex = 0;
                TillUi.Call(f, "LstSuggestions_Click", null, EventArgs.Empty);
                picked = TillUi.Get<TextBox>(f, "txtPhone").ReadOnly;
                TillUi.Click(f, "btnSave");
            }));
            Assert.True(picked);
            Assert.Equal("Customer: Jane Wanjiru | 254712345678", label.Text);

            TillUi.Click(till, "btnClearSale");
            bool nameOnlyStayedOpen = false;
            var seen = TillUi.Drive(() =>
            {
                TillUi.Click(till, "btnAddCustomer");
                TillUi.Click(till, "btnAddCustomer");
            },
                (typeof(AddCustomerForm), f => TillUi.Click(f, "btnSave")),
                (typeof(AddCustomerForm), f =>
                {
                    TillUi.Get<TextBox>(f, "txtName").Text = "No Phone";
                    TillUi.Click(f, "btnSave");
                    nameOnlyStayedOpen = f.DialogResult == DialogResult.None;
                    f.DialogResult = DialogResult.Cancel;
                }));
            Assert.True(nameOnlyStayedOpen);
            Assert.Contains(seen, s => s.Contains("Could not be saved"));
            Assert.Equal("Customer: None", label.Text);
            Assert.Equal("254712345678", TillUi.Row("SELECT group_concat(Phone) FROM Customers"));
        }

        [Fact]
        public void DiscountIsLockedAndTheDiscountFormsAmountsReachTheTotalsAndTheSale()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 5);

            var seen = TillUi.Drive(() => TillUi.Click(till, "btnApplyDiscount"));
            Assert.Contains(seen, s => s.Contains("Full Edition Required"));
            Assert.StartsWith("🔒", TillUi.Get<Button>(till, "btnApplyDiscount").Text);

            CartDiscount Choose(bool percent, string value)
            {
                using var form = new DiscountForm(500m, TillUi.Get<CartDiscount>(till, "_cartDiscount"));
                form.Show();
                TillUi.Get<RadioButton>(form, percent ? "rbPercentage" : "rbFixedAmount").Checked = true;
                TillUi.Get<TextBox>(form, "txtDiscountValue").Text = value;
                TillUi.Click(form, "btnApply");
                return form.SelectedDiscount;
            }

            // What btnApplyDiscount_Click does with the form's answer once unlocked.
            TillUi.Set(till, "_cartDiscount", Choose(false, "120"));
            TillUi.Call(till, "UpdateTotal");
            Assert.Equal("-KES 120.00", TillUi.Get<Label>(till, "lblDiscountValue").Text);
            Assert.Equal("TOTAL: KES 380.00", Total(till));

            TillUi.Set(till, "_cartDiscount", Choose(true, "10"));
            TillUi.Call(till, "UpdateTotal");
            Assert.Equal("-KES 50.00", TillUi.Get<Label>(till, "lblDiscountValue").Text);
            Assert.Equal("TOTAL: KES 450.00", Total(till));

            Pay(till, f => Cash(f, "450"));
            Assert.Equal("500 50 450 450", TillUi.Row("SELECT SubTotal, Discount, Total, AmountPaid FROM Sales"));
        }

        [Fact]
        public void ServiceIsLockedAndTheSelectedServiceIsSoldAsAServiceLine()
        {
            var admin = TestDb.Fresh();
            ServiceCategoryService.AddCategory("Repairs");
            int catId = ServiceCategoryService.GetAllCategoryRecords().Single().Id;
            Assert.True(ServiceService.AddService("Screen fix", catId, 800));
            using var till = OpenTill(admin);

            var seen = TillUi.Drive(() => TillUi.Click(till, "btnAddService"));
            Assert.Contains(seen, s => s.Contains("Full Edition Required"));
            Assert.Empty(Cart(till));

            using var form = new ServiceSelectionForm();
            form.Show();
            var grid = TillUi.Get<DataGridView>(form, "dgvServices");
            Assert.Equal("Repairs", grid.Rows[0].Cells["Category"].Value);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            TillUi.Click(form, "btnOk");
            var service = form.SelectedService;
            Assert.Equal(("Screen fix", 800m), (service.Name, service.Price));

            // The line btnAddService_Click builds from the selection.
            Cart(till).Add(new SaleItem { ProductName = service.Name, Quantity = 1, Price = service.Price, IsService = true, ServiceCategory = service.CategoryName });
            TillUi.Call(till, "RefreshCart");
            Assert.Equal("TOTAL: KES 800.00", Total(till));
            Pay(till, f => Cash(f, "800"));

            Assert.Equal(" 1 Screen fix Repairs", TillUi.Row("SELECT ProductId, IsService, ServiceName, ServiceCategory FROM SaleItems"));
            Assert.Equal("0", TillUi.Row("SELECT COUNT(*) FROM StockMovements"));
        }

        [Fact]
        public void CashCheckoutWithChangeRecordsTheSaleAndShowsTheChange()
        {
            var admin = TestDb.Fresh();
            int soap = AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 3);

            var (seen, change, done) = Pay(till, f => Cash(f, "500"));

            Assert.Equal("KES 200.00", change);
            Assert.NotNull(done);
            Assert.DoesNotContain(seen, s => s.Contains("Could Not Be Completed"));
            Assert.Empty(Cart(till));
            Assert.Equal("300 300 0 Paid Cash 300 0", TillUi.Row("SELECT Total, AmountPaid, Balance, Status, PaymentMethod, CashAmount, MpesaAmount FROM Sales"));
            Assert.Equal("300 300 0", TillUi.Row("SELECT AmountPaid, CashAmount, MpesaAmount FROM SalePayments"));
            Assert.Equal("7", TillUi.Row($"SELECT Stock FROM Products WHERE Id = {soap}"));
        }

        [Fact]
        public void MpesaWithManualCodeAndSplitWithChangeAreRecorded()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);

            Scan(till, "B-Soap", 3);
            Pay(till, f =>
            {
                TillUi.Click(f, "pnlMpesaMethod", "pnlMpesaMethod_Click");
                TillUi.Get<TextBox>(f, "txtMpesaAmount").Text = "300";
                TillUi.Get<TextBox>(f, "txtmpesaCode").Text = " QAB12CD34E ";
            });

            Scan(till, "B-Soap", 3);
            var (_, change, _) = Pay(till, f =>
            {
                TillUi.Click(f, "pnlMixedMethod", "pnlMixedMethod_Click");
                Cash(f, "150");
                TillUi.Get<TextBox>(f, "txtMpesaAmount").Text = "200";
                TillUi.Get<TextBox>(f, "txtmpesaCode").Text = "QXY98ZT76W";
            });
            Assert.Equal("KES 50.00", change);

            const string sql = "SELECT s.PaymentMethod, s.Status, p.CashAmount, p.MpesaAmount, p.MpesaCode, p.AmountPaid FROM Sales s JOIN SalePayments p ON p.SaleId = s.Id WHERE s.Id = ";
            Assert.Equal("Mpesa Paid 0 300 QAB12CD34E 300", TillUi.Row(sql + "1"));
            Assert.Equal("Split Paid 100 200 QXY98ZT76W 300", TillUi.Row(sql + "2"));
        }

        [Fact]
        public void PartPaymentWithACustomerLeavesABalance()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 3);
            TillUi.Drive(() => TillUi.Click(till, "btnAddCustomer"), NewCustomer("Otieno", "0722000111"));

            string status = null;
            var (_, _, done) = Pay(till, f =>
            {
                Cash(f, "120");
                TillUi.Get<TextBox>(f, "txtNotes").Text = "pays Friday";
                status = TillUi.Get<Label>(f, "lblSaleStatusValue").Text;
            });
            Assert.Equal("Partial Payment", status);
            Assert.NotNull(done);

            Assert.Equal("120 180 Partial pays Friday Otieno", TillUi.Row("SELECT s.AmountPaid, s.Balance, s.Status, s.Notes, u.Name FROM Sales s JOIN Customers u ON u.Id = s.CustomerId"));
            Assert.Equal("120", TillUi.Row("SELECT AmountPaid FROM SalePayments"));
            Assert.Equal("Customer: None", TillUi.Get<Label>(till, "lblCustomer").Text);
        }

        [Fact]
        public void CreditSaleIsLockedAndItsFormAndServiceRecordAnUnpaidSale()
        {
            var admin = TestDb.Fresh();
            int soap = AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 4);

            bool optionsStayedOpen = false;
            var seen = TillUi.Drive(() => TillUi.Click(till, "btnPayment"),
                (typeof(CheckoutOptionsForm), f => { TillUi.Click(f, "btnCreditSale"); optionsStayedOpen = f.DialogResult == DialogResult.None; TillUi.Click(f, "btnCancel"); }));
            Assert.True(optionsStayedOpen);
            Assert.Contains(seen, s => s.Contains("Full Edition Required"));

            using var credit = new CreditSaleCompleteForm(Cart(till).ToList(), 400m, 0m, 400m, null);
            credit.Show();
            seen = TillUi.Drive(() =>
            {
                TillUi.Click(credit, "btnConfirmCreditSale");
                TillUi.Click(credit, "btnCustomerAction");
                TillUi.Click(credit, "btnConfirmCreditSale");
            }, NewCustomer("Akinyi", "254733444555"));
            Assert.Contains(seen, s => s.Contains("Customer Required"));
            Assert.Equal(DialogResult.OK, credit.DialogResult);

            // What btnPayment_Click does after the credit form returns OK.
            TillUi.Set(till, "_selectedCustomer", credit.SelectedCustomer);
            int unpaidId = (int)TillUi.Call(till, "ProcessCreditSale", 400m, 400m);

            Assert.Equal("400 0 Akinyi 4 -4", TillUi.Row($"SELECT u.Total, u.IsPaid, c.Name, i.Quantity, m.QuantityChange FROM UnpaidSales u JOIN Customers c ON c.Id = u.CustomerId JOIN UnpaidSaleItems i ON i.UnpaidSaleId = u.Id JOIN StockMovements m ON m.UnpaidSaleId = u.Id WHERE u.Id = {unpaidId}"));
            Assert.Equal("6 0", TillUi.Row($"SELECT Stock, (SELECT COUNT(*) FROM Sales) FROM Products WHERE Id = {soap}"));
        }

        [Fact]
        public void PastSaleIsLockedAndItsFormSavesPaidAndUnpaidSalesOnTheChosenDate()
        {
            var admin = TestDb.Fresh();
            int soap = AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            var seen = TillUi.Drive(() => TillUi.Click(till, "btnAddManualSale"));
            Assert.Contains(seen, s => s.Contains("Full Edition Required"));

            var day = DateTime.Today.AddDays(-9);
            void PastSale(bool paid, int qty, params (Type, Action<Form>)[] dialogs)
            {
                var form = new AddPastSaleFom(admin);
                form.Show();
                var products = TillUi.Get<ComboBox>(form, "cmbProducts");
                products.SelectedItem = products.Items.Cast<Product>().Single(p => p.Id == soap);
                TillUi.Get<TextBox>(form, "txtQty").Text = qty.ToString();
                TillUi.Click(form, "btnAddProduct");
                TillUi.Get<DateTimePicker>(form, "dtSaleDate").Value = day;
                TillUi.Get<RadioButton>(form, paid ? "rbPaid" : "rbUnpaid").Checked = true;
                TillUi.Drive(() =>
                {
                    if (!paid) TillUi.Click(form, "btnAddCustomer");
                    TillUi.Click(form, "btnSave");
                }, dialogs);
                Assert.False(form.Visible);
            }

            PastSale(true, 2, (typeof(CheckoutPaymentForm), f => { Cash((CheckoutPaymentForm)f, "500"); TillUi.Click(f, "btnCompleteSale"); }));
            PastSale(false, 3, NewCustomer("Kamau", "0711222333"));

            string d = day.ToString("yyyy-MM-dd");
            Assert.Equal($"{d} 200 200 200 Paid", TillUi.Row("SELECT DATE(SaleDate), Total, AmountPaid, CashAmount, Status FROM Sales"));
            Assert.Equal($"{d} 300 0 Kamau", TillUi.Row("SELECT DATE(InvoiceDate), Total, IsPaid, c.Name FROM UnpaidSales u JOIN Customers c ON c.Id = u.CustomerId"));
            Assert.Equal("5", TillUi.Row($"SELECT Stock FROM Products WHERE Id = {soap}"));
        }

        [Fact]
        public void ExpenseIsRecordedListedAndCountedInTheReportAndDashboard()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 4);
            Pay(till, f => Cash(f, "400"));

            var seen = TillUi.Drive(() => TillUi.Click(till, "btnRecordExpenses"), (typeof(ExpenseForm), f =>
            {
                TillUi.Get<ComboBox>(f, "cmbCategory").Text = "Transport";
                TillUi.Get<TextBox>(f, "txtAmount").Text = "150";
                TillUi.Get<TextBox>(f, "txtDescription").Text = "Delivery boda";
                TillUi.Click(f, "btnSave");
            }));
            Assert.Contains(seen, s => s.Contains("Expense of KES 150.00 recorded"));
            Assert.Equal(new[] { "Transport" }, ExpenseService.GetCategories());

            string listed = null;
            using var management = new ManagementForm(admin);
            TillUi.Drive(() => TillUi.Call(management, "ExpensesReportsLauncher_Click", null, EventArgs.Empty), (typeof(ExpensesReportForm), f =>
            {
                var row = TillUi.Get<DataGridView>(f, "dgvExpenses").Rows[0];
                listed = string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(x => x.Value)) + " " + TillUi.Text(f);
                f.Close();
            }));
            Assert.Contains($"{DateTime.Today:dd/MM/yyyy}|Transport|Delivery boda|150.00|admin", listed);
            Assert.Contains("Total Expenses: KES 150.00", listed);

            using var report = new ReportsForm(admin);
            report.Show();
            TillUi.Click(report, "btnLoadReport");
            Assert.Equal("Total Expenses: KES 150.00", TillUi.Get<Label>(report, "lblTotalExpenses").Text);
            Assert.Equal("Net Income: KES 250.00", TillUi.Get<Label>(report, "lblNetIncome").Text);

            Assert.Contains(TillUi.Drive(() => TillUi.Call(management, "DashboardLauncher_Click", null, EventArgs.Empty)), s => s.Contains("Full Edition Required"));
            using var dashboard = new DashboardForm();
            dashboard.Show();
            Assert.Equal("KES 150.00", TillUi.Get<Label>(dashboard, "lblTodayExpenses").Text);
            Assert.Equal(250m, ReportingService.GetNetIncome(DateTime.Today, DateTime.Today));
        }

        [Fact]
        public void PartPaymentWithoutACustomerIsRefusedAndTheCartKept()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 3);

            var (seen, _, done) = Pay(till, f => Cash(f, "100"));

            Assert.Null(done);
            Assert.Contains(seen, s => s.Contains("A customer must be selected for a partial payment."));
            Assert.Equal(3, Cart(till).Single().Quantity);
            Assert.Equal("0 0", TillUi.Row("SELECT (SELECT COUNT(*) FROM Sales), (SELECT COUNT(*) FROM StockMovements)"));
        }

        [Fact]
        public void PaymentAmountsMustBeAboveZeroAndWithinTheTotal()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            using var till = OpenTill(admin);
            Scan(till, "B-Soap", 3);

            var (seen, _, done) = Pay(till, f => Cash(f, "0"));
            Assert.Contains(seen, s => s.Contains("Please enter the cash amount received"));
            Assert.Null(done);

            // M-PESA gives no change, so paying more than the total by M-PESA alone is refused.
            (seen, _, done) = Pay(till, f =>
            {
                TillUi.Click(f, "pnlMpesaMethod", "pnlMpesaMethod_Click");
                TillUi.Get<TextBox>(f, "txtMpesaAmount").Text = "350";
            });
            Assert.Contains(seen, s => s.Contains("Payment amount cannot exceed the sale total."));
            Assert.Null(done);
            Assert.Equal(3, Cart(till).Single().Quantity);
            Assert.Equal("0", TillUi.Row("SELECT COUNT(*) FROM Sales"));
        }
    }

    // Reflection over the forms' private controls and handlers, and a driver for their modal dialogs.
    internal static class TillUi
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);
        public static void Set(object o, string field, object value) => o.GetType().GetField(field, Any).SetValue(o, value);
        public static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethods(Any).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

        // A button's click, or a clickable panel's handler.
        public static void Click(object o, string control, string handler = null)
        {
            if (handler != null) Call(o, handler, Get<Control>(o, control), EventArgs.Empty);
            else Get<Button>(o, control).PerformClick();
        }

        // One database row's values, blank for NULL, as text.
        public static string Row(string sql)
        {
            using var c = Database.GetConnection();
            var row = (IDictionary<string, object>)c.QuerySingle(sql);
            return string.Join(" ", row.Values.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static string Text(Form f) => f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text));

        // Runs an action; each modal window that opens is handed to the next unused step for its type,
        // the others (message and question boxes) are recorded and closed with the answer.
        public static List<string> Drive(Action action, params (Type type, Action<Form> step)[] steps) => Drive(DialogResult.OK, action, steps);

        public static List<string> Drive(DialogResult answer, Action action, params (Type type, Action<Form> step)[] steps)
        {
            var seen = new List<string>();
            var pending = steps.ToList();
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || !handled.Add(f)) continue;
                    int i = pending.FindIndex(p => p.type == f.GetType());
                    if (i < 0) { seen.Add(Text(f)); f.DialogResult = answer; continue; }
                    var step = pending[i].step;
                    pending.RemoveAt(i);
                    f.BeginInvoke(new Action(() => step(f)));
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
