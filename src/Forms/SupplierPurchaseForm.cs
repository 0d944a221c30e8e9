/*
 * Records a purchase of stock from one supplier. The supplier list and the product catalog are
 * loaded when the form is built, and the upper grid is filtered in memory as the user types a
 * search. Double-clicking a product opens PurchaseItemDialog, which adds a new line to
 * _purchaseItems or edits the line already there. That list is the only source for the lower grid
 * and the grand total, so every change to it is followed by RefreshPurchaseGrid and then
 * UpdateGrandTotal. Saving passes the list to SupplierPurchaseService.SavePurchase. On success the
 * form clears the cart, reloads products so the stock figures are current, and resets the header
 * fields.
 */
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DalriZo.Forms
{
    public class SupplierPurchaseForm : Form
    {
        private readonly User _currentUser;

        private Label lblPurchaseNumber;
        private TextBox txtPurchaseNumber;

        private Label lblSupplier;
        private ComboBox cmbSupplier;
        private Button btnAddSupplier;

        private Label lblInvoiceNumber;
        private TextBox txtInvoiceNumber;

        private Label lblPurchaseDate;
        private DateTimePicker dtPurchaseDate;

        private Label lblSearchProduct;
        private TextBox txtSearchProduct;
        private Label lblMatchingProducts;
        private DataGridView dgvProducts;

        private Label lblPurchaseItems;
        private DataGridView dgvPurchaseItems;
        private DataGridViewTextBoxColumn colProduct;
        private DataGridViewTextBoxColumn colQty;
        private DataGridViewTextBoxColumn colBuyingPrice;
        private DataGridViewTextBoxColumn colSellingPrice;
        private DataGridViewTextBoxColumn colSubtotal;
        private DataGridViewButtonColumn colRemove;

        private Label lblGrandTotal;
        private Button btnSavePurchase;
        private Button btnClose;

        /// <summary>
        /// Full catalog snapshot that is replaced on every LoadProducts. Searches always filter
        /// this list rather than the grid's current rows, so clearing the search brings back every
        /// product.
        /// </summary>
        private List<ProductGridItem> _allProducts = new List<ProductGridItem>();
        /// <summary>
        /// Cart lines in display order. RefreshPurchaseGrid adds one row per item in list order, so
        /// the cart handlers use e.RowIndex directly as an index into this list.
        /// </summary>
        private readonly List<PurchaseItem> _purchaseItems =
            new List<PurchaseItem>();

        private System.ComponentModel.IContainer components = null;

        public SupplierPurchaseForm(User currentUser)
        {
            InitializeComponent();

            DataGridViewTheme.Apply(dgvProducts);
            DataGridViewTheme.Apply(dgvPurchaseItems);
            _currentUser = currentUser;

            // Data is loaded before the handlers below are attached, so the first bind does not
            // pass through the search or grid events.
            LoadSuppliers();
            LoadProducts();

            txtSearchProduct.TextChanged +=
                new EventHandler(TxtSearchProduct_TextChanged);

            dgvProducts.CellDoubleClick +=
                new DataGridViewCellEventHandler(
                    dgvProducts_CellDoubleClick);

            dgvPurchaseItems.CellContentClick +=
                new DataGridViewCellEventHandler(
                    dgvPurchaseItems_CellContentClick);

            dgvPurchaseItems.CellDoubleClick +=
                new DataGridViewCellEventHandler(
                    dgvPurchaseItems_CellDoubleClick);

            Shown += new EventHandler(SupplierPurchaseForm_Shown);
        }

        /// <summary>
        /// Binding a DataSource normally selects the first supplier, so the index is reset to -1
        /// afterwards. This leaves no supplier chosen and makes the save check ask the user to pick
        /// one.
        /// </summary>
        private void LoadSuppliers()
        {
            var suppliers = SupplierService.GetActiveSuppliers();

            cmbSupplier.DataSource = suppliers;
            cmbSupplier.DisplayMember = "Name";
            cmbSupplier.ValueMember = "Id";
            cmbSupplier.SelectedIndex = -1;
        }

        /// <summary>
        /// Rows are read as dynamic, so the property names are only checked at run time. Convert
        /// turns whatever numeric types the service returns into int or decimal, and a null Name
        /// becomes an empty string.
        /// </summary>
        private void LoadProducts()
        {
            var products = ProductService.GetAllProductsWithCategory();

            _allProducts = new List<ProductGridItem>();

            foreach (dynamic p in products)
            {
                _allProducts.Add(new ProductGridItem
                {
                    Id = Convert.ToInt32(p.Id),
                    Name = p.Name?.ToString() ?? string.Empty,
                    Barcode = p.Barcode?.ToString(),
                    BuyingPrice = Convert.ToDecimal(p.BuyingPrice),
                    Price = Convert.ToDecimal(p.Price),
                    Stock = Convert.ToInt32(p.Stock),
                    Category = p.Category?.ToString()
                });
            }

            BindProductsToGrid(_allProducts);
        }

        /// <summary>
        /// Clearing DataSource and Columns makes the grid regenerate its columns from
        /// ProductGridItem's properties. Because the columns are new, the theme is applied again,
        /// and ConfigureProductGrid must run after binding since it looks columns up by property
        /// name.
        /// </summary>
        private void BindProductsToGrid(List<ProductGridItem> list)
        {
            dgvProducts.DataSource = null;
            dgvProducts.Columns.Clear();
            dgvProducts.AutoGenerateColumns = true;

            dgvProducts.DataSource = list;
            DataGridViewTheme.Apply(dgvProducts);

            dgvProducts.ClearSelection();
            ConfigureProductGrid();
        }

        /// <summary>
        /// Each lookup is null-checked, because a property name with no generated column returns
        /// null and would otherwise throw.
        /// </summary>
        private void ConfigureProductGrid()
        {
            if (dgvProducts.Columns["Id"] != null)
                dgvProducts.Columns["Id"].Visible = false;

            if (dgvProducts.Columns["Name"] != null)
                dgvProducts.Columns["Name"].HeaderText = "Product";

            if (dgvProducts.Columns["Barcode"] != null)
                dgvProducts.Columns["Barcode"].HeaderText = "Barcode";

            if (dgvProducts.Columns["BuyingPrice"] != null)
                dgvProducts.Columns["BuyingPrice"].HeaderText = "Buying Price";

            if (dgvProducts.Columns["Price"] != null)
                dgvProducts.Columns["Price"].HeaderText = "Selling Price";

            if (dgvProducts.Columns["Stock"] != null)
                dgvProducts.Columns["Stock"].HeaderText = "Stock";

            if (dgvProducts.Columns["Category"] != null)
                dgvProducts.Columns["Category"].HeaderText = "Category";

            dgvProducts.ReadOnly = true;
            dgvProducts.AllowUserToAddRows = false;
            dgvProducts.AllowUserToDeleteRows = false;
            dgvProducts.MultiSelect = false;
            dgvProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProducts.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Case-insensitive substring match on name, barcode or category. For example, "12" matches
        /// barcode "501234", and " Milk " matches "milk" after trimming. Empty or whitespace-only
        /// text shows the full catalog again.
        /// </summary>
        private void TxtSearchProduct_TextChanged(object sender, EventArgs e)
        {
            string search = txtSearchProduct.Text.Trim().ToLower();

            if (string.IsNullOrWhiteSpace(search))
            {
                BindProductsToGrid(_allProducts);
                return;
            }

            var filtered = _allProducts.Where(p =>
                (!string.IsNullOrWhiteSpace(p.Name) &&
                 p.Name.ToLower().Contains(search)) ||
                (!string.IsNullOrWhiteSpace(p.Barcode) &&
                 p.Barcode.ToLower().Contains(search)) ||
                (!string.IsNullOrWhiteSpace(p.Category) &&
                 p.Category.ToLower().Contains(search))
            ).ToList();

            BindProductsToGrid(filtered);
        }

        /// <summary>
        /// The supplier list is reloaded only when the details dialog returns OK. The newest supplier
        /// (highest Id: the one just added) is then selected; an empty list leaves none selected.
        /// </summary>
        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            using (var form = new SupplierDetailsForm(_currentUser))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;

                LoadSuppliers();

                if (cmbSupplier.Items.Count > 0)
                    cmbSupplier.SelectedValue = ((List<Supplier>)cmbSupplier.DataSource).Max(s => s.Id);
            }
        }

        private void btnSavePurchase_Click(object sender, EventArgs e)
        {
            // SelectedValue is null while SelectedIndex is -1, which is the state after loading
            // and after every successful save.
            if (cmbSupplier.SelectedValue == null)
            {
                CustomMessageBox.ShowBox(
                    "Supplier Required",
                    "Please select a supplier before saving the purchase.",
                    CustomMessageType.Warning);

                cmbSupplier.Focus();
                return;
            }

            // The item list is passed as it is, even when empty, and any refusal comes back as
            // Success false with a Message. Date drops the time part, and a blank invoice box is
            // sent as null rather than an empty string.
            var result = SupplierPurchaseService.SavePurchase(
                supplierId: Convert.ToInt32(cmbSupplier.SelectedValue),
                purchaseDate: dtPurchaseDate.Value.Date,
                invoiceNumber: string.IsNullOrWhiteSpace(txtInvoiceNumber.Text)
                    ? null
                    : txtInvoiceNumber.Text.Trim(),
                notes: null,
                purchaseItems: _purchaseItems,
                currentUser: _currentUser);

            if (!result.Success)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Save Purchase",
                    result.Message,
                    CustomMessageType.Warning);

                return;
            }

            txtPurchaseNumber.Text = result.PurchaseNumber;

            CustomMessageBox.ShowBox(
                "Purchase Saved",
                "The supplier purchase has been saved successfully.\n\n" +
                "Purchase Number: " + result.PurchaseNumber,
                CustomMessageType.Success);

            // The list is cleared before the grid and total are refreshed, so both show an empty
            // cart.
            _purchaseItems.Clear();
            RefreshPurchaseGrid();
            UpdateGrandTotal();

            // Reloading picks up stock levels changed by the save and rebinds the full catalog.
            // Clearing the search box below then triggers TextChanged, which rebinds the full list
            // once more.
            LoadProducts();

            cmbSupplier.SelectedIndex = -1;
            txtInvoiceNumber.Clear();
            dtPurchaseDate.Value = DateTime.Today;
            txtSearchProduct.Clear();
            txtSearchProduct.Focus();
            txtPurchaseNumber.Text = "AUTO";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Index -1 is the header row. A product already in the cart is opened for editing rather
        /// than added a second time, so each ProductId appears at most once in _purchaseItems.
        /// </summary>
        private void dgvProducts_CellDoubleClick(
            object sender,
            DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            var product =
                (ProductGridItem)dgvProducts.Rows[e.RowIndex].DataBoundItem;

            var existingItem = _purchaseItems.FirstOrDefault(
                x => x.ProductId == product.Id);

            if (existingItem != null)
            {
                // The list entry is not replaced here, so the refresh shows whatever the dialog
                // changed on that same object. Cancel leaves the list untouched.
                using (var dialog = new PurchaseItemDialog(existingItem))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    RefreshPurchaseGrid();
                    UpdateGrandTotal();
                }

                return;
            }

            // Only a dialog closed with OK adds its PurchaseItem to the cart.
            using (var dialog = new PurchaseItemDialog(product))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                _purchaseItems.Add(dialog.PurchaseItem);
            }

            RefreshPurchaseGrid();
            UpdateGrandTotal();
        }

        /// <summary>
        /// The cart grid is rebuilt from scratch on every change. The six values follow the column
        /// order colProduct through colRemove.
        /// </summary>
        private void RefreshPurchaseGrid()
        {
            dgvPurchaseItems.Rows.Clear();

            foreach (var item in _purchaseItems)
            {
                dgvPurchaseItems.Rows.Add(
                    item.ProductName,
                    item.Quantity,
                    item.BuyingPrice,
                    item.SellingPrice,
                    item.Subtotal,
                    "Remove");
            }

            dgvPurchaseItems.ClearSelection();
        }

        /// <summary>
        /// Sums the line subtotals and formats them with N2 in the current culture. For example,
        /// subtotals 12.5 and 30 show "Grand Total: 42.50", and an empty cart shows 0.00.
        /// </summary>
        private void UpdateGrandTotal()
        {
            decimal total = _purchaseItems.Sum(x => x.Subtotal);
            lblGrandTotal.Text = $"Grand Total: {total:N2}";
        }

        /// <summary>
        /// CellContentClick fires when a button cell is pressed. Clicks in any column other than
        /// colRemove are ignored, and the item is removed only after the user confirms.
        /// </summary>
        private void dgvPurchaseItems_CellContentClick(
            object sender,
            DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgvPurchaseItems.Columns[e.ColumnIndex].Name != "colRemove")
                return;

            var item = _purchaseItems[e.RowIndex];

            var confirm = CustomQuestionBox.ShowBox(
                "Remove Item",
                "Are you sure you want to remove '" +
                item.ProductName + "' from this purchase?");

            if (confirm != DialogResult.Yes)
                return;

            _purchaseItems.RemoveAt(e.RowIndex);
            RefreshPurchaseGrid();
            UpdateGrandTotal();
        }

        /// <summary>
        /// Edits a cart line in place through the same dialog used when a product is double-clicked
        /// a second time. The grid and total are refreshed only when the dialog returns OK.
        /// </summary>
        private void dgvPurchaseItems_CellDoubleClick(
            object sender,
            DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            var item = _purchaseItems[e.RowIndex];

            using (var dialog = new PurchaseItemDialog(item))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                RefreshPurchaseGrid();
                UpdateGrandTotal();
            }
        }

        /// <summary>
        /// Focus is set once the form is visible, so the user starts at the required supplier
        /// choice.
        /// </summary>
        private void SupplierPurchaseForm_Shown(object sender, EventArgs e)
        {
            cmbSupplier.Focus();
        }

        /// <summary>
        /// Releases designer-held components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cart grid has fixed unbound columns, and it is ReadOnly with programmatic edit mode,
        /// so its cells change only through RefreshPurchaseGrid. BeginInit and SuspendLayout batch
        /// the setup until EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            lblPurchaseNumber = new Label();
            txtPurchaseNumber = new TextBox();
            lblSupplier = new Label();
            cmbSupplier = new ComboBox();
            btnAddSupplier = new Button();
            lblInvoiceNumber = new Label();
            txtInvoiceNumber = new TextBox();
            lblPurchaseDate = new Label();
            dtPurchaseDate = new DateTimePicker();
            lblSearchProduct = new Label();
            txtSearchProduct = new TextBox();
            lblMatchingProducts = new Label();
            dgvProducts = new DataGridView();
            lblPurchaseItems = new Label();
            dgvPurchaseItems = new DataGridView();
            colProduct = new DataGridViewTextBoxColumn();
            colQty = new DataGridViewTextBoxColumn();
            colBuyingPrice = new DataGridViewTextBoxColumn();
            colSellingPrice = new DataGridViewTextBoxColumn();
            colSubtotal = new DataGridViewTextBoxColumn();
            colRemove = new DataGridViewButtonColumn();
            lblGrandTotal = new Label();
            btnSavePurchase = new Button();
            btnClose = new Button();

            ((ISupportInitialize)dgvProducts).BeginInit();
            ((ISupportInitialize)dgvPurchaseItems).BeginInit();
            SuspendLayout();

            lblPurchaseNumber.AutoSize = true;
            lblPurchaseNumber.Location = new System.Drawing.Point(20, 21);
            lblPurchaseNumber.Name = "lblPurchaseNumber";
            lblPurchaseNumber.Size = new System.Drawing.Size(77, 15);
            lblPurchaseNumber.TabIndex = 0;
            lblPurchaseNumber.Text = "Purchase No.";

            txtPurchaseNumber.Location = new System.Drawing.Point(20, 43);
            txtPurchaseNumber.Name = "txtPurchaseNumber";
            txtPurchaseNumber.ReadOnly = true;
            txtPurchaseNumber.Size = new System.Drawing.Size(110, 23);
            txtPurchaseNumber.TabIndex = 1;
            txtPurchaseNumber.TabStop = false;
            txtPurchaseNumber.Text = "AUTO GENERATED";

            lblSupplier.AutoSize = true;
            lblSupplier.Location = new System.Drawing.Point(422, 25);
            lblSupplier.Name = "lblSupplier";
            lblSupplier.Size = new System.Drawing.Size(144, 15);
            lblSupplier.TabIndex = 0;
            lblSupplier.Text = "Choose Existing Supplier *";

            cmbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSupplier.FormattingEnabled = true;
            cmbSupplier.Location = new System.Drawing.Point(425, 43);
            cmbSupplier.Name = "cmbSupplier";
            cmbSupplier.Size = new System.Drawing.Size(161, 23);
            cmbSupplier.TabIndex = 1;

            btnAddSupplier.BackColor = System.Drawing.Color.DarkGreen;
            btnAddSupplier.ForeColor = System.Drawing.Color.White;
            btnAddSupplier.Location = new System.Drawing.Point(592, 34);
            btnAddSupplier.Name = "btnAddSupplier";
            btnAddSupplier.Size = new System.Drawing.Size(90, 32);
            btnAddSupplier.TabIndex = 2;
            btnAddSupplier.Text = "Add Supplier";
            btnAddSupplier.UseVisualStyleBackColor = false;
            btnAddSupplier.Click += new EventHandler(btnAddSupplier_Click);

            lblInvoiceNumber.AutoSize = true;
            lblInvoiceNumber.Location = new System.Drawing.Point(147, 21);
            lblInvoiceNumber.Name = "lblInvoiceNumber";
            lblInvoiceNumber.Size = new System.Drawing.Size(148, 15);
            lblInvoiceNumber.TabIndex = 3;
            lblInvoiceNumber.Text = "Supplier Invoice (Optional)";

            txtInvoiceNumber.Location = new System.Drawing.Point(147, 43);
            txtInvoiceNumber.Name = "txtInvoiceNumber";
            txtInvoiceNumber.PlaceholderText =
                "Enter delivery Number from your Supplier";
            txtInvoiceNumber.Size = new System.Drawing.Size(230, 23);
            txtInvoiceNumber.TabIndex = 4;

            lblPurchaseDate.AutoSize = true;
            lblPurchaseDate.Location = new System.Drawing.Point(425, 80);
            lblPurchaseDate.Name = "lblPurchaseDate";
            lblPurchaseDate.Size = new System.Drawing.Size(82, 15);
            lblPurchaseDate.TabIndex = 5;
            lblPurchaseDate.Text = "Purchase Date";

            dtPurchaseDate.Format = DateTimePickerFormat.Short;
            dtPurchaseDate.Location = new System.Drawing.Point(425, 99);
            dtPurchaseDate.Name = "dtPurchaseDate";
            dtPurchaseDate.Size = new System.Drawing.Size(161, 23);
            dtPurchaseDate.TabIndex = 6;

            lblSearchProduct.AutoSize = true;
            lblSearchProduct.Location = new System.Drawing.Point(17, 80);
            lblSearchProduct.Name = "lblSearchProduct";
            lblSearchProduct.Size = new System.Drawing.Size(87, 15);
            lblSearchProduct.TabIndex = 7;
            lblSearchProduct.Text = "Search Product";

            txtSearchProduct.Location = new System.Drawing.Point(20, 102);
            txtSearchProduct.Name = "txtSearchProduct";
            txtSearchProduct.PlaceholderText =
                "Search Products you want to Purchase or Restock";
            txtSearchProduct.Size = new System.Drawing.Size(352, 23);
            txtSearchProduct.TabIndex = 8;

            lblMatchingProducts.AutoSize = true;
            lblMatchingProducts.Font = new System.Drawing.Font(
                "Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblMatchingProducts.Location = new System.Drawing.Point(20, 128);
            lblMatchingProducts.Name = "lblMatchingProducts";
            lblMatchingProducts.Size = new System.Drawing.Size(167, 15);
            lblMatchingProducts.TabIndex = 9;
            lblMatchingProducts.Text = "Double click to Add Products";

            dgvProducts.AllowUserToAddRows = false;
            dgvProducts.AllowUserToDeleteRows = false;
            dgvProducts.AllowUserToResizeRows = false;
            dgvProducts.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;
            dgvProducts.BackgroundColor = System.Drawing.Color.White;
            dgvProducts.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProducts.Location = new System.Drawing.Point(20, 146);
            dgvProducts.MultiSelect = false;
            dgvProducts.Name = "dgvProducts";
            dgvProducts.ReadOnly = true;
            dgvProducts.RowHeadersVisible = false;
            dgvProducts.SelectionMode =
                DataGridViewSelectionMode.FullRowSelect;
            dgvProducts.Size = new System.Drawing.Size(840, 232);
            dgvProducts.TabIndex = 10;

            lblPurchaseItems.AutoSize = true;
            lblPurchaseItems.Font = new System.Drawing.Font(
                "Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblPurchaseItems.Location = new System.Drawing.Point(20, 399);
            lblPurchaseItems.Name = "lblPurchaseItems";
            lblPurchaseItems.Size = new System.Drawing.Size(84, 15);
            lblPurchaseItems.TabIndex = 11;
            lblPurchaseItems.Text = "Added to Cart";

            dgvPurchaseItems.AllowUserToAddRows = false;
            dgvPurchaseItems.AllowUserToDeleteRows = false;
            dgvPurchaseItems.AllowUserToOrderColumns = true;
            dgvPurchaseItems.AllowUserToResizeRows = false;
            dgvPurchaseItems.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;
            dgvPurchaseItems.BackgroundColor = System.Drawing.Color.White;
            dgvPurchaseItems.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPurchaseItems.Columns.AddRange(new DataGridViewColumn[]
            {
                colProduct, colQty, colBuyingPrice,
                colSellingPrice, colSubtotal, colRemove
            });
            dgvPurchaseItems.EditMode =
                DataGridViewEditMode.EditProgrammatically;
            dgvPurchaseItems.Location = new System.Drawing.Point(20, 417);
            dgvPurchaseItems.MultiSelect = false;
            dgvPurchaseItems.Name = "dgvPurchaseItems";
            dgvPurchaseItems.ReadOnly = true;
            dgvPurchaseItems.RowHeadersVisible = false;
            dgvPurchaseItems.SelectionMode =
                DataGridViewSelectionMode.FullRowSelect;
            dgvPurchaseItems.Size = new System.Drawing.Size(840, 236);
            dgvPurchaseItems.TabIndex = 12;

            colProduct.HeaderText = "Product";
            colProduct.Name = "colProduct";
            colProduct.ReadOnly = true;
            colProduct.SortMode = DataGridViewColumnSortMode.NotSortable;

            colQty.HeaderText = "Qty";
            colQty.Name = "colQty";
            colQty.ReadOnly = true;
            colQty.SortMode = DataGridViewColumnSortMode.NotSortable;

            colBuyingPrice.HeaderText = "Buying Price";
            colBuyingPrice.Name = "colBuyingPrice";
            colBuyingPrice.ReadOnly = true;
            colBuyingPrice.SortMode = DataGridViewColumnSortMode.NotSortable;

            colSellingPrice.HeaderText = "Selling Price";
            colSellingPrice.Name = "colSellingPrice";
            colSellingPrice.ReadOnly = true;
            colSellingPrice.SortMode = DataGridViewColumnSortMode.NotSortable;

            colSubtotal.HeaderText = "Subtotal";
            colSubtotal.Name = "colSubtotal";
            colSubtotal.ReadOnly = true;
            colSubtotal.SortMode = DataGridViewColumnSortMode.NotSortable;

            colRemove.HeaderText = "Remove";
            colRemove.Name = "colRemove";
            colRemove.ReadOnly = true;
            colRemove.Text = "Remove";
            colRemove.UseColumnTextForButtonValue = true;

            lblGrandTotal.AutoSize = true;
            lblGrandTotal.Font = new System.Drawing.Font(
                "Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblGrandTotal.Location = new System.Drawing.Point(20, 672);
            lblGrandTotal.Name = "lblGrandTotal";
            lblGrandTotal.Size = new System.Drawing.Size(123, 19);
            lblGrandTotal.TabIndex = 13;
            lblGrandTotal.Text = "Grand Total: 0.00";

            btnSavePurchase.BackColor = System.Drawing.Color.Teal;
            btnSavePurchase.Location = new System.Drawing.Point(565, 660);
            btnSavePurchase.Name = "btnSavePurchase";
            btnSavePurchase.Size = new System.Drawing.Size(149, 42);
            btnSavePurchase.TabIndex = 14;
            btnSavePurchase.Text = "Save Purchase";
            btnSavePurchase.UseVisualStyleBackColor = false;
            btnSavePurchase.Click += new EventHandler(btnSavePurchase_Click);

            btnClose.BackColor = System.Drawing.Color.IndianRed;
            btnClose.Location = new System.Drawing.Point(745, 667);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(115, 34);
            btnClose.TabIndex = 15;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Plum;
            ClientSize = new System.Drawing.Size(884, 711);
            Controls.Add(lblPurchaseNumber);
            Controls.Add(txtPurchaseNumber);
            Controls.Add(lblSupplier);
            Controls.Add(cmbSupplier);
            Controls.Add(btnAddSupplier);
            Controls.Add(lblInvoiceNumber);
            Controls.Add(txtInvoiceNumber);
            Controls.Add(lblPurchaseDate);
            Controls.Add(dtPurchaseDate);
            Controls.Add(lblSearchProduct);
            Controls.Add(txtSearchProduct);
            Controls.Add(lblMatchingProducts);
            Controls.Add(dgvProducts);
            Controls.Add(lblPurchaseItems);
            Controls.Add(dgvPurchaseItems);
            Controls.Add(lblGrandTotal);
            Controls.Add(btnSavePurchase);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SupplierPurchaseForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Make New Purchase From Suppliers";

            ((ISupportInitialize)dgvProducts).EndInit();
            ((ISupportInitialize)dgvPurchaseItems).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
