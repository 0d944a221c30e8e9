using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.InteropServices;
using DalriZo.Data;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Tests
{
    public class ManagementScreensTests
    {
        private static int AddProduct(User admin, string name, int stock, decimal buy = 60, decimal price = 100) =>
            ProductService.AddProductAndGetId(admin, new Product { Name = name, Barcode = "B-" + name, BuyingPrice = buy, Price = price, Stock = stock, UnitOfMeasure = "pcs" });

        private static T Q<T>(string sql, object p = null)
        {
            using var c = Database.GetConnection();
            return Dapper.SqlMapper.ExecuteScalar<T>(c, sql, p);
        }

        private static Button CardButton(ManagementForm mf, string nav, string text)
        {
            Ctl<Button>(mf, nav).PerformClick();
            return Dialogs.AllControls(mf).OfType<Button>().Single(b => b.Text.EndsWith(text));
        }

        [Fact]
        public void StockCardOpensStockFormWithTheProductsFigures()
        {
            var admin = TestDb.Fresh();
            AddProduct(admin, "Soap", 10);
            AddProduct(admin, "Salt", 3, 20, 30);
            AddProduct(admin, "Oil", 0, 200, 250);

            admin.BusinessProfileCompleted = true;
            using var mf = Open(new ManagementForm(admin));
            var view = CardButton(mf, "btnNavInventory", "View Stock");
            Assert.Equal("View Stock", view.Text);
            var seen = Dialogs.Run(() => view.PerformClick());

            var stock = Assert.Single(seen);
            Assert.StartsWith("Stock:", stock);
            Assert.Contains("Products: 3", stock);
            Assert.Contains("Units in Stock: 13", stock);
            Assert.Contains($"Inventory Value (Cost): KES {660m:N2}", stock);
            Assert.Contains($"Inventory Value (Selling): KES {1090m:N2}", stock);
            Assert.Contains("Low Stock: 1", stock);
            Assert.Contains("Out of Stock: 1", stock);

            using var form = Open(new StockForm());
            var grid = Ctl<DataGridView>(form, "dgvStock");
            Assert.Equal(3, grid.Rows.Count);
            Ctl<CheckBox>(form, "chkLowStockOnly").Checked = true;
            Assert.Equal(new[] { "Oil", "Salt" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ProductGridItem)r.DataBoundItem).Name));
        }

        [Fact]
        public void LockedCardsShowTheUpgradePromptInsteadOfTheScreen()
        {
            var admin = TestDb.Fresh();
            admin.BusinessProfileCompleted = true;
            using var mf = Open(new ManagementForm(admin));
            foreach (var (nav, text) in new[] { ("btnNavCustomers", "Manage Customers"), ("btnNavPurchasing", "Manage Suppliers"), ("btnNavSystem", "Open Settings") })
            {
                var button = CardButton(mf, nav, text);
                Assert.StartsWith("🔒", button.Text);
                var seen = Dialogs.Run(() => button.PerformClick());
                Assert.StartsWith("Full Edition Required", Assert.Single(seen));
            }
        }

        [Fact]
        public void CustomersFormAddsEditsAndDeletesThroughItsButtons()
        {
            var admin = TestDb.Fresh();
            using var form = Open(new CustomersForm());
            var grid = Ctl<DataGridView>(form, "dgvCustomers");
            var name = Ctl<TextBox>(form, "txtName");
            var phone = Ctl<TextBox>(form, "txtPhone");

            name.Text = "Jane Wanjiru"; phone.Text = "0712 345 678";
            Assert.Contains(Dialogs.Run(() => Ctl<Button>(form, "btnAdd").PerformClick()), s => s.StartsWith("Customer Added"));
            name.Text = "Ali Hassan"; phone.Text = "+254 733 000 111";
            Dialogs.Run(() => Ctl<Button>(form, "btnAdd").PerformClick());
            name.Text = "Copy"; phone.Text = "712345678";
            Assert.Contains(Dialogs.Run(() => Ctl<Button>(form, "btnAdd").PerformClick()), s => s.Contains("same phone number"));
            name.Text = "Bad"; phone.Text = "12345";
            Assert.Contains(Dialogs.Run(() => Ctl<Button>(form, "btnAdd").PerformClick()), s => s.Contains("Invalid Kenyan phone number"));
            Assert.Equal(new[] { "254733000111", "254712345678" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((Customer)r.DataBoundItem).Phone));

            int ali = Q<int>("SELECT Id FROM Customers WHERE Name = 'Ali Hassan'");
            Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("Ali Hassan", name.Text);
            name.Text = "Ali H."; phone.Text = "0733 000 222";
            Dialogs.Run(() => Ctl<Button>(form, "btnUpdate").PerformClick());
            Assert.Equal("254733000222", Q<string>("SELECT Phone FROM Customers WHERE Id = @ali AND Name = 'Ali H.'", new { ali }));

            int jane = Q<int>("SELECT Id FROM Customers WHERE Name = 'Jane Wanjiru'");
            int soap = AddProduct(admin, "Soap", 5);
            SalesService.ProcessSaleAtomic(new List<SaleItem> { new SaleItem { ProductId = soap, ProductName = "Soap", Quantity = 1, Price = 100, CostPrice = 60 } },
                100, 0, 100, admin.Id, jane, "Cash", 100, 0, 100, 0, null, null, null);
            Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
            var refused = Dialogs.Run(() => Ctl<Button>(form, "btnDelete").PerformClick(), DialogResult.Yes);
            Assert.StartsWith("Customer Cannot Be Deleted", Assert.Single(refused));
            Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            var deleted = Dialogs.Run(() => Ctl<Button>(form, "btnDelete").PerformClick(), DialogResult.Yes);
            Assert.Contains(deleted, s => s.StartsWith("Customer Deleted"));
            Assert.Equal(new[] { jane }, CustomerService.GetAllCustomers().Select(c => c.Id));
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void SavedCustomerIsOfferedAtCheckout()
        {
            TestDb.Fresh();
            CustomerService.AddCustomer("Jane Wanjiru", "0712345678");
            int jane = Q<int>("SELECT Id FROM Customers");

            using var form = Open(new AddCustomerForm());
            var list = Ctl<ListBox>(form, "lstSuggestions");
            Ctl<TextBox>(form, "txtPhone").Text = "0712";
            Assert.Equal(jane, Assert.Single(((List<Customer>)list.DataSource)).Id);
            Ctl<TextBox>(form, "txtPhone").Text = "";
            Ctl<TextBox>(form, "txtName").Text = "wanj";
            list.SelectedIndex = 0;
            Raise(list, "OnClick", EventArgs.Empty);
            Ctl<Button>(form, "btnSave").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(jane, form.SelectedCustomer.Id);
            // MainForm.btnAddCustomer_Click then resolves the dialog's name and phone.
            Assert.Equal(jane, CustomerService.SaveOrGetCustomer(form.CustomerName, form.Phone).Id);
            Assert.Equal(1, Q<int>("SELECT COUNT(*) FROM Customers"));
        }

        [Fact]
        public void SupplierDetailsRefusesBadInputThenSavesAndSuppliersFormListsIt()
        {
            var admin = TestDb.Fresh();
            using var suppliers = Open(new SuppliersForm(admin));
            var steps = new List<string>();
            var seen = Drive<SupplierDetailsForm>(() => Ctl<Button>(suppliers, "btnAdd").PerformClick(), d =>
            {
                var save = Ctl<Button>(d, "btnSave");
                save.PerformClick();
                steps.Add($"blank:{d.Visible}:{d.DialogResult}");
                Ctl<TextBox>(d, "txtName").Text = "Mill Ltd";
                Ctl<TextBox>(d, "txtPhone").Text = "12345";
                save.PerformClick();
                steps.Add($"phone:{d.Visible}:{d.DialogResult}:{Q<int>("SELECT COUNT(*) FROM Suppliers")}");
                Ctl<TextBox>(d, "txtPhone").Text = "0712 345 678";
                save.PerformClick();
            });

            Assert.Equal(new[] { "blank:True:None", "phone:True:None:0" }, steps);
            Assert.StartsWith("Supplier Name Required", seen[0]);
            Assert.Contains("Invalid Kenyan phone number", seen[1]);
            Assert.Equal(2, seen.Count);
            var row = Assert.Single(Ctl<DataGridView>(suppliers, "dgvSuppliers").Rows.Cast<DataGridViewRow>());
            var listed = (Supplier)row.DataBoundItem;
            Assert.Equal(("Mill Ltd", "254712345678", "Active"), (listed.Name, listed.Phone, (string)row.Cells["Status"].Value));

            string prefilled = null;
            Drive<SupplierDetailsForm>(() => Ctl<Button>(suppliers, "btnEdit").PerformClick(), d =>
            {
                prefilled = Ctl<TextBox>(d, "txtName").Text;
                Ctl<TextBox>(d, "txtContactPerson").Text = "Otieno";
                Ctl<TextBox>(d, "txtPhone").Text = "0722 000 111";
                Ctl<Button>(d, "btnSave").PerformClick();
            });
            Assert.Equal("Mill Ltd", prefilled);
            listed = (Supplier)Ctl<DataGridView>(suppliers, "dgvSuppliers").Rows[0].DataBoundItem;
            Assert.Equal(("Otieno", "254722000111"), (listed.ContactPerson, listed.Phone));
        }

        [Fact]
        public void SupplierAddedOnThePurchaseScreenIsSelectedAndBoughtFrom()
        {
            var admin = TestDb.Fresh();
            SupplierService.AddSupplier(admin, new Supplier { Name = "Zed Wholesalers", Phone = "0700000001" });
            int rice = AddProduct(admin, "Rice", 2);
            using var purchase = Open(new SupplierPurchaseForm(admin));

            Drive<SupplierDetailsForm>(() => Ctl<Button>(purchase, "btnAddSupplier").PerformClick(), d =>
            {
                Ctl<TextBox>(d, "txtName").Text = "Acme Traders";
                Ctl<Button>(d, "btnSave").PerformClick();
            });
            int acme = Q<int>("SELECT Id FROM Suppliers WHERE Name = 'Acme Traders'");
            var combo = Ctl<ComboBox>(purchase, "cmbSupplier");
            Assert.Equal(2, combo.Items.Count);
            Assert.Equal(acme, combo.SelectedValue); // the one just added, though "Zed" sorts last

            // Double-clicking the product opens PurchaseItemDialog, answered OK (1 unit at its prices).

            Dialogs.Run(() => Raise(Ctl<DataGridView>(purchase, "dgvProducts"), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0)));
            var seen = Dialogs.Run(() => Ctl<Button>(purchase, "btnSavePurchase").PerformClick());
            Assert.StartsWith("Purchase Saved", Assert.Single(seen));
            Assert.Equal(acme, Q<int>("SELECT SupplierId FROM SupplierPurchases"));
            Assert.Equal(3, ProductService.GetAllProducts().Single(p => p.Id == rice).Stock);
        }

        [Fact]
        public void ShopSettingsSaveReopenAndShowOnReceiptAndInvoice()
        {
            TestDb.Fresh();
            var values = new Dictionary<string, string>
            {
                ["ShopName"] = "Zawadi Mart", ["ShopPhone"] = "0711222333", ["ShopEmail"] = "hi@zawadi.example",
                ["ShopAddress"] = "Moi Avenue", ["MpesaTill"] = "552211", ["BankName"] = "Umoja Bank",
                ["InvoiceFooter"] = "Asante for your business", ["PaymentInstructions"] = "Pay within 7 days"
            };
            using (var form = Open(new ShopSettingsForm()))
            {
                foreach (var kv in values) Ctl<TextBox>(form, "txt" + kv.Key).Text = "  " + kv.Value + " ";
                Assert.StartsWith("Settings Saved", Assert.Single(Dialogs.Run(() => Ctl<Button>(form, "btnSave").PerformClick())));
            }
            using (var reopened = Open(new ShopSettingsForm()))
                foreach (var kv in values) Assert.Equal(kv.Value, Ctl<TextBox>(reopened, "txt" + kv.Key).Text);

            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            PdfExportService.GenerateUnpaidInvoice(pdf, 7, "Jane", "254712345678", DateTime.Today, 250m);
            string invoice = PdfText(pdf);
            foreach (var key in new[] { "ShopName", "ShopPhone", "ShopEmail", "ShopAddress", "MpesaTill", "BankName", "InvoiceFooter", "PaymentInstructions" })
                Assert.Contains(values[key], invoice);

            var cart = new List<SaleItem> { new SaleItem { ProductId = 1, ProductName = "Soap", Quantity = 1, Price = 100, CostPrice = 60 } };
            var doc = (PrintDocument)typeof(ReceiptPrinter).GetMethod("CreatePrintDocument", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { 12, new CheckoutResultData { Cart = cart, SubTotal = 100, GrandTotal = 100, AmountPaid = 100, PaymentMethod = "Cash" }, "admin", null });
            string receipt = ReceiptText(doc);
            Assert.Contains("Zawadi Mart", receipt);
            Assert.Contains("Tel: 0711222333", receipt);
        }

        // ---- helpers ----

        private static T Open<T>(T form) where T : Form { form.Show(); Application.DoEvents(); return form; }

        private static T Ctl<T>(Control root, string name) where T : Control =>
            Dialogs.AllControls(root).OfType<T>().Single(c => c.Name == name);

        private static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        // Like Dialogs.Run, but the first modal T that opens is handed to script (posted to the message
        // loop, so the windows it opens are recorded and answered with OK like every other one).
        private static List<string> Drive<T>(Action action, Action<T> script) where T : Form
        {
            Exception failed = null;
            bool started = false;
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (f is T form)
                    {
                        if (started) continue;
                        started = true;
                        form.BeginInvoke(new Action(() =>
                        {
                            try { script(form); }
                            catch (Exception ex) { failed = ex; form.DialogResult = DialogResult.Cancel; }
                        }));
                    }
                    else
                    {
                        seen.Add(f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text)));
                        f.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            if (failed != null) throw new Exception("script failed", failed);
            return seen;
        }

        private static string PdfText(string pdf)
        {
            using var p = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{pdf}\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(pdf);
            return text;
        }

        [DllImport("gdiplus.dll", CharSet = CharSet.Ansi)]
        private static extern int GdipGetPostScriptGraphicsContext(string file, int width, int height, double dpix, double dpiy, ref IntPtr graphics);

        [DllImport("gdiplus.dll")]
        private static extern int GdipGetPostScriptSavePage(IntPtr graphics);

        // Draws the receipt's page onto a PostScript surface (as Mono's printing does, without a
        // printer) and reads its text back through Ghostscript and pdftotext.
        private static string ReceiptText(PrintDocument doc)
        {
            string ps = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ps"), pdf = Path.ChangeExtension(ps, ".pdf");
            IntPtr h = IntPtr.Zero;
            GdipGetPostScriptGraphicsContext(ps, 300, 1000, 72, 72, ref h);
            using (var g = Graphics.FromHdc(h))
            {
                var page = new Rectangle(0, 0, 280, 1000);
                typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(doc, new object[] { new PrintPageEventArgs(g, page, page, null) });
                GdipGetPostScriptSavePage(h);
            }
            Process.Start("ps2pdf", $"\"{ps}\" \"{pdf}\"").WaitForExit();
            File.Delete(ps);
            return PdfText(pdf);
        }
    }
}
