using System.Reflection;
using ClosedXML.Excel;
using Dapper;
using DalriZo.Data;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;
using static DalriZo.Tests.Ui7;

namespace DalriZo.Tests
{
    public class InventoryPurchasingTests
    {
        private static int NewProduct(User admin, string name, int stock = 0, int? categoryId = null) =>
            ProductService.AddProductAndGetId(admin, new Product { Name = name, Barcode = "B-" + name, BuyingPrice = 50, Price = 80, Stock = stock, CategoryId = categoryId, UnitOfMeasure = "Piece" });

        private static Product Prod(int id) => ProductService.GetAllProducts().Single(p => p.Id == id);

        private static PurchaseSaveResult Buy(User admin, int supplierId, int productId, int qty, decimal buy, decimal sell) =>
            SupplierPurchaseService.SavePurchase(supplierId, DateTime.Today, "INV", null,
                new List<PurchaseItem> { new PurchaseItem { ProductId = productId, ProductName = "P", Quantity = qty, BuyingPrice = buy, SellingPrice = sell } }, admin);

        private static void Sell(User admin, int productId, int qty) =>
            SalesService.ProcessSaleAtomic(new List<SaleItem> { new SaleItem { ProductId = productId, ProductName = "P", Quantity = qty, Price = 100, CostPrice = 50 } },
                100 * qty, 0, 100 * qty, admin.Id, null, "Cash", 100 * qty, 0, 100 * qty, 0, null, null, null);

        private static int Supplier(User admin, string name, string phone) =>
            SupplierService.AddSupplier(admin, new Supplier { Name = name, Phone = phone });

        private static int Scalar(string sql) { using var c = Database.GetConnection(); return c.ExecuteScalar<int>(sql); }

        private static string Tmp(string name) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);

        [Fact]
        public void Products_AddTypedAndGeneratedBarcode_EditAndDisable()
        {
            var admin = TestDb.Fresh();
            CategoryService.AddCategory("Drinks");
            using var f = new InventoryForm(admin);
            var seen = Modals(() =>
            {
                f.Show();
                Set(f, "txtName", "Cola"); Set(f, "txtBarcode", "5000112"); Set(f, "numBuyingPrice", 40); Set(f, "numPrice", 60); Set(f, "lstCategories", 0);
                Click(f, "btnAdd");
                Click(f, "btnClearEditor");
                Set(f, "txtName", "Fanta"); Set(f, "lstCategories", 0);
                Click(f, "bntBarcode");
                Click(f, "btnAdd");
                Set(f, "numPrice", 55); Set(f, "cboUnitOfMeasure", "Bottle");
                Click(f, "btnUpdate");
                Click(f, "BtnDisableEnable");
            });
            var all = ProductService.GetAllProducts();
            Assert.Equal("5000112", all.Single(p => p.Name == "Cola").Barcode);
            var fanta = all.Single(p => p.Name == "Fanta");
            Assert.Matches("^20[0-9]{11}$", fanta.Barcode);
            Assert.Equal(0, fanta.Barcode.Select((ch, i) => (ch - '0') * (i % 2 == 0 ? 1 : 3)).Sum() % 10);
            Assert.Equal((55m, "Bottle", false), (fanta.Price, fanta.UnitOfMeasure, fanta.IsActive));
            Assert.Equal("Enable", C<Button>(f, "BtnDisableEnable").Text);
            Assert.Equal(2, C<DataGridView>(f, "dgvProducts").Rows.Count);
            Assert.Equal(2, seen.Count(s => s.Contains("Product Added Successfully")));
        }

