// Forms/InventoryForm.cs
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    /// <summary>
    /// Lets staff maintain the product catalogue from one window: a product grid on the left, an
    /// editor with a category list on the right, and search, filter, refresh and spreadsheet
    /// buttons on top. On load it fills the categories and then the products. LoadProducts fetches
    /// rows into _products and maps them to ProductGridItem for BindProductsToGrid, while search
    /// and category filtering rebuild the grid from that cached list without fetching again.
    /// Selecting a grid row copies its values into the editor and sets _editMode and
    /// _editingProductId, which Add, Update, Delete and Clear read and reset. Every change goes
    /// through a service call and ends with a reload, and usually with the affected product
    /// selected again.
    /// </summary>
    public class InventoryForm : Form
    {
        /// <summary>
        /// The signed-in user. The whole object goes to AddProductAndGetId, and only its Id goes to
        /// DeleteProduct and ImportFromXlsx.
        /// </summary>
        private readonly User _currentUser;

        // Your exact Designer Controls defined here:
        private TableLayoutPanel tblMain;
        private Panel pnlTop;
        private TableLayoutPanel tblTop;
        private ComboBox cboCategoryFilter;
        private TextBox txtSearch;
        private Button btnRefresh;
        private Panel pnlProducts;
        private DataGridView dgvProducts;
        private Panel pnlEditor;
        private Label label1;
        private TextBox txtBarcode;
        private Label label2;
        private TextBox txtName;
        private NumericUpDown numPrice;
        private Label label3;
        private ComboBox cboUnitOfMeasure;
        private Label label4;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnUpdate;
        private ListBox lstCategories;
        private Label lblCategoriesTitle;
        private TextBox txtCategoryName;
        private Button btnDeleteCategory;
        private Button btnAddCategory;
        private Button btnClearEditor;
        private Label label5;
        private Button btnImportCsv;
        private Button btnExportCsv;
        private Button btnDownloadTemplate;
        private FlowLayoutPanel pnlStockLegend;
        private Label lblOutOfStockDot;
        private Label lblOutOfStock;
        private Label lblLowStockDot;
        private Label lblLowStock;
        private Button bntBarcode;

        /// <summary>
        /// Raw product rows as last fetched, read through dynamic so that members such as Id, Stock
        /// and UnitOfMeasure are resolved at runtime. Only LoadProducts replaces this list.
        /// ApplySearchAndFilter and btnUpdate_Click both read from it, so they see data as of the
        /// last reload.
        /// </summary>
        private List<object> _products = new List<object>();
        /// <summary>
        /// True while the editor holds an existing product. Grid selection, Add and Update set it,
        /// and Clear, Delete and Add Category reset it. Add refuses to run while it is true, and
        /// Update and Delete refuse to run while it is false.
        /// </summary>
        private bool _editMode = false;
        /// <summary>
        /// Id of the product shown in the editor. Update and Delete use it only when _editMode is
        /// also true.
        /// </summary>
        private int? _editingProductId = null;

        /// <summary>
        /// When true, dgvProducts_SelectionChanged returns at once. This keeps a grid rebind during
        /// a category reload or a search from pushing a row into the editor.
        /// </summary>
        private bool _suppressSelectionChanged = false;
        private NumericUpDown numBuyingPrice;
        private Label lblBuyingPrice;
        private Button BtnDisableEnable;

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates dgvProducts before the theme is
        /// applied to it. Data loading is deferred to the Load event.
        /// </summary>
        public InventoryForm(User currentUser)
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvProducts);
            _currentUser = currentUser;

            Load += InventoryForm_Load;
        }

        /// <summary>
        /// Categories load before products. Setting the filter combo's index inside LoadCategories
        /// runs ApplySearchAndFilter while _products is still empty, which briefly binds an empty
        /// grid. LoadProducts then binds the real list, and the editor starts blank.
        /// </summary>
        private void InventoryForm_Load(object? sender, EventArgs e)
        {
            LoadCategories();
            // The unit list is filled in InitializeComponent, so this check only fails if that
            // list is emptied.
            if (cboUnitOfMeasure.Items.Count > 0)
                cboUnitOfMeasure.SelectedItem = "Piece";
            LoadProducts();
            ClearProductEditor();
        }

        /// <summary>
        /// Feeds both category controls from a single fetch.
        /// </summary>
        private void LoadCategories()
        {
            var categories = CategoryService.GetAllCategories();

            cboCategoryFilter.Items.Clear();
            // "All Categories" is a fixed first entry at index 0. ApplySearchAndFilter compares
            // against this exact text to let every product through.
            cboCategoryFilter.Items.Add("All Categories");

            foreach (var category in categories)
                cboCategoryFilter.Items.Add(category.Name);

            // Changing the index raises SelectedIndexChanged and re-runs the filter. Items.Clear
            // above has already dropped the selection to none.
            cboCategoryFilter.SelectedIndex = 0;

            // The data source is reset to null so the new list is rebound even if it is the same
            // object.
            lstCategories.DataSource = null;
            // The list holds Category objects and shows their Name. The add, update and
            // delete-category handlers cast SelectedItem back to Category.
            lstCategories.DataSource = categories;
            lstCategories.DisplayMember = "Name";
            lstCategories.ValueMember = "Id";
        }

        /// <summary>
        /// Refetches all products and binds them in full, without reapplying the current search
        /// text or category filter. The grid stays that way until the next search or filter change.
        /// </summary>
        private void LoadProducts()
        {
            // 1. Load the raw database products
            _products = DalriZo.Services.ProductService.GetAllProductsWithCategory();

            // 2. Map your database models into the clean ProductGridItem class
            var gridData = new List<DalriZo.Models.ProductGridItem>();
            // Missing values fall back on the way in: a null Name becomes an empty string and a
            // null UnitOfMeasure becomes "Piece". Numbers and the active flag go through Convert.
            foreach (dynamic p in _products)
            {
                gridData.Add(new DalriZo.Models.ProductGridItem
                {
                    Id = Convert.ToInt32(p.Id),
                    Name = p.Name?.ToString() ?? "",
                    Barcode = p.Barcode?.ToString(),
                    BuyingPrice = Convert.ToDecimal(p.BuyingPrice),
                    Price = Convert.ToDecimal(p.Price),
                    Stock = Convert.ToInt32(p.Stock),
                    Category = p.Category?.ToString(),
                    UnitOfMeasure = p.UnitOfMeasure?.ToString() ?? "Piece",
                    IsActive = Convert.ToBoolean(p.IsActive)
                });
            }

            // 3. Bind the clean list to the grid
            BindProductsToGrid(gridData);
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the given list. Both LoadProducts and
        /// ApplySearchAndFilter call it, so stock colouring is reapplied after every refresh and
        /// every filter change.
        /// </summary>
        private void BindProductsToGrid(List<DalriZo.Models.ProductGridItem> list)
        {
            // Clearing the source and the columns makes the columns regenerate from
            // ProductGridItem's properties on each bind.
            dgvProducts.DataSource = null;
            dgvProducts.Columns.Clear();
            dgvProducts.DataSource = list;

            // Binding can select the first row; clearing the selection stops the editor from
            // filling by itself.
            dgvProducts.ClearSelection();

            // Id is hidden but still present; the selection, reselect and enable/disable code read
            // it from the cells.
            if (dgvProducts.Columns["Id"] != null)
                dgvProducts.Columns["Id"].Visible = false;

            // These name lookups return null if a column is missing, so the following assignments
            // depend on ProductGridItem keeping these property names.
            dgvProducts.Columns["Name"].DisplayIndex = 0;
            dgvProducts.Columns["Barcode"].DisplayIndex = 1;
            dgvProducts.Columns["BuyingPrice"].DisplayIndex = 2;
            dgvProducts.Columns["Price"].DisplayIndex = 3;
            dgvProducts.Columns["Stock"].DisplayIndex = 4;
            dgvProducts.Columns["Category"].DisplayIndex = 5;
            dgvProducts.Columns["BuyingPrice"].HeaderText = "Buying Price";
            dgvProducts.Columns["Price"].HeaderText = "Selling Price";
            // Low stock or out of stock logic (KEEP AS IS)
            foreach (DataGridViewRow row in dgvProducts.Rows)
            {
                // A row with no stock value is left uncoloured.
                if (row.Cells["Stock"].Value == null) continue;

                int stock = Convert.ToInt32(row.Cells["Stock"].Value);

                // Stock of exactly 0 is painted LightCoral, matching the "Out of Stock" legend
                // dot.
                if (stock == 0)
                {
                    row.DefaultCellStyle.BackColor = Color.LightCoral;
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (stock <= 5)
                {
                    // Any stock of 5 or less that is not 0 is painted Khaki, matching the "Low
                    // Stock" legend dot. Negative stock lands here too. For example, 3 gives Khaki
                    // and 6 gives the default colour.
                    row.DefaultCellStyle.BackColor = Color.Khaki;
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        // ----------------------------
        // Product Selection: Load into editor
        // ----------------------------
        private void dgvProducts_SelectionChanged(object? sender, EventArgs e)
        {
            // Set while a category change or a search rebinds the grid.
            if (_suppressSelectionChanged) return;
            // Clearing the selection also raises this event; with no row selected nothing changes.
            if (dgvProducts.SelectedRows.Count == 0) return;

            var row = dgvProducts.SelectedRows[0];

            // Entering edit mode here is what makes Add refuse, and Update, Delete and
            // Disable/Enable accept.
            _editMode = true;
            _editingProductId = Convert.ToInt32(row.Cells["Id"].Value);
            txtName.Text = row.Cells["Name"].Value?.ToString() ?? "";
            txtBarcode.Text = row.Cells["Barcode"].Value?.ToString() ?? "";
            // NumericUpDown throws if the value falls outside its 0 to 1,000,000 range. A null
            // cell is treated as 0.
            numBuyingPrice.Value = Convert.ToDecimal(row.Cells["BuyingPrice"].Value ?? 0);
            numPrice.Value = Convert.ToDecimal(row.Cells["Price"].Value ?? 0);
            string uom = row.Cells["UnitOfMeasure"].Value?.ToString() ?? "Piece";

            // A stored unit that is not in the fixed dropdown list is shown as "Piece".
            if (cboUnitOfMeasure.Items.Contains(uom))
                cboUnitOfMeasure.SelectedItem = uom;
            else
                cboUnitOfMeasure.SelectedItem = "Piece";
            string? categoryName = row.Cells["Category"].Value?.ToString();

            if (!string.IsNullOrEmpty(categoryName))
            {
                // The category is matched by exact name against the Category objects in the list
                // box, and the first match is selected.
                for (int i = 0; i < lstCategories.Items.Count; i++)
                {
                    if (lstCategories.Items[i] is Category category &&
                        category.Name == categoryName)
                    {
                        lstCategories.SelectedIndex = i;
                        break;
                    }
                }
            }

            // A null flag counts as active. The button offers the opposite action: an active
            // product shows a crimson "Disable", and an inactive one shows a green "Enable".
            bool isActive = Convert.ToBoolean(row.Cells["IsActive"].Value ?? true);
            BtnDisableEnable.Text = isActive ? "Disable" : "Enable";
            BtnDisableEnable.BackColor = isActive ? Color.Crimson : Color.MediumSeaGreen;
            BtnDisableEnable.ForeColor = Color.White;

        }

        /// <summary>
        /// Finds the row whose hidden Id equals productId, selects it and scrolls to it. If no row
        /// matches, nothing changes.
        /// </summary>
        private void SelectProductInGrid(int productId)
        {
            foreach (DataGridViewRow row in dgvProducts.Rows)
            {
                if (row.Cells["Id"].Value == null) continue;
                if (Convert.ToInt32(row.Cells["Id"].Value) == productId)
                {
                    row.Selected = true;
                    // The current cell is set on the visible Name cell, because the hidden Id cell
                    // cannot become current. Setting it raises SelectionChanged, which reloads the
                    // editor from this row.
                    dgvProducts.CurrentCell = row.Cells["Name"];
                    dgvProducts.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
            }
        }

        // ----------------------------
        // Add Product
        // ----------------------------
        private void btnAdd_Click(object? sender, EventArgs e)
        {
            // Add is only for new products. Once a row has been selected, the user must clear the
            // editor first.
            if (_editMode)
            {
                CustomMessageBox.ShowBox(
                    "Add Product",
                    "You are currently editing a product.\nClear the selection before adding a new one.",
                    CustomMessageType.Information);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                CustomMessageBox.ShowBox(
                    "Product Name Required",
                    "Please Enter a valid product name.",
                    CustomMessageType.Warning);
                return;
            }

            if (lstCategories.SelectedItem == null)
            {
                CustomMessageBox.ShowBox(
                    "Category Required",
                    "Please select a category.",
                    CustomMessageType.Warning);
                return;
            }

            // The list box is bound to Category objects, so the cast matches its items.
            var category = (Category)lstCategories.SelectedItem;

            // New products always start with zero stock. A blank barcode is stored as null rather
            // than as an empty string.
            var product = new Product
            {
                Name = txtName.Text.Trim(),
                Barcode = string.IsNullOrWhiteSpace(txtBarcode.Text)
                    ? null
                    : txtBarcode.Text.Trim(),
                BuyingPrice = numBuyingPrice.Value,
                Price = numPrice.Value,
                Stock = 0,
                CategoryId = category.Id,
                UnitOfMeasure = cboUnitOfMeasure.SelectedItem?.ToString() ?? "Piece"
            };

            int addedProductId = ProductService.AddProductAndGetId(_currentUser, product);

            // The service's return value of 0 is read as a barcode clash, and nothing is reloaded.
            if (addedProductId == 0)
            {
                CustomMessageBox.ShowBox(
                    "Duplicate Barcode",
                    "A product with the same barcode already exists.",
                    CustomMessageType.Warning);
                return;
            }
            LoadProducts();

            // The new product is put straight into edit mode and selected, so a second click on
            // Add is refused until the editor is cleared.
            _editMode = true;
            _editingProductId = addedProductId;
            SelectProductInGrid(addedProductId);

            CustomMessageBox.ShowBox(
                "Product Added Successfully",
                "The product has successfully been added to the catalogue.\n\nTo add quantity or adjust stock levels, please use Supplier Purchase or Product Import feature.",
                CustomMessageType.Success);
        }

        /// <summary>
        /// Resets only the input controls. Callers reset _editMode and the grid selection
        /// themselves.
        /// </summary>
        private void ClearProductEditor()
        {
            txtName.Clear();
            txtBarcode.Clear();
            numBuyingPrice.Value = 0;
            numPrice.Value = 0;
            cboUnitOfMeasure.SelectedItem = "Piece";
            lstCategories.ClearSelected();
        }

        private void btnClearEditor_Click(object? sender, EventArgs e)
        {
            // The selection is cleared before the fields, so the selection handler cannot refill
            // them afterwards.
            dgvProducts.ClearSelection();
            ClearProductEditor();
            _editMode = false;
        }

        private void btnUpdate_Click(object? sender, EventArgs e)
        {
            // Both the flag and the id are required, so a stale id left after Clear is never used.
            if (!_editMode || _editingProductId == null)
            {
                CustomMessageBox.ShowBox(
                    "Product Required",
                    "Please select a product to update.",
                    CustomMessageType.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                CustomMessageBox.ShowBox(
                    "Product Required",
                    "Please select a product to update.",
                    CustomMessageType.Warning);
                return;
            }

            if (lstCategories.SelectedItem == null)
            {
                MessageBox.Show("Please select a category.");
                return;
            }

            var category = (Category)lstCategories.SelectedItem;

            string newUnit = cboUnitOfMeasure.SelectedItem?.ToString() ?? "Piece";
            // Old unit and stock come from the cached raw rows rather than the grid cells. The
            // cached row is as fresh as the last LoadProducts call.
            dynamic productRow = _products.FirstOrDefault(p =>
                Convert.ToInt32(((dynamic)p).Id) == _editingProductId.Value);

            if (productRow == null)
            {
                CustomMessageBox.ShowBox(
                    "Product Not Found",
                    "The selected product could not be found.",
                    CustomMessageType.Warning);
                return;
            }

            string oldUnit =
                productRow.UnitOfMeasure?.ToString()
                ?? "Piece";

            int oldStock = Convert.ToInt32(
                productRow.Stock);

            // Only a real change of unit with stock on hand asks for confirmation, and the
            // comparison ignores case. For example, 12 in stock going from Piece to Dozen prompts
            // that the 12 will now read as 12 Dozen. Going from "piece" to "Piece" does not
            // prompt.
            if (!oldUnit.Equals(newUnit, StringComparison.OrdinalIgnoreCase) &&
                oldStock > 0)
            {
                var confirmResult = CustomQuestionBox.ShowBox(
                    "Change Unit of Measure",
                    $"This product currently has {oldStock} {oldUnit} in stock.\n\n" +
                    $"Changing the unit to {newUnit} " +
                    $"will cause the existing stock quantity to be interpreted as {oldStock} {newUnit}.\n\n" +
                    $"The stock quantity itself will not be changed.\n\n" +
                    $"Do you want to continue?");

                if (confirmResult != DialogResult.Yes)
                    return;
            }

            // Stock is not set on this object; the edit covers only the catalogue fields.
            var product = new Product
            {
                Id = _editingProductId.Value,
                Name = txtName.Text.Trim(),
                Barcode = string.IsNullOrWhiteSpace(txtBarcode.Text)
                    ? null
                    : txtBarcode.Text.Trim(),
                BuyingPrice = numBuyingPrice.Value,
                Price = numPrice.Value,
                CategoryId = category.Id,
                UnitOfMeasure = newUnit
            };

            ProductService.UpdateProduct(product);
            // After the reload the same product is selected again, which also refreshes the editor
            // and the Disable/Enable button from the new row.
            LoadProducts();
            _editMode = true;
            _editingProductId = product.Id;
            SelectProductInGrid(product.Id);
        }

        private void btnDelete_Click(object? sender, EventArgs e)
        {
            if (!_editMode || _editingProductId == null)
            {
                CustomMessageBox.ShowBox(
                    "Product Required",
                    "Please select a product to delete.",
                    CustomMessageType.Warning);
                return;
            }

            // Confirmation comes before any service call. Declining leaves the state as it was.
            var confirm = CustomQuestionBox.ShowBox(
                "Delete Product",
                "Are you sure you want to delete this product?\n\nThis action cannot be undone.");

            if (confirm != DialogResult.Yes)
                return;

            try
            {
                // A refusal from the service arrives as an exception, and its message is shown as
                // "Delete Blocked".
                ProductService.DeleteProduct(_editingProductId.Value, _currentUser.Id);
                LoadProducts();

                // Once the product is gone, the editor and the edit state are reset so the removed
                // id cannot be reused.
                dgvProducts.ClearSelection();
                ClearProductEditor();
                _editMode = false;
                _editingProductId = null;
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Delete Blocked",
                    ex.Message,
                    CustomMessageType.Warning);
            }
        }


        private void btnAddCategory_Click(object? sender, EventArgs e)
        {
            string name = txtCategoryName.Text.Trim();

            if (string.IsNullOrWhiteSpace(name))
            {
                CustomMessageBox.ShowBox(
                    "Category Required",
                    "Category name cannot be empty.",
                    CustomMessageType.Warning);
                return;
            }

            // The duplicate check runs against the loaded list and ignores case, so "drinks" is
            // refused when "Drinks" exists.
            foreach (Category category in lstCategories.Items)
            {
                if (string.Equals(category.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    CustomMessageBox.ShowBox(
                        "Duplicate Category",
                        "This category already exists.",
                        CustomMessageType.Warning);
                    return;
                }
            }
            CategoryService.AddCategory(name);
            ReloadCategoriesAndResetEditor();
            txtCategoryName.Clear();
            txtCategoryName.Clear();

        }

        /// <summary>
        /// Removes the selected category after confirmation. A false result from the service is
        /// shown as the category still being in use.
        /// </summary>
        private void btnDeleteCategory_Click(object? sender, EventArgs e)
        {
            if (lstCategories.SelectedItem == null)
            {
                CustomMessageBox.ShowBox(
                    "Category Required",
                    "Please select a category to delete.",
                    CustomMessageType.Warning);
                return;
            }

            var category = (Category)lstCategories.SelectedItem;

            var result = CustomQuestionBox.ShowBox(
                "Delete Category",
                $"Are you sure you want to delete the category '{category.Name}'?");

            if (result != DialogResult.Yes)
                return;

            if (!CategoryService.DeleteCategory(category.Id))
            {
                CustomMessageBox.ShowBox(
                    "Delete Blocked",
                    "This category is used by existing products.",
                    CustomMessageType.Warning);
                return;
            }

            ReloadCategoriesAndResetEditor();
        }

        /// <summary>
        /// Reloading categories also resets the product filter to "All Categories". The flag is
        /// raised before LoadCategories, whose filter reset rebinds the grid, and lowered only after
        /// the editor and the edit state have been reset.
        /// </summary>
        private void ReloadCategoriesAndResetEditor()
        {
            _suppressSelectionChanged = true;
            LoadCategories();
            dgvProducts.ClearSelection();
            ClearProductEditor();
            _editMode = false;
            _editingProductId = null;
            _suppressSelectionChanged = false;
        }

        /// <summary>
        /// Rebuilds the grid from the cached _products without touching the database.
        /// </summary>
        private void ApplySearchAndFilter()
        {
            // The search is a lowercase substring match against name or barcode. For example,
            // "abc" matches barcode "XABC1".
            string search = txtSearch.Text.Trim().ToLower();
            string? selectedCategory = cboCategoryFilter.SelectedItem?.ToString();

            var filteredList = new List<DalriZo.Models.ProductGridItem>();

            foreach (dynamic p in _products)
            {
                string name = p.Name?.ToString()?.ToLower() ?? "";
                string barcode = p.Barcode?.ToString()?.ToLower() ?? "";
                string category = p.Category?.ToString() ?? "";

                bool matchesSearch =
                    string.IsNullOrEmpty(search) ||
                    name.Contains(search) ||
                    barcode.Contains(search);

                // The category must equal the filter text exactly, including case. With no filter
                // item selected, as happens briefly while LoadCategories clears the combo, no
                // product matches and the grid is empty.
                bool matchesCategory =
                    selectedCategory == "All Categories" ||
                    category == selectedCategory;

                if (matchesSearch && matchesCategory)
                {
                    filteredList.Add(new DalriZo.Models.ProductGridItem
                    {
                        Id = Convert.ToInt32(p.Id),
                        Name = p.Name?.ToString() ?? "",
                        Barcode = p.Barcode?.ToString(),
                        BuyingPrice = Convert.ToDecimal(p.BuyingPrice),
                        Price = Convert.ToDecimal(p.Price),
                        Stock = Convert.ToInt32(p.Stock),
                        Category = p.Category?.ToString(),
                        UnitOfMeasure = p.UnitOfMeasure?.ToString() ?? "Piece",
                        IsActive = Convert.ToBoolean(p.IsActive)
                    });
                }
            }

            BindProductsToGrid(filteredList);
        }

        /// <summary>
        /// Runs on every keystroke, against the cached list only.
        /// </summary>
        private void txtSearch_TextChanged(object? sender, EventArgs e)
        {
            _suppressSelectionChanged = true;
            try
            {
                ApplySearchAndFilter();
            }
            finally
            {
                _suppressSelectionChanged = false;
            }
        }

        private void cboCategoryFilter_SelectedIndexChanged(object? sender, EventArgs e)
        {
            ApplySearchAndFilter();
        }

        /// <summary>
        /// Clearing the search and resetting the filter each trigger a filter pass on the old
        /// cache. LoadProducts then fetches fresh data and binds it in full.
        /// </summary>
        private void btnRefresh_Click(object? sender, EventArgs e)
        {
            txtSearch.Clear();
            cboCategoryFilter.SelectedIndex = 0;
            LoadProducts();
        }

        /// <summary>
        /// Writes a seven-column workbook with a bold header row and two sample rows to the chosen
        /// path.
        /// </summary>
        private void btnDownloadTemplate_Click(object? sender, EventArgs e)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Title = "Save Product Import Template";
                sfd.Filter = "Excel Files (*.xlsx)|*.xlsx";
                sfd.FileName = "DalriZo_Product_Template.xlsx";

                if (sfd.ShowDialog() != DialogResult.OK) return;

                try
                {
                    using (var wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Products");
                        ws.Cell(1, 1).Value = "Name";
                        ws.Cell(1, 2).Value = "Barcode";
                        ws.Cell(1, 3).Value = "BuyingPrice";
                        ws.Cell(1, 4).Value = "Price";
                        ws.Cell(1, 5).Value = "Stock";
                        ws.Cell(1, 6).Value = "UnitOfMeasure";
                        ws.Cell(1, 7).Value = "Category";
                        ws.Range(1, 1, 1, 7).Style.Font.Bold = true;

                        ws.Cell(2, 1).Value = "Sample Product 1";
                        // SetValue with a string keeps sample codes as text rather than numbers.
                        ws.Cell(2, 2).SetValue("SMP001");
                        ws.Cell(2, 3).Value = 100;
                        ws.Cell(2, 4).Value = 150;
                        ws.Cell(2, 5).Value = 10;
                        ws.Cell(2, 6).Value = "Piece";
                        ws.Cell(2, 7).Value = "Electronics";

                        ws.Cell(3, 1).Value = "Sample Product 2";
                        ws.Cell(3, 2).SetValue("SMP002");
                        ws.Cell(3, 3).Value = 50;
                        ws.Cell(3, 4).Value = 75;
                        ws.Cell(3, 5).Value = 20;
                        ws.Cell(3, 6).Value = "Pair";
                        ws.Cell(3, 7).Value = "Accessories";

                        // Text format on the barcode column keeps typed codes such as ones with
                        // leading zeros from turning into numbers. Prices show two decimals, and
                        // stock shows as a whole number.
                        ws.Column(2).Style.NumberFormat.Format = "@";
                        ws.Column(3).Style.NumberFormat.Format = "0.00";
                        ws.Column(4).Style.NumberFormat.Format = "0.00";
                        ws.Column(5).Style.NumberFormat.Format = "0";
                        // The header row is frozen and an auto filter is put over the used range.
                        ws.SheetView.FreezeRows(1);
                        ws.RangeUsed().SetAutoFilter();
                        ws.Columns().AdjustToContents();
                        // Barcode is kept at least 18 wide after auto-sizing.
                        if (ws.Column(2).Width < 18) ws.Column(2).Width = 18;

                        wb.SaveAs(sfd.FileName);
                        CustomMessageBox.ShowBox("Download Successful",
                            "Template downloaded successfully.", CustomMessageType.Success);
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox("Error", ex.Message, CustomMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Reads a single xlsx file through ProductImportService and reports the imported, updated
        /// and skipped counts it returns.
        /// </summary>
        private void btnImportCsv_Click(object? sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select Products Excel File";
                ofd.Filter = "Excel Files (*.xlsx)|*.xlsx";
                ofd.Multiselect = false;

                if (ofd.ShowDialog() != DialogResult.OK) return;

                try
                {
                    // Services now handle the actual core math and insertions!
                    var result = ProductImportService.ImportFromXlsx(ofd.FileName, _currentUser.Id);
                    CustomMessageBox.ShowBox("Import Summary",
                        $"Import Complete.\n\n" +
                        $"{result.ImportedCount} new products imported.\n" +
                        $"{result.UpdatedCount} existing products updated.\n" +
                        $"{result.SkippedDuplicates} unchanged products skipped.",
                        CustomMessageType.Success);

                    // The grid reloads only after a successful import; a failure shows its message
                    // and leaves the grid as it was.
                    LoadProducts();
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox("Import Error", ex.Message, CustomMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Asks for a target path and hands it to ProductImportService.ExportToXlsx. Any failure is
        /// shown as a message.
        /// </summary>
        private void btnExportCsv_Click(object? sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Save Products Excel File";
                sfd.Filter = "Excel Files (*.xlsx)|*.xlsx";
                sfd.FileName = "DalriZo_Products.xlsx";

                if (sfd.ShowDialog() != DialogResult.OK) return;

                try
                {
                    ProductImportService.ExportToXlsx(sfd.FileName);
                    CustomMessageBox.ShowBox("Export Complete",
                        "Products exported successfully.",
                        CustomMessageType.Success);
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox("Export Error", ex.Message, CustomMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Only fills the barcode box. Nothing is saved until Add or Update runs.
        /// </summary>
        private void bntBarcode_Click(object? sender, EventArgs e)
        {
            try
            {
                string barcode = ProductService.GenerateUniqueBarcode();

                txtBarcode.Text = barcode;
                txtBarcode.Focus();
                // The caret is placed at the end of the generated code.
                txtBarcode.SelectionStart = txtBarcode.Text.Length;
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Barcode Generation Error",
                    ex.Message,
                    CustomMessageType.Error);
            }
        }

        /// <summary>
        /// Flips the active flag of the selected product after confirmation.
        /// </summary>
        private void BtnDisableEnable_Click(object? sender, EventArgs e)
        {
            if (dgvProducts.SelectedRows.Count == 0)
            {
                CustomMessageBox.ShowBox(
                    "No Product Selected",
                    "Please select a product before changing its status.",
                    CustomMessageType.Warning);
                return;
            }

            var row = dgvProducts.SelectedRows[0];
            if (row.Cells["Id"].Value == null) return;

            int productId = Convert.ToInt32(row.Cells["Id"].Value);
            string productName = row.Cells["Name"].Value?.ToString() ?? "this product";
            // The current state is read from the grid cell, and a null value counts as active.
            bool currentlyActive = Convert.ToBoolean(row.Cells["IsActive"].Value ?? true);
            bool newActiveState = !currentlyActive;

            var confirm = CustomQuestionBox.ShowBox(
                newActiveState ? "Enable Product" : "Disable Product",
                newActiveState
                    ? $"Are you sure you want to enable '{productName}'?"
                    : $"Are you sure you want to disable '{productName}'?");

            if (confirm != DialogResult.Yes)
                return;

            try
            {
                DalriZo.Services.ProductService.SetProductActiveState(productId, newActiveState);
                LoadProducts();
                // Selecting the product again raises SelectionChanged, which updates the button's
                // text and colour to the new state.
                SelectProductInGrid(productId);

                CustomMessageBox.ShowBox(
                    newActiveState ? "Product Enabled" : "Product Disabled",
                    newActiveState
                        ? "The product has been enabled and is now available for sale."
                        : "The product has been disabled and will no longer appear in sales cart searches.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Status Update Failed",
                    $"The product status could not be changed.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. tblMain splits 70/30 between the grid and the editor, under a
        /// 60-pixel top row. The grid is read-only with single full-row selection. Both price boxes
        /// allow two decimals up to 1,000,000. The fixed unit list here is the set the selection
        /// handler checks against. Click, TextChanged and SelectionChanged handlers are attached
        /// here, and Load is attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InventoryForm));
            tblMain = new TableLayoutPanel();
            pnlTop = new Panel();
            tblTop = new TableLayoutPanel();
            btnDownloadTemplate = new Button();
            btnImportCsv = new Button();
            btnExportCsv = new Button();
            btnRefresh = new Button();
            cboCategoryFilter = new ComboBox();
            txtSearch = new TextBox();
            pnlStockLegend = new FlowLayoutPanel();
            lblOutOfStockDot = new Label();
            lblOutOfStock = new Label();
            lblLowStockDot = new Label();
            lblLowStock = new Label();
            pnlProducts = new Panel();
            dgvProducts = new DataGridView();
            pnlEditor = new Panel();
            BtnDisableEnable = new Button();
            numBuyingPrice = new NumericUpDown();
            lblBuyingPrice = new Label();
            bntBarcode = new Button();
            btnDelete = new Button();
            btnUpdate = new Button();
            label5 = new Label();
            lblCategoriesTitle = new Label();
            btnClearEditor = new Button();
            btnDeleteCategory = new Button();
            btnAddCategory = new Button();
            txtCategoryName = new TextBox();
            lstCategories = new ListBox();
            btnAdd = new Button();
            numPrice = new NumericUpDown();
            label3 = new Label();
            cboUnitOfMeasure = new ComboBox();
            label4 = new Label();
            txtBarcode = new TextBox();
            label2 = new Label();
            txtName = new TextBox();
            label1 = new Label();
            tblMain.SuspendLayout();
            pnlTop.SuspendLayout();
            tblTop.SuspendLayout();
            pnlStockLegend.SuspendLayout();
            pnlProducts.SuspendLayout();
            ((ISupportInitialize)dgvProducts).BeginInit();
            pnlEditor.SuspendLayout();
            ((ISupportInitialize)numBuyingPrice).BeginInit();
            ((ISupportInitialize)numPrice).BeginInit();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.BackColor = Color.Plum;
            tblMain.ColumnCount = 2;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tblMain.Controls.Add(pnlTop, 0, 0);
            tblMain.Controls.Add(pnlStockLegend, 1, 0);
            tblMain.Controls.Add(pnlProducts, 0, 1);
            tblMain.Controls.Add(pnlEditor, 1, 1);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(0, 0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 2;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblMain.Size = new Size(934, 711);
            tblMain.TabIndex = 0;
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(tblTop);
            pnlTop.Dock = DockStyle.Fill;
            pnlTop.Location = new Point(3, 3);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(647, 54);
            pnlTop.TabIndex = 0;
            // 
            // tblTop
            // 
            tblTop.ColumnCount = 6;
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tblTop.Controls.Add(btnDownloadTemplate, 3, 0);
            tblTop.Controls.Add(btnImportCsv, 4, 0);
            tblTop.Controls.Add(btnExportCsv, 5, 0);
            tblTop.Controls.Add(btnRefresh, 2, 0);
            tblTop.Controls.Add(cboCategoryFilter, 1, 0);
            tblTop.Controls.Add(txtSearch, 0, 0);
            tblTop.Dock = DockStyle.Fill;
            tblTop.Location = new Point(0, 0);
            tblTop.Name = "tblTop";
            tblTop.RowCount = 1;
            tblTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblTop.Size = new Size(647, 54);
            tblTop.TabIndex = 0;
            // 
            // btnDownloadTemplate
            // 
            btnDownloadTemplate.BackColor = Color.Cyan;
            btnDownloadTemplate.Dock = DockStyle.Fill;
            btnDownloadTemplate.Location = new Point(325, 3);
            btnDownloadTemplate.Name = "btnDownloadTemplate";
            btnDownloadTemplate.Size = new Size(91, 48);
            btnDownloadTemplate.TabIndex = 4;
            btnDownloadTemplate.Text = "Download Template";
            btnDownloadTemplate.UseVisualStyleBackColor = false;
            btnDownloadTemplate.Click += btnDownloadTemplate_Click;
            // 
            // btnImportCsv
            // 
            btnImportCsv.BackColor = Color.MediumSeaGreen;
            btnImportCsv.Dock = DockStyle.Fill;
            btnImportCsv.Location = new Point(422, 3);
            btnImportCsv.Name = "btnImportCsv";
            btnImportCsv.Size = new Size(91, 48);
            btnImportCsv.TabIndex = 3;
            btnImportCsv.Text = "Import Products";
            btnImportCsv.UseVisualStyleBackColor = false;
            btnImportCsv.Click += btnImportCsv_Click;
            // 
            // btnExportCsv
            // 
            btnExportCsv.BackColor = Color.Goldenrod;
            btnExportCsv.Dock = DockStyle.Fill;
            btnExportCsv.Location = new Point(519, 3);
            btnExportCsv.Name = "btnExportCsv";
            btnExportCsv.Size = new Size(125, 48);
            btnExportCsv.TabIndex = 4;
            btnExportCsv.Text = "Export Products";
            btnExportCsv.UseVisualStyleBackColor = false;
            btnExportCsv.Click += btnExportCsv_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = Color.White;
            btnRefresh.Dock = DockStyle.Fill;
            btnRefresh.Location = new Point(261, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(58, 48);
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "Refresh";
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // cboCategoryFilter
            // 
            cboCategoryFilter.BackColor = Color.White;
            cboCategoryFilter.Dock = DockStyle.Fill;
            cboCategoryFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCategoryFilter.FormattingEnabled = true;
            cboCategoryFilter.Location = new Point(164, 3);
            cboCategoryFilter.Name = "cboCategoryFilter";
            cboCategoryFilter.Size = new Size(91, 23);
            cboCategoryFilter.TabIndex = 1;
            cboCategoryFilter.SelectedIndexChanged += cboCategoryFilter_SelectedIndexChanged;
            // 
            // txtSearch
            // 
            txtSearch.Dock = DockStyle.Fill;
            txtSearch.Location = new Point(3, 3);
            txtSearch.Name = "txtSearch";
            txtSearch.PlaceholderText = "Search by name or barcode";
            txtSearch.Size = new Size(155, 23);
            txtSearch.TabIndex = 0;
            txtSearch.TextChanged += txtSearch_TextChanged;
            // 
            // pnlStockLegend
            // 
            pnlStockLegend.Controls.Add(lblOutOfStockDot);
            pnlStockLegend.Controls.Add(lblOutOfStock);
            pnlStockLegend.Controls.Add(lblLowStockDot);
            pnlStockLegend.Controls.Add(lblLowStock);
            pnlStockLegend.Dock = DockStyle.Fill;
            pnlStockLegend.Location = new Point(653, 0);
            pnlStockLegend.Margin = new Padding(0);
            pnlStockLegend.Name = "pnlStockLegend";
            pnlStockLegend.Padding = new Padding(8, 18, 8, 0);
            pnlStockLegend.Size = new Size(281, 60);
            pnlStockLegend.TabIndex = 3;
            pnlStockLegend.WrapContents = false;
            // 
            // lblOutOfStockDot
            // 
            lblOutOfStockDot.AutoSize = true;
            lblOutOfStockDot.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblOutOfStockDot.ForeColor = Color.LightCoral;
            lblOutOfStockDot.Location = new Point(8, 18);
            lblOutOfStockDot.Margin = new Padding(0, 0, 3, 0);
            lblOutOfStockDot.Name = "lblOutOfStockDot";
            lblOutOfStockDot.Size = new Size(20, 21);
            lblOutOfStockDot.TabIndex = 0;
            lblOutOfStockDot.Text = "●";
            // 
            // lblOutOfStock
            // 
            lblOutOfStock.AutoSize = true;
            lblOutOfStock.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblOutOfStock.ForeColor = Color.Black;
            lblOutOfStock.Location = new Point(31, 21);
            lblOutOfStock.Margin = new Padding(0, 3, 12, 0);
            lblOutOfStock.Name = "lblOutOfStock";
            lblOutOfStock.Size = new Size(78, 15);
            lblOutOfStock.TabIndex = 1;
            lblOutOfStock.Text = "Out of Stock";
            // 
            // lblLowStockDot
            // 
            lblLowStockDot.AutoSize = true;
            lblLowStockDot.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblLowStockDot.ForeColor = Color.Khaki;
            lblLowStockDot.Location = new Point(121, 18);
            lblLowStockDot.Margin = new Padding(0, 0, 3, 0);
            lblLowStockDot.Name = "lblLowStockDot";
            lblLowStockDot.Size = new Size(20, 21);
            lblLowStockDot.TabIndex = 2;
            lblLowStockDot.Text = "●";
            // 
            // lblLowStock
            // 
            lblLowStock.AutoSize = true;
            lblLowStock.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblLowStock.ForeColor = Color.Black;
            lblLowStock.Location = new Point(144, 21);
            lblLowStock.Margin = new Padding(0, 3, 0, 0);
            lblLowStock.Name = "lblLowStock";
            lblLowStock.Size = new Size(65, 15);
            lblLowStock.TabIndex = 3;
            lblLowStock.Text = "Low Stock";
            // 
            // pnlProducts
            // 
            pnlProducts.Controls.Add(dgvProducts);
            pnlProducts.Dock = DockStyle.Fill;
            pnlProducts.Location = new Point(3, 63);
            pnlProducts.Name = "pnlProducts";
            pnlProducts.Size = new Size(647, 645);
            pnlProducts.TabIndex = 1;
            // 
            // dgvProducts
            // 
            dgvProducts.AllowUserToAddRows = false;
            dgvProducts.AllowUserToDeleteRows = false;
            dgvProducts.AllowUserToResizeRows = false;
            dgvProducts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvProducts.BackgroundColor = Color.White;
            dgvProducts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProducts.Dock = DockStyle.Fill;
            dgvProducts.Location = new Point(0, 0);
            dgvProducts.MultiSelect = false;
            dgvProducts.Name = "dgvProducts";
            dgvProducts.ReadOnly = true;
            dgvProducts.RowHeadersVisible = false;
            dgvProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProducts.Size = new Size(647, 645);
            dgvProducts.TabIndex = 0;
            dgvProducts.SelectionChanged += dgvProducts_SelectionChanged;
            // 
            // pnlEditor
            // 
            pnlEditor.AutoScroll = true;
            pnlEditor.BorderStyle = BorderStyle.FixedSingle;
            pnlEditor.Controls.Add(BtnDisableEnable);
            pnlEditor.Controls.Add(numBuyingPrice);
            pnlEditor.Controls.Add(lblBuyingPrice);
            pnlEditor.Controls.Add(bntBarcode);
            pnlEditor.Controls.Add(btnDelete);
            pnlEditor.Controls.Add(btnUpdate);
            pnlEditor.Controls.Add(label5);
            pnlEditor.Controls.Add(lblCategoriesTitle);
            pnlEditor.Controls.Add(btnClearEditor);
            pnlEditor.Controls.Add(btnDeleteCategory);
            pnlEditor.Controls.Add(btnAddCategory);
            pnlEditor.Controls.Add(txtCategoryName);
            pnlEditor.Controls.Add(lstCategories);
            pnlEditor.Controls.Add(btnAdd);
            pnlEditor.Controls.Add(numPrice);
            pnlEditor.Controls.Add(label3);
            pnlEditor.Controls.Add(cboUnitOfMeasure);
            pnlEditor.Controls.Add(label4);
            pnlEditor.Controls.Add(txtBarcode);
            pnlEditor.Controls.Add(label2);
            pnlEditor.Controls.Add(txtName);
            pnlEditor.Controls.Add(label1);
            pnlEditor.Dock = DockStyle.Fill;
            pnlEditor.Location = new Point(656, 63);
            pnlEditor.Name = "pnlEditor";
            pnlEditor.Size = new Size(275, 645);
            pnlEditor.TabIndex = 2;
            // 
            // BtnDisableEnable
            // 
            BtnDisableEnable.BackColor = Color.White;
            BtnDisableEnable.Location = new Point(136, 588);
            BtnDisableEnable.Name = "BtnDisableEnable";
            BtnDisableEnable.Size = new Size(62, 32);
            BtnDisableEnable.TabIndex = 24;
            BtnDisableEnable.Text = "Disable";
            BtnDisableEnable.UseVisualStyleBackColor = false;
            BtnDisableEnable.Click += BtnDisableEnable_Click;
            // 
            // numBuyingPrice
            // 
            numBuyingPrice.DecimalPlaces = 2;
            numBuyingPrice.Location = new Point(21, 183);
            numBuyingPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numBuyingPrice.Name = "numBuyingPrice";
            numBuyingPrice.Size = new Size(220, 23);
            numBuyingPrice.TabIndex = 23;
            // 
            // lblBuyingPrice
            // 
            lblBuyingPrice.AutoSize = true;
            lblBuyingPrice.Location = new Point(19, 165);
            lblBuyingPrice.Name = "lblBuyingPrice";
            lblBuyingPrice.Size = new Size(73, 15);
            lblBuyingPrice.TabIndex = 22;
            lblBuyingPrice.Text = "Buying Price";
            // 
            // bntBarcode
            // 
            bntBarcode.BackColor = Color.FromArgb(192, 255, 192);
            bntBarcode.Location = new Point(174, 84);
            bntBarcode.Name = "bntBarcode";
            bntBarcode.Size = new Size(73, 23);
            bntBarcode.TabIndex = 21;
            bntBarcode.Text = "Generate";
            bntBarcode.UseVisualStyleBackColor = false;
            bntBarcode.Click += bntBarcode_Click;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = Color.Crimson;
            btnDelete.Location = new Point(204, 588);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(58, 32);
            btnDelete.TabIndex = 12;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnUpdate
            // 
            btnUpdate.BackColor = Color.White;
            btnUpdate.Location = new Point(74, 588);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(58, 32);
            btnUpdate.TabIndex = 11;
            btnUpdate.Text = "Update";
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(24, 570);
            label5.Name = "label5";
            label5.Size = new Size(223, 15);
            label5.TabIndex = 20;
            label5.Text = "===========================";
            // 
            // lblCategoriesTitle
            // 
            lblCategoriesTitle.AutoSize = true;
            lblCategoriesTitle.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCategoriesTitle.Location = new Point(44, 267);
            lblCategoriesTitle.Name = "lblCategoriesTitle";
            lblCategoriesTitle.Size = new Size(168, 17);
            lblCategoriesTitle.TabIndex = 14;
            lblCategoriesTitle.Text = "Choose or Add Categories";
            // 
            // btnClearEditor
            // 
            btnClearEditor.BackColor = Color.White;
            btnClearEditor.Location = new Point(132, 5);
            btnClearEditor.Name = "btnClearEditor";
            btnClearEditor.Size = new Size(109, 27);
            btnClearEditor.TabIndex = 19;
            btnClearEditor.Text = "Clear Fields";
            btnClearEditor.UseVisualStyleBackColor = false;
            btnClearEditor.Click += btnClearEditor_Click;
            // 
            // btnDeleteCategory
            // 
            btnDeleteCategory.BackColor = Color.Crimson;
            btnDeleteCategory.Location = new Point(132, 318);
            btnDeleteCategory.Name = "btnDeleteCategory";
            btnDeleteCategory.Size = new Size(112, 35);
            btnDeleteCategory.TabIndex = 18;
            btnDeleteCategory.Text = "Delete Category";
            btnDeleteCategory.UseVisualStyleBackColor = false;
            btnDeleteCategory.Click += btnDeleteCategory_Click;
            // 
            // btnAddCategory
            // 
            btnAddCategory.BackColor = Color.White;
            btnAddCategory.Location = new Point(21, 318);
            btnAddCategory.Name = "btnAddCategory";
            btnAddCategory.Size = new Size(102, 34);
            btnAddCategory.TabIndex = 17;
            btnAddCategory.Text = "Add Category";
            btnAddCategory.UseVisualStyleBackColor = false;
            btnAddCategory.Click += btnAddCategory_Click;
            // 
            // txtCategoryName
            // 
            txtCategoryName.Location = new Point(21, 289);
            txtCategoryName.Name = "txtCategoryName";
            txtCategoryName.PlaceholderText = "Type New category";
            txtCategoryName.Size = new Size(223, 23);
            txtCategoryName.TabIndex = 16;
            // 
            // lstCategories
            // 
            lstCategories.FormattingEnabled = true;
            lstCategories.Location = new Point(24, 359);
            lstCategories.Name = "lstCategories";
            lstCategories.Size = new Size(220, 199);
            lstCategories.TabIndex = 15;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.MediumSeaGreen;
            btnAdd.Location = new Point(8, 588);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(60, 32);
            btnAdd.TabIndex = 10;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += btnAdd_Click;
            // 
            // numPrice
            // 
            numPrice.DecimalPlaces = 2;
            numPrice.Location = new Point(21, 231);
            numPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numPrice.Name = "numPrice";
            numPrice.Size = new Size(220, 23);
            numPrice.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(21, 213);
            label3.Name = "label3";
            label3.Size = new Size(71, 15);
            label3.TabIndex = 5;
            label3.Text = "Selling Price";
            // 
            // cboUnitOfMeasure
            // 
            cboUnitOfMeasure.DropDownStyle = ComboBoxStyle.DropDownList;
            cboUnitOfMeasure.FormattingEnabled = true;
            cboUnitOfMeasure.Items.AddRange(new object[] { "Piece", "Unit", "Dozen", "Pair", "Pack", "Bundle", "Box", "Carton", "Set", "Roll", "Bottle", "Can", "Bag", "Kilogram (kg)", "Gram (g)", "Liter (L)", "Milliliter (ml)", "Meter (m)" });
            cboUnitOfMeasure.Location = new Point(24, 133);
            cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            cboUnitOfMeasure.Size = new Size(220, 23);
            cboUnitOfMeasure.TabIndex = 6;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(24, 113);
            label4.Name = "label4";
            label4.Size = new Size(91, 15);
            label4.TabIndex = 5;
            label4.Text = "Unit of Measure";
            // 
            // txtBarcode
            // 
            txtBarcode.Location = new Point(24, 85);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Size = new Size(144, 23);
            txtBarcode.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(24, 65);
            label2.Name = "label2";
            label2.Size = new Size(50, 15);
            label2.TabIndex = 3;
            label2.Text = "Barcode";
            // 
            // txtName
            // 
            txtName.Location = new Point(24, 38);
            txtName.Name = "txtName";
            txtName.Size = new Size(220, 23);
            txtName.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(24, 16);
            label1.Name = "label1";
            label1.Size = new Size(84, 15);
            label1.TabIndex = 1;
            label1.Text = "Product Name";
            // 
            // InventoryForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(934, 711);
            Controls.Add(tblMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InventoryForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Inventory Management";
            tblMain.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            tblTop.ResumeLayout(false);
            tblTop.PerformLayout();
            pnlStockLegend.ResumeLayout(false);
            pnlStockLegend.PerformLayout();
            pnlProducts.ResumeLayout(false);
            ((ISupportInitialize)dgvProducts).EndInit();
            pnlEditor.ResumeLayout(false);
            pnlEditor.PerformLayout();
            ((ISupportInitialize)numBuyingPrice).EndInit();
            ((ISupportInitialize)numPrice).EndInit();
            ResumeLayout(false);
        }
    }
}
