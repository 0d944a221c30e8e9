/*
 * Shows a filterable list of supplier stock purchases and opens a details dialog for a chosen row.
 * On load the supplier and product combos are bound, the date range is set to the first of the
 * current month through today, and the grid is filled. After that, any change to a filter control
 * calls LoadPurchaseHistory. That method re-queries SupplierPurchaseService, rebuilds every grid
 * row and recomputes the count and total labels. The _history list is the bridge between the grid
 * and the details dialog, because clicked row indexes are looked up in it.
 */
using DalriZo.Services;
using DalriZo.UI;
using DalriZo.Models;

namespace DalriZo.Forms
{
    public class StockPurchaseHistoryForm : Form
    {
        private readonly User _currentUser;

        private Label lblSupplier;
        private ComboBox cmbSupplier;

        private Label lblProduct;
        private ComboBox cmbSearchProduct;

        private Label lblFromDate;
        private DateTimePicker dtFromDate;

        private Label lblToDate;
        private DateTimePicker dtToDate;

        private Button btnClear;
        private Button btnClose;

        private Label lblRecordsFound;
        private Label lblTotalPurchaseValue;

        private DataGridView dgvPurchaseHistory;

        private DataGridViewTextBoxColumn colPurchaseNumber;
        private DataGridViewTextBoxColumn colSupplier;
        private DataGridViewTextBoxColumn colPurchaseDate;
        private DataGridViewTextBoxColumn colItems;
        private DataGridViewTextBoxColumn colGrandTotal;
        private DataGridViewTextBoxColumn colSupplierInvoice;
        private DataGridViewButtonColumn colAction;

        /// <summary>
        /// Holds the rows currently shown, in grid order, so a grid row index maps straight to an
        /// entry here.
        /// </summary>
        private List<PurchaseHistoryItem> _history = new();
        private List<Product> _products = new();

        private System.ComponentModel.IContainer components = null;

        public StockPurchaseHistoryForm(User currentUser)
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvPurchaseHistory);

            _currentUser = currentUser;