        [Fact]
        public void Products_SearchCategoryFilterAndCategories()
        {
            var admin = TestDb.Fresh();
            CategoryService.AddCategory("Drinks");
            CategoryService.AddCategory("Snacks");
            var cats = CategoryService.GetAllCategories();
            NewProduct(admin, "Cola", 0, cats[0].Id);
            NewProduct(admin, "Crisps", 0, cats[1].Id);
            NewProduct(admin, "Peanuts", 0, cats[1].Id);
            using var f = new InventoryForm(admin);
            var grid = C<DataGridView>(f, "dgvProducts");
            var list = C<ListBox>(f, "lstCategories");
            var counts = new List<int>();
            var seen = Modals(() =>
            {
                f.Show();
                Set(f, "txtSearch", "col");
                counts.Add(grid.Rows.Count);
                Set(f, "txtSearch", "");
                Set(f, "cboCategoryFilter", "Snacks");
                counts.Add(grid.Rows.Count);
                Set(f, "txtCategoryName", "Sweets");
                Click(f, "btnAddCategory");
                Set(f, "txtCategoryName", "sweets");
                Click(f, "btnAddCategory");
                foreach (var name in new[] { "Drinks", "Sweets" })
                {
                    list.SelectedIndex = list.Items.Cast<Category>().ToList().FindIndex(c => c.Name == name);
                    Click(f, "btnDeleteCategory");
                }
            });
            Assert.Equal(new[] { 1, 2 }, counts);
            Has(seen, "This category already exists.", "This category is used by existing products.");
            Assert.Equal(new[] { "Drinks", "Snacks" }, CategoryService.GetAllCategories().Select(c => c.Name));

            using var cf = new CategoriesForm();
            seen = Modals(() =>
            {
                cf.Show();
                for (int i = 0; i < 2; i++) { Set(cf, "txtCategoryName", "Bakery"); Click(cf, "btnAddCategory"); }
            });
            Assert.Equal(3, C<DataGridView>(cf, "dgvCategories").Rows.Count);
            Has(seen, "Category already exists.");
        }

        [Fact]
        public void Products_DeleteRefusedOnceSold_ImportedStockReversed()
        {
            var admin = TestDb.Fresh();
            int sold = NewProduct(admin, "Sold");
            Buy(admin, Supplier(admin, "Mill", "0711000000"), sold, 5, 50, 80);
            Sell(admin, sold, 1);
            string file = Tmp("imp.xlsx");
            WriteSheet(file, new object[] { "Imported", "IMP1", 10, 20, 12, "Piece", "Misc" });
            ProductImportService.ImportFromXlsx(file, admin.Id);
            int imported = ProductService.GetAllProducts().Single(p => p.Name == "Imported").Id;

            using var f = new InventoryForm(admin);
            var seen = Modals(() =>
            {
                f.Show();
                foreach (int id in new[] { sold, imported }) { Call(f, "SelectProductInGrid", id); Click(f, "btnDelete"); }
            });
            Assert.Contains(seen, s => s.StartsWith("Delete Blocked") && s.Contains("sales history"));
            Assert.Equal(new[] { "Sold" }, ProductService.GetAllProducts().Select(p => p.Name));
            Assert.Equal(-12, Scalar("SELECT QuantityChange FROM StockMovements WHERE MovementType = 'IMPORT_REVERSAL'"));
            Assert.Equal(1, C<DataGridView>(f, "dgvProducts").Rows.Count);
        }

