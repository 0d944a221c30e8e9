/*
 * Read-only stock overview: every product with its stock level, the totals (units, inventory value
 * at buying and selling price) and the low-stock items. Rows use InventoryForm's thresholds: stock
 * 0 is out of stock (LightCoral), any other stock of 5 or less is low (Khaki).
 */
using System.ComponentModel;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class StockForm : Form
    {
        private const int LowStockThreshold = 5;

        private Label lblProducts;
        private Label lblUnits;
        private Label lblInventoryValue;
        private Label lblRetailValue;
        private Label lblLowStock;
        private Label lblOutOfStock;
        private CheckBox chkLowStockOnly;
        private DataGridView dgvStock;
        private Button btnClose;

        private List<ProductGridItem> _products = new List<ProductGridItem>();

        private IContainer components = null;

        public StockForm()
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvStock);
            dgvStock.DataBindingComplete += (s, e) => FormatGrid();
            chkLowStockOnly.CheckedChanged += (s, e) => BindGrid();
            LoadStock();
        }

        private void LoadStock()
        {
            try
            {
                _products = new List<ProductGridItem>();
                foreach (dynamic p in ProductService.GetAllProductsWithCategory())
                {
                    _products.Add(new ProductGridItem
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
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Load Stock",
                    $"The stock levels could not be loaded.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }

            lblProducts.Text = $"Products: {_products.Count}";
            lblUnits.Text = $"Units in Stock: {_products.Sum(p => p.Stock):N0}";
            lblInventoryValue.Text = $"Inventory Value (Cost): KES {_products.Sum(p => p.Stock * p.BuyingPrice):N2}";
            lblRetailValue.Text = $"Inventory Value (Selling): KES {_products.Sum(p => p.Stock * p.Price):N2}";
            lblLowStock.Text = $"Low Stock: {_products.Count(p => p.Stock != 0 && p.Stock <= LowStockThreshold)}";
            lblOutOfStock.Text = $"Out of Stock: {_products.Count(p => p.Stock == 0)}";

            BindGrid();
        }

        private void BindGrid()
        {
            var list = chkLowStockOnly.Checked
                ? _products.Where(p => p.Stock <= LowStockThreshold).OrderBy(p => p.Stock).ToList()
                : _products;

            dgvStock.DataSource = null;
            dgvStock.Columns.Clear();
            dgvStock.DataSource = list;
            DataGridViewTheme.Apply(dgvStock);

            FormatGrid();
        }

        // Runs after every bind, as the columns may be generated only once the grid is shown.
        private void FormatGrid()
        {
            if (dgvStock.Columns["Id"] != null)
                dgvStock.Columns["Id"].Visible = false;
            if (dgvStock.Columns["BuyingPrice"] != null)
                dgvStock.Columns["BuyingPrice"].HeaderText = "Buying Price";
            if (dgvStock.Columns["Price"] != null)
                dgvStock.Columns["Price"].HeaderText = "Selling Price";
            if (dgvStock.Columns["UnitOfMeasure"] != null)
                dgvStock.Columns["UnitOfMeasure"].HeaderText = "Unit";
            if (dgvStock.Columns["IsActive"] != null)
                dgvStock.Columns["IsActive"].HeaderText = "Active";
            dgvStock.ClearSelection();

            foreach (DataGridViewRow row in dgvStock.Rows)
            {
                if (row.DataBoundItem is not ProductGridItem item)
                    continue;

                if (item.Stock == 0)
                {
                    row.DefaultCellStyle.BackColor = Color.LightCoral;
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (item.Stock <= LowStockThreshold)
                {
                    row.DefaultCellStyle.BackColor = Color.Khaki;
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private static Label SummaryLabel(string name, int x, int y)
        {
            return new Label
            {
                AutoSize = true,
                Font = new Font("Segoe UI", 10F, FontStyle.Bold),
                Location = new Point(x, y),
                Name = name
            };
        }

        private void InitializeComponent()
        {
            lblProducts = SummaryLabel("lblProducts", 20, 15);
            lblUnits = SummaryLabel("lblUnits", 20, 40);
            lblInventoryValue = SummaryLabel("lblInventoryValue", 250, 15);
            lblRetailValue = SummaryLabel("lblRetailValue", 250, 40);
            lblLowStock = SummaryLabel("lblLowStock", 620, 15);
            lblOutOfStock = SummaryLabel("lblOutOfStock", 620, 40);
            chkLowStockOnly = new CheckBox();
            dgvStock = new DataGridView();
            btnClose = new Button();
            ((ISupportInitialize)dgvStock).BeginInit();
            SuspendLayout();

            chkLowStockOnly.AutoSize = true;
            chkLowStockOnly.Location = new Point(20, 72);
            chkLowStockOnly.Name = "chkLowStockOnly";
            chkLowStockOnly.TabIndex = 0;
            chkLowStockOnly.Text = "Show low and out of stock items only";

            dgvStock.AllowUserToAddRows = false;
            dgvStock.AllowUserToDeleteRows = false;
            dgvStock.AllowUserToResizeRows = false;
            dgvStock.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvStock.BackgroundColor = Color.White;
            dgvStock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvStock.Location = new Point(20, 100);
            dgvStock.MultiSelect = false;
            dgvStock.Name = "dgvStock";
            dgvStock.ReadOnly = true;
            dgvStock.RowHeadersVisible = false;
            dgvStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvStock.Size = new Size(840, 380);
            dgvStock.TabIndex = 1;

            btnClose.BackColor = Color.OrangeRed;
            btnClose.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(750, 490);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(110, 34);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(880, 540);
            Controls.Add(lblProducts);
            Controls.Add(lblUnits);
            Controls.Add(lblInventoryValue);
            Controls.Add(lblRetailValue);
            Controls.Add(lblLowStock);
            Controls.Add(lblOutOfStock);
            Controls.Add(chkLowStockOnly);
            Controls.Add(dgvStock);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StockForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Stock";
            ((ISupportInitialize)dgvStock).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