            // Filter handlers are attached before any data is bound, so the guards in
            // FilterChanged have to absorb the change events fired while the combos and dates are
            // being set up.
            Load += StockPurchaseHistoryForm_Load;
            btnClear.Click += btnClear_Click;
            cmbSupplier.SelectedIndexChanged += FilterChanged;
            dtFromDate.ValueChanged += FilterChanged;
            dtToDate.ValueChanged += FilterChanged;
            cmbSearchProduct.SelectedIndexChanged += FilterChanged;
            dgvPurchaseHistory.CellContentClick += dgvPurchaseHistory_CellContentClick;
        }

        private void StockPurchaseHistoryForm_Load(object? sender, EventArgs e)
        {
            LoadSuppliers();
            LoadProducts();

            dtFromDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtToDate.Value = DateTime.Today;

            LoadPurchaseHistory();
        }

        private void LoadSuppliers()
        {
            var suppliers = SupplierService.GetActiveSuppliers();

            // The placeholder with Id 0 stands for "no supplier filter", because
            // LoadPurchaseHistory ignores any Id that is not above zero.
            suppliers.Insert(0, new Supplier
            {
                Id = 0,
                Name = "All Suppliers"
            });

            cmbSupplier.DataSource = suppliers;
            cmbSupplier.DisplayMember = nameof(Supplier.Name);
            cmbSupplier.ValueMember = nameof(Supplier.Id);
            cmbSupplier.SelectedIndex = 0;
        }

        private void LoadProducts()
        {
            _products = ProductService.GetAllProducts();

            var list = new List<Product>();

            list.AddRange(_products);

            // Clearing the data source first makes the new DisplayMember and ValueMember take
            // effect when the list is rebound.
            cmbSearchProduct.DataSource = null;
            cmbSearchProduct.DisplayMember = nameof(Product.Name);
            cmbSearchProduct.ValueMember = nameof(Product.Id);
            cmbSearchProduct.DataSource = list;

            cmbSearchProduct.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSearchProduct.AutoCompleteSource = AutoCompleteSource.CustomSource;

            var source = new AutoCompleteStringCollection();

            foreach (var product in _products)
            {
                source.Add(product.Name);
            }

            cmbSearchProduct.AutoCompleteCustomSource = source;

            // Starting with no selected product means the first query applies no product filter.
            cmbSearchProduct.SelectedIndex = -1;
            cmbSearchProduct.Text = "";
        }

        private void LoadPurchaseHistory()
        {
            int? supplierId = null;

            // The pattern check skips non-int values and the 0 placeholder, so either case yields
            // a null supplier filter.
            if (cmbSupplier.SelectedValue is int selectedSupplierId &&
                selectedSupplierId > 0)
            {
                supplierId = selectedSupplierId;
            }

            string? productName = null;

            // Only an item actually picked from the list filters by product; typed text that
            // matches no item gives no product filter.
            if (cmbSearchProduct.SelectedItem is Product selectedProduct)
            {
                productName = selectedProduct.Name;
            }

            _history = SupplierPurchaseService.GetPurchaseHistory(
                supplierId,
                productName,
                dtFromDate.Value.Date,
                dtToDate.Value.Date);

            dgvPurchaseHistory.Rows.Clear();

            decimal totalValue = 0m;

            foreach (var item in _history)
            {
                // This runs one service call per purchase to build that row's item summary text.
                var supplierItemsDisplay =
                    SupplierPurchaseService.GetPurchaseItemsDisplay(item.PurchaseId);

                dgvPurchaseHistory.Rows.Add(
                    item.PurchaseNumber,
                    item.SupplierName,
                    item.PurchaseDate.ToString("dd/MM/yyyy"),
                    supplierItemsDisplay,
                    item.GrandTotal.ToString("N2"),
                    item.SupplierInvoice,
                    "View"
                );

                // Sums the decimal totals before formatting, so 1,500.00 and 2,250.50 add up to
                // exactly 3,750.50 on the label.
                totalValue += item.GrandTotal;
            }

            lblRecordsFound.Text = $"Records Found: {_history.Count}";
            lblTotalPurchaseValue.Text = $"Total Purchase Value: KES {totalValue:N2}";
        }

        private void FilterChanged(object? sender, EventArgs e)
        {
            // These guards skip reloads fired before the form has a window handle or before the
            // supplier list is bound.
            if (!IsHandleCreated)
                return;

            if (cmbSupplier.DataSource == null)
                return;

            LoadPurchaseHistory();
        }

        private void btnSearch_Click(object? sender, EventArgs e)
        {
            LoadPurchaseHistory();
        }

        private void btnClear_Click(object? sender, EventArgs e)
        {
            // Each assignment here may raise FilterChanged on its own. The explicit reload at the
            // end still refreshes the grid when no value actually changed.
            cmbSupplier.SelectedIndex = 0;
            cmbSearchProduct.SelectedIndex = -1;
            cmbSearchProduct.Text = "";

            dtFromDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtToDate.Value = DateTime.Today;

            LoadPurchaseHistory();
        }

        private void dgvPurchaseHistory_CellContentClick(
            object? sender,
            DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked.
            if (e.RowIndex < 0)
                return;

            if (dgvPurchaseHistory.Columns[e.ColumnIndex].Name != "colAction")
                return;

            // This works because rows were added in _history order and users cannot add or delete
            // rows.
            var selected = _history[e.RowIndex];

            using var detailsForm = new PurchaseDetailsForm(
                selected.PurchaseId,
                _currentUser);

            // The list is only re-queried when the dialog reports OK, so cancelling leaves the
            // current rows as they are.
            if (detailsForm.ShowDialog(this) == DialogResult.OK)
            {
                LoadPurchaseHistory();
            }
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container, when one exists, before the base form
            // disposes its controls.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. btnClose gets its Click handler here, while the other
        /// events are wired in the constructor. UseColumnTextForButtonValue makes every Action
        /// button read "View" regardless of the cell value.
        /// </summary>
        private void InitializeComponent()
        {
            var headerStyle = new DataGridViewCellStyle();
            var cellStyle = new DataGridViewCellStyle();
            var grandTotalStyle = new DataGridViewCellStyle();

            lblSupplier = new Label();
            cmbSupplier = new ComboBox();
            lblProduct = new Label();
            cmbSearchProduct = new ComboBox();
            lblFromDate = new Label();
            dtFromDate = new DateTimePicker();
            lblToDate = new Label();
            dtToDate = new DateTimePicker();
            btnClear = new Button();
            btnClose = new Button();
            lblRecordsFound = new Label();
            lblTotalPurchaseValue = new Label();
            dgvPurchaseHistory = new DataGridView();
            colPurchaseNumber = new DataGridViewTextBoxColumn();
            colSupplier = new DataGridViewTextBoxColumn();
            colPurchaseDate = new DataGridViewTextBoxColumn();
            colItems = new DataGridViewTextBoxColumn();
            colGrandTotal = new DataGridViewTextBoxColumn();
            colSupplierInvoice = new DataGridViewTextBoxColumn();
            colAction = new DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)dgvPurchaseHistory).BeginInit();
            SuspendLayout();

            // lblSupplier
            lblSupplier.AutoSize = true;
            lblSupplier.Location = new Point(20, 22);
            lblSupplier.Name = "lblSupplier";
            lblSupplier.Size = new Size(50, 15);
            lblSupplier.TabIndex = 0;
            lblSupplier.Text = "Supplier";

            // cmbSupplier
            cmbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSupplier.FormattingEnabled = true;
            cmbSupplier.Location = new Point(20, 42);
            cmbSupplier.Name = "cmbSupplier";
            cmbSupplier.Size = new Size(250, 23);
            cmbSupplier.TabIndex = 1;

            // lblProduct
            lblProduct.AutoSize = true;
            lblProduct.Location = new Point(290, 22);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(49, 15);
            lblProduct.TabIndex = 2;
            lblProduct.Text = "Product";

            // cmbSearchProduct
            cmbSearchProduct.FormattingEnabled = true;
            cmbSearchProduct.Location = new Point(290, 42);
            cmbSearchProduct.Name = "cmbSearchProduct";
            cmbSearchProduct.Size = new Size(250, 23);
            cmbSearchProduct.TabIndex = 3;

            // lblFromDate
            lblFromDate.AutoSize = true;
            lblFromDate.Location = new Point(560, 22);
            lblFromDate.Name = "lblFromDate";
            lblFromDate.Size = new Size(62, 15);
            lblFromDate.TabIndex = 4;
            lblFromDate.Text = "From Date";

            // dtFromDate
            dtFromDate.Format = DateTimePickerFormat.Short;
            dtFromDate.Location = new Point(560, 42);
            dtFromDate.Name = "dtFromDate";
            dtFromDate.Size = new Size(110, 23);
            dtFromDate.TabIndex = 5;

            // lblToDate
            lblToDate.AutoSize = true;
            lblToDate.Location = new Point(690, 22);
            lblToDate.Name = "lblToDate";
            lblToDate.Size = new Size(47, 15);
            lblToDate.TabIndex = 6;
            lblToDate.Text = "To Date";

            // dtToDate
            dtToDate.Format = DateTimePickerFormat.Short;
            dtToDate.Location = new Point(690, 42);
            dtToDate.Name = "dtToDate";
            dtToDate.Size = new Size(110, 23);
            dtToDate.TabIndex = 7;

            // btnClear
            btnClear.BackColor = Color.IndianRed;
            btnClear.FlatAppearance.BorderSize = 0;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            btnClear.ForeColor = Color.White;
            btnClear.Location = new Point(808, 39);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(90, 30);
            btnClear.TabIndex = 9;
            btnClear.Text = "Clear Filter";
            btnClear.UseVisualStyleBackColor = false;

            // btnClose
            btnClose.BackColor = Color.Firebrick;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(940, 595);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(115, 35);
            btnClose.TabIndex = 13;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;

            // lblRecordsFound
            lblRecordsFound.AutoSize = true;
            lblRecordsFound.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblRecordsFound.ForeColor = Color.Black;
            lblRecordsFound.Location = new Point(20, 575);
            lblRecordsFound.Name = "lblRecordsFound";
            lblRecordsFound.Size = new Size(124, 19);
            lblRecordsFound.TabIndex = 10;
            lblRecordsFound.Text = "Records Found: 0";

            // lblTotalPurchaseValue
            lblTotalPurchaseValue.AutoSize = true;
            lblTotalPurchaseValue.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            lblTotalPurchaseValue.ForeColor = Color.MediumVioletRed;
            lblTotalPurchaseValue.Location = new Point(193, 575);
            lblTotalPurchaseValue.Name = "lblTotalPurchaseValue";
            lblTotalPurchaseValue.Size = new Size(210, 19);
            lblTotalPurchaseValue.TabIndex = 11;
            lblTotalPurchaseValue.Text = "Total Purchase Value: KES 0.00";

            // dgvPurchaseHistory
            dgvPurchaseHistory.AllowUserToAddRows = false;
            dgvPurchaseHistory.AllowUserToDeleteRows = false;
            dgvPurchaseHistory.AllowUserToResizeRows = false;
            dgvPurchaseHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvPurchaseHistory.BackgroundColor = Color.White;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.MediumVioletRed;
            headerStyle.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dgvPurchaseHistory.ColumnHeadersDefaultCellStyle = headerStyle;
            dgvPurchaseHistory.ColumnHeadersHeight = 30;
            dgvPurchaseHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPurchaseHistory.Columns.AddRange(new DataGridViewColumn[]
            {
                colPurchaseNumber,
                colSupplier,
                colPurchaseDate,
                colItems,
                colGrandTotal,
                colSupplierInvoice,
                colAction
            });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Segoe UI", 9f);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.DarkTurquoise;
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.True;
            dgvPurchaseHistory.DefaultCellStyle = cellStyle;
            dgvPurchaseHistory.EnableHeadersVisualStyles = false;
            dgvPurchaseHistory.Location = new Point(20, 92);
            dgvPurchaseHistory.MultiSelect = false;
            dgvPurchaseHistory.Name = "dgvPurchaseHistory";
            dgvPurchaseHistory.ReadOnly = true;
            dgvPurchaseHistory.RowHeadersVisible = false;
            dgvPurchaseHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPurchaseHistory.Size = new Size(1035, 455);
            dgvPurchaseHistory.TabIndex = 12;

            // colPurchaseNumber
            colPurchaseNumber.HeaderText = "Purchase No";
            colPurchaseNumber.Name = "colPurchaseNumber";
            colPurchaseNumber.ReadOnly = true;
            colPurchaseNumber.Width = 170;

            // colSupplier
            colSupplier.HeaderText = "Supplier";
            colSupplier.Name = "colSupplier";
            colSupplier.ReadOnly = true;
            colSupplier.Width = 170;

            // colPurchaseDate
            colPurchaseDate.HeaderText = "Purchase Date";
            colPurchaseDate.Name = "colPurchaseDate";
            colPurchaseDate.ReadOnly = true;
            colPurchaseDate.Width = 145;

            // colItems
            colItems.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colItems.HeaderText = "Items";
            colItems.Name = "colItems";
            colItems.ReadOnly = true;

            // colGrandTotal
            grandTotalStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colGrandTotal.DefaultCellStyle = grandTotalStyle;
            colGrandTotal.HeaderText = "Grand Total";
            colGrandTotal.Name = "colGrandTotal";
            colGrandTotal.ReadOnly = true;
            colGrandTotal.Width = 120;

            // colSupplierInvoice
            colSupplierInvoice.HeaderText = "Supplier Invoice";
            colSupplierInvoice.Name = "colSupplierInvoice";
            colSupplierInvoice.ReadOnly = true;
            colSupplierInvoice.Width = 150;

            // colAction
            colAction.HeaderText = "Action";
            colAction.Name = "colAction";
            colAction.ReadOnly = true;
            colAction.Text = "View";
            colAction.UseColumnTextForButtonValue = true;
            colAction.Width = 90;

            // StockPurchaseHistoryForm
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(1078, 648);
            Controls.Add(lblSupplier);
            Controls.Add(cmbSupplier);
            Controls.Add(lblProduct);
            Controls.Add(cmbSearchProduct);
            Controls.Add(lblFromDate);
            Controls.Add(dtFromDate);
            Controls.Add(lblToDate);
            Controls.Add(dtToDate);
            Controls.Add(btnClear);
            Controls.Add(lblRecordsFound);
            Controls.Add(lblTotalPurchaseValue);
            Controls.Add(dgvPurchaseHistory);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StockPurchaseHistoryForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Stock Purchase History";
            ((System.ComponentModel.ISupportInitialize)dgvPurchaseHistory).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