        [Fact]
        public void Excel_TemplateImportUpdateAndExport()
        {
            var admin = TestDb.Fresh();
            using var f = new InventoryForm(admin);
            string template = Tmp("template.xlsx"), update = Tmp("update.xlsx"), export = Tmp("export.xlsx");
            var seen = Modals(() => { f.Show(); Click(f, "btnDownloadTemplate"); }, d => FileDialogs.Choose(d, template));
            seen.AddRange(Modals(() => Click(f, "btnImportCsv"), d => FileDialogs.Choose(d, template)));
            Has(seen, "Template downloaded successfully.", "2 new products imported.");
            Assert.Equal(2, C<DataGridView>(f, "dgvProducts").Rows.Count);

            using (var wb = new XLWorkbook(template))
            {
                var ws = wb.Worksheet("Products");
                ws.Cell(2, 5).Value = 15;
                ws.Cell(2, 4).Value = 160;
                ws.Cell(4, 2).SetValue("CBL1");
                foreach (var (col, v) in new[] { (1, (object)"Cable"), (3, 5), (4, 9), (5, 0), (6, "Piece"), (7, "Electronics") })
                    ws.Cell(4, col).Value = XLCellValue.FromObject(v);
                wb.SaveAs(update);
            }
            seen = Modals(() => Click(f, "btnImportCsv"), d => FileDialogs.Choose(d, update));
            Has(seen, "1 new products imported.\n1 existing products updated.\n1 unchanged products skipped.");
            var p1 = ProductService.GetAllProducts().Single(p => p.Barcode == "SMP001");
            Assert.Equal((15, 160m), (p1.Stock, p1.Price));
            using (var c = Database.GetConnection())
                Assert.Equal(new[] { "IMPORT:10", "IMPORT:20", "IMPORT_ADJUSTMENT:5" },
                    c.Query<string>("SELECT MovementType || ':' || QuantityChange FROM StockMovements ORDER BY Id"));

            seen = Modals(() => Click(f, "btnExportCsv"), d => FileDialogs.Choose(d, export));
            Has(seen, "Products exported successfully.");
            using var back = new XLWorkbook(export);
            Assert.Equal(new[] { "Cable|CBL1|0", "Sample Product 1|SMP001|15", "Sample Product 2|SMP002|20" },
                back.Worksheet("Products").RowsUsed().Skip(1).Select(r => r.Cell(1).GetString() + "|" + r.Cell(2).GetString() + "|" + r.Cell(5).GetString()));

            // The export read back where the decimal separator is a comma keeps its prices.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Modals(() => Click(f, "btnImportCsv"), d => FileDialogs.Choose(d, export)); }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
            Assert.Equal(160m, ProductService.GetAllProducts().Single(p => p.Barcode == "SMP001").Price);
        }

        [Fact]
        public void StockMovementReport_RunningStockFiltersCardsAndReconciliation()
        {
            var admin = TestDb.Fresh();
            int rice = NewProduct(admin, "Rice");
            Buy(admin, Supplier(admin, "Mill", "0711000000"), rice, 10, 50, 80);
            Sell(admin, rice, 3);
            using var f = new StockMovementReportForm();
            var grid = C<DataGridView>(f, "dgvMovements");
            var recon = C<Label>(f, "lblReconciliation");
            string[] cards = { "lblTotalMovementsValue", "lblStockInValue", "lblStockOutValue", "lblAverageMovementValue" };
            Assert.Equal("Stock Reconciliation: ✓ All Stock Reconciled", recon.Text);
            Assert.Equal(new[] { "+10|10", "-3|7" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Quantity"].Value + "|" + r.Cells["StockAfter"].Value).OrderBy(x => x));
            Assert.Equal(new[] { "2", "+10", "3", "6.50" }, cards.Select(n => C<Label>(f, n).Text));

            var seen = Modals(() =>
            {
                f.Show();
                C<ComboBox>(f, "cboMovementType").SelectedIndex = 3;
                Assert.Equal(new[] { "Sale" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Movement"].Value));
                C<ComboBox>(f, "cboMovementType").SelectedIndex = 0;
                Set(f, "txtSearchProduct", "beans");
                Assert.Equal((0, "0"), (grid.Rows.Count, C<Label>(f, cards[0]).Text));
                using (var c = Database.GetConnection()) c.Execute("UPDATE Products SET Stock = 8");
                Click(f, "btnClear");
            });
            Assert.Empty(seen);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Stock Reconciliation: ⚠ 1 Products Have Discrepancies", recon.Text);
        }

        [Fact]
        public void Services_AddUpdateServiceAndServiceCategories()
        {
            var admin = TestDb.Fresh();
            using var f = new ServiceManagementForm(admin);
            var grid = C<DataGridView>(f, "dgvServices");
            var list = C<ListBox>(f, "lstCategories");
            var seen = Modals(() =>
            {
                f.Show();
                Set(f, "txtNewCategory", "Hair");
                Click(f, "btnAddCategory");
                Set(f, "txtServiceName", "Haircut"); Set(f, "numPrice", 300);
                Click(f, "btnAddService");
                grid.Rows[0].Selected = true;
                Set(f, "numPrice", 350);
                Click(f, "btnUpdateService");
                Set(f, "txtNewCategory", "Nails");
                Click(f, "btnAddCategory");
                Click(f, "btnDeleteCategory");
                list.SelectedIndex = list.Items.Cast<ServiceCategory>().ToList().FindIndex(c => c.Name == "Hair");
                Click(f, "btnDeleteCategory");
            });
            var service = ServiceService.GetAllServices().Single();
            Assert.Equal(("Haircut", "Hair", 350m), (service.Name, service.CategoryName, service.Price));
            Assert.Equal("350.00", grid.Rows[0].Cells["Price"].FormattedValue);
            Assert.Equal(new[] { "Hair" }, ServiceCategoryService.GetAllCategories());
            Has(seen, "Service updated successfully.", "Service category deleted successfully.", "still has 1 current service assigned");

            // A search typed while a service is in the editor does not swap in another service.
            Modals(() =>
            {
                Set(f, "txtServiceName", "Shave"); Set(f, "numPrice", 200);
                list.SelectedIndex = 0;
                Click(f, "btnAddService");
                grid.Rows.Cast<DataGridViewRow>().Single(r => ((Service)r.DataBoundItem).Name == "Shave").Selected = true;
                Set(f, "txtSearch", "h");
                Set(f, "numPrice", 250);
                Click(f, "btnUpdateService");
            });
            Assert.Equal(new[] { "Haircut 350", "Shave 250" }, ServiceService.GetAllServices().Select(s => $"{s.Name} {s.Price:0}").OrderBy(s => s));

            using var d = new AddServiceForm();
            Modals(() =>
            {
                d.Show();
                Set(d, "txtNewCategory", "Spa");
                Click(d, "btnAddCategory");
                Set(d, "cmbCategory", "Spa"); Set(d, "txtAmount", "500");
                Click(d, "btnAddService");
            });
            Assert.Equal((DialogResult.OK, "Spa", "Spa", 500m), (d.DialogResult, d.ServiceName, d.Category, d.Amount));
            Assert.Contains("Spa", ServiceCategoryService.GetAllCategories());

            // A rename that changes only the letter case is saved.
            using var r = new AddServiceForm();
            Modals(() =>
            {
                r.Show();
                Set(r, "cmbCategory", "Spa");
                Click(r, "btnRenameCategory");
                Set(r, "txtNewCategory", "SPA");
                Click(r, "btnRenameCategory");
            });
            Assert.Equal(new[] { "Hair", "SPA" }, ServiceCategoryService.GetAllCategories());
        }

        [Fact]
        public void Suppliers_ListSearchDisableEnable()
        {
            var admin = TestDb.Fresh();
            Supplier(admin, "Mill Ltd", "0711000000");
            int agro = Supplier(admin, "Agro Traders", "0722000000");
            using var f = new SuppliersForm(admin);
            var grid = C<DataGridView>(f, "dgvSuppliers");
            int found = 0;
            var seen = Modals(() =>
            {
                f.Show();
                Set(f, "txtSearch", "agro");
                found = grid.Rows.Count;
                grid.CurrentCell = grid.Rows[0].Cells["Name"];
                Click(f, "btnDisable");
            });
            Assert.Equal(1, found);
            Assert.False(SupplierService.GetSupplierById(agro).IsActive);
            Has(seen, "The supplier has been disabled successfully.");
            Assert.Equal(1, grid.Rows.Count);
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "Agro Traders");
            Assert.Equal("Disabled", row.Cells["Status"].Value);

            Modals(() => { grid.CurrentCell = row.Cells["Name"]; Assert.Equal("Enable", C<Button>(f, "btnDisable").Text); Click(f, "btnDisable"); });
            Assert.True(SupplierService.GetSupplierById(agro).IsActive);
        }

        [Fact]
        public void SupplierPurchase_ThroughItemDialog_RaisesStockAndPrices()
        {
            var admin = TestDb.Fresh();
            int rice = NewProduct(admin, "Rice", 2);
            int supplierId = Supplier(admin, "Mill Ltd", "0711000000");
            using var f = new SupplierPurchaseForm(admin);
            var products = C<DataGridView>(f, "dgvProducts");
            DataGridViewRow RiceRow() => products.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["Id"].Value == rice);
            string total = null;
            var seen = Modals(() =>
            {
                f.Show();
                C<ComboBox>(f, "cmbSupplier").SelectedValue = supplierId;
                Set(f, "txtInvoiceNumber", "INV-9");
                Call(f, "dgvProducts_CellDoubleClick", products, new DataGridViewCellEventArgs(1, RiceRow().Index));
                total = C<Label>(f, "lblGrandTotal").Text;
                Click(f, "btnSavePurchase");
            }, d =>
            {
                if (d is not PurchaseItemDialog) return false;
                Set(d, "nudQuantity", 5); Set(d, "nudBuyingPrice", 55); Set(d, "nudSellingPrice", 90);
                d.BeginInvoke((Action)(() => Click(d, "btnOK")));
                return true;
            });
            Assert.Equal("Grand Total: 275.00", total);
            Has(seen, $"Purchase Number: PUR-{DateTime.Today:yyyyMMdd}-000001");
            var p = Prod(rice);
            Assert.Equal((7, 55m, 90m, (int?)supplierId), (p.Stock, p.BuyingPrice, p.Price, p.LastSupplierId));
            Assert.Equal(0, C<DataGridView>(f, "dgvPurchaseItems").Rows.Count);
            Assert.Equal(7, RiceRow().Cells["Stock"].Value);
        }

        [Fact]
        public void PurchaseHistory_FilterOpenDetailsAndDelete()
        {
            var admin = TestDb.Fresh();
            int rice = NewProduct(admin, "Rice", 2), beans = NewProduct(admin, "Beans");
            int mill = Supplier(admin, "Mill Ltd", "0711000000"), agro = Supplier(admin, "Agro", "0722000000");
            string number = Buy(admin, mill, rice, 5, 50, 80).PurchaseNumber;
            Buy(admin, agro, beans, 4, 30, 45);
            using var f = new StockPurchaseHistoryForm(admin);
            var records = C<Label>(f, "lblRecordsFound");
            var grid = C<DataGridView>(f, "dgvPurchaseHistory");
            var product = C<ComboBox>(f, "cmbSearchProduct");
            var counts = new List<string>();
            string detail = null;
            var seen = Modals(() =>
            {
                f.Show();
                counts.Add(records.Text);
                C<ComboBox>(f, "cmbSupplier").SelectedValue = agro;
                counts.Add(records.Text + " " + grid.Rows[0].Cells["colSupplier"].Value);
                C<ComboBox>(f, "cmbSupplier").SelectedIndex = 0;
                product.SelectedItem = ((List<Product>)product.DataSource).Single(p => p.Id == rice);
                counts.Add(records.Text + " " + grid.Rows[0].Cells["colItems"].Value);
                Call(f, "dgvPurchaseHistory_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["colAction"].Index, 0));
            }, d =>
            {
                if (d is not PurchaseDetailsForm) return false;
                detail = C<TextBox>(d, "txtPurchaseNumber").Text + " " + C<TextBox>(d, "txtSupplier").Text + " " + C<DataGridView>(d, "dgvItems").Rows[0].Cells["colQuantity"].Value;
                d.BeginInvoke((Action)(() => Click(d, "btnDelete")));
                return true;
            });
            Assert.Equal(new[] { "Records Found: 2", "Records Found: 1 Agro", "Records Found: 1 • Rice x5" }, counts);
            Assert.Equal(number + " Mill Ltd 5", detail);
            Has(seen, $"Purchase {number} was deleted and its stock was safely reversed.");
            Assert.Equal("Records Found: 0", records.Text);
            Assert.Equal(2, Prod(rice).Stock);
            Assert.Equal(-5, Scalar("SELECT QuantityChange FROM StockMovements WHERE MovementType = 'PURCHASE_REVERSAL'"));
        }

        [Fact]
        public void PurchaseAnalytics_EachReportWithFiltersAndCards()
        {
            var admin = TestDb.Fresh();
            int rice = NewProduct(admin, "Rice"), beans = NewProduct(admin, "Beans");
            int mill = Supplier(admin, "Mill Ltd", "0711000000"), agro = Supplier(admin, "Agro", "0722000000");
            Buy(admin, mill, rice, 10, 50, 80);
            Buy(admin, agro, rice, 4, 55, 85);
            Buy(admin, agro, beans, 2, 30, 45);
            PurchaseAnalyticsForm f = null;
            var report = new List<string>();
            string Card(string n) => C<Label>(f, n).Text;
            var seen = Modals(() =>
            {
                f = new PurchaseAnalyticsForm();
                f.Show();
                foreach (var b in new[] { "btnDashboard", "btnInvestmentSummary", "btnPurchaseTrends", "btnMonthlyComparison", "btnSupplierPriceHistory" })
                {
                    Click(f, b);
                    report.Add(b + ":" + Strip(f, "lblStatus") + ":" + Strip(f, "lblRecords") + ":" + Card("lblInvestmentValue") + ":" + Card("lblPurchasesValue"));
                }
                C<ComboBox>(f, "cboSupplier").SelectedValue = agro;
                Click(f, "btnDashboard");
                report.Add(Strip(f, "lblRecords") + ":" + Card("lblInvestmentValue"));
                var products = C<ComboBox>(f, "cmbSearchProduct");
                products.SelectedItem = ((List<Product>)products.DataSource).Single(p => p.Id == beans);
                report.Add(Strip(f, "lblRecords") + ":" + Card("lblInvestmentValue"));
            });
            using (f)
            {
                Assert.Empty(seen);
                Assert.Equal(new[]
                {
                    "btnDashboard:Ready:Records: 3:KES 780.00:Rice",
                    "btnInvestmentSummary:Ready:Records: 2:Rice:Beans",
                    "btnPurchaseTrends:Ready:Records: 1:KES 780.00:3",
                    $"btnMonthlyComparison:Ready:Records: 1:KES 780.00:{DateTime.Today:MMM yyyy}",
                    "btnSupplierPriceHistory:Ready:Records: 3:Rice:N/A",
                    "Records: 2:KES 280.00", "Records: 1:KES 60.00"
                }, report);
            }
        }

        [Fact]
        public void ManagementCards_ProductsOpens_LockedCardsShowUpgradePrompt()
        {
            var admin = TestDb.Fresh();
            admin.BusinessProfileCompleted = true;
            using var m = new ManagementForm(admin);
            var seen = Modals(() =>
            {
                m.Show();
                foreach (var nav in new[] { "btnNavInventory", "btnNavPurchasing" })
                {
                    Click(m, nav);
                    Dialogs.AllControls(m).OfType<Button>().FirstOrDefault(b => b.Text == "Manage Products")?.PerformClick();
                    foreach (var b in Dialogs.AllControls(m).OfType<Button>().Where(b => b.Text.StartsWith("🔒")).ToList())
                        b.PerformClick();
                }
            });
            Assert.Equal(7, seen.Count);
            Assert.StartsWith("Inventory Management", seen[0]);
            Assert.All(seen.Skip(1), s => Assert.StartsWith("Full Edition Required", s));
        }

        [Fact]
        public void Rule_StockNeverNegative()
        {
            var admin = TestDb.Fresh();
            int rice = NewProduct(admin, "Rice");
            var purchase = Buy(admin, Supplier(admin, "Mill Ltd", "0711000000"), rice, 5, 50, 80);
            Sell(admin, rice, 4);
            using (var c = Database.GetConnection())
            using (var t = c.BeginTransaction())
                Assert.Throws<InvalidOperationException>(() => StockMovementService.ApplyMovement(c, t, rice, -2, StockMovementService.AdjustmentOut, admin.Id));
            var deleted = SupplierPurchaseService.DeletePurchase(purchase.PurchaseId, admin);
            Assert.False(deleted.Success);
            Assert.Contains("negative stock", deleted.Message);
            Assert.Equal(1, Prod(rice).Stock);
            Assert.Single(SupplierPurchaseService.GetPurchaseHistory(null, null, null, null));
        }

        [Fact]
        public void Rule_DeletionRefusedWhileHistoryExists()
        {
            var admin = TestDb.Fresh();
            CategoryService.AddCategory("Food");
            int cat = CategoryService.GetAllCategories().Single().Id;
            int rice = NewProduct(admin, "Rice", 0, cat);
            Buy(admin, Supplier(admin, "Mill Ltd", "0711000000"), rice, 5, 50, 80);
            var ex = Assert.Throws<InvalidOperationException>(() => ProductService.DeleteProduct(rice, admin.Id));
            Assert.Contains("stock movement history other than Import", ex.Message);
            Assert.False(CategoryService.DeleteCategory(cat));
            Assert.Equal(5, Prod(rice).Stock);
        }

        [Fact]
        public void Rule_ImportIsAllOrNothing()
        {
            var admin = TestDb.Fresh();
            string first = Tmp("first.xlsx"), bad = Tmp("bad.xlsx");
            WriteSheet(first, new object[] { "Soap", "S1", 10, 20, 5, "Piece", "Home" });
            ProductImportService.ImportFromXlsx(first, admin.Id);
            WriteSheet(bad,
                new object[] { "Soap", "S1", 10, 25, 9, "Piece", "Home" },
                new object[] { "Brush", "BR1", 3, 6, 4, "Piece", "Tools" },
                new object[] { "Comb", "CB1", 2, "abc", 1, "Piece", "Tools" });
            using var f = new InventoryForm(admin);
            var seen = Modals(() => { f.Show(); Click(f, "btnImportCsv"); }, d => FileDialogs.Choose(d, bad));
            Assert.Contains(seen, s => s.StartsWith("Import Error") && s.Contains("Row 4: Invalid Price."));
            var soap = ProductService.GetAllProducts().Single();
            Assert.Equal((5, 20m), (soap.Stock, soap.Price));
            Assert.Equal(new[] { "Home" }, CategoryService.GetAllCategories().Select(c => c.Name));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM StockMovements"));
        }

        private static void WriteSheet(string path, params object[][] rows)
        {
            using var wb = new XLWorkbook();
            var ws = wb.Worksheets.Add("Products");
            var head = new object[] { "Name", "Barcode", "BuyingPrice", "Price", "Stock", "UnitOfMeasure", "Category" };
            foreach (var (row, r) in new[] { head }.Concat(rows).Select((x, i) => (x, i + 1)))
                for (int i = 0; i < row.Length; i++) ws.Cell(r, i + 1).Value = XLCellValue.FromObject(row[i]);
            wb.SaveAs(path);
        }
    }

    // Drives forms as a user would: named controls, clicks, private handlers, and modal windows.
    internal static class Ui7
    {
        public static T C<T>(Control root, string name) where T : Control =>
            Dialogs.AllControls(root).OfType<T>().First(c => c.Name == name);

        public static string Strip(Control root, string name) =>
            Dialogs.AllControls(root).OfType<StatusStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == name).Text;

        // Types into a text box, sets a number, picks a combo item or a list index.
        public static void Set(Control root, string name, object v)
        {
            var c = C<Control>(root, name);
            if (c is NumericUpDown n) n.Value = Convert.ToDecimal(v);
            else if (c is ComboBox b) b.SelectedItem = v;
            else if (c is ListBox l) l.SelectedIndex = (int)v;
            else c.Text = (string)v;
        }

        public static void Has(List<string> seen, params string[] texts) { foreach (var t in texts) Assert.Contains(seen, s => s.Contains(t)); }

        public static void Click(Control root, string name) => C<Button>(root, name).PerformClick();

        public static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        // Like Dialogs.Run, but each modal window goes once to `act` (its clicks that open windows go through
        // BeginInvoke, so the tick returns first); the rest are recorded and closed with `answer`.
        public static List<string> Modals(Action action, Func<Form, bool> act = null, DialogResult answer = DialogResult.Yes)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && done.Add(f))
                    {
                        if (act != null && act(f)) continue;
                        seen.Add(f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text)));
                        f.DialogResult = answer;
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
