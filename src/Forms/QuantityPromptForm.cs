/*
 * Asks how many units of a product to sell, showing its name, its price in shillings and the
 * available stock, with the unit name in singular or plural form. The constructor stores the stock
 * limit and the unit, fills the labels and preselects the quantity text. btnOk_Click checks the
 * value against 1 and against the stock limit, and only a value that passes reaches
 * SelectedQuantity before the dialog closes with OK. Enter and Escape are routed to the two
 * buttons from ProcessCmdKey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZo.Forms
{
    public class QuantityPromptForm : Form
    {
        /// <summary>
        /// Upper bound for an accepted quantity, fixed for the life of the dialog.
        /// </summary>
        private readonly int _maxStock;
        /// <summary>
        /// Never blank, because a null or whitespace unit is replaced by Piece in the constructor.
        /// </summary>
        private readonly string _unitOfMeasure;

        private NumericUpDown numQuantity;
        private Button btnOk;
        private Button btnCancel;

        private Label lblTitle;

        private Label lblProductCaption;
        private Label lblProductName;

        private Label lblPriceCaption;
        private Label lblSellingPrice;

        private Label lblStockCaption;
        private Label lblAvailableStock;

        /// <summary>
        /// Stays 1 unless OK succeeds, so callers should read it only after a DialogResult of OK.
        /// </summary>
        public int SelectedQuantity { get; private set; } = 1;

        public QuantityPromptForm(string productName,
                                  decimal sellingPrice,
                                  int maxStock,
                                  string unitOfMeasure)
        {
            InitializeComponent();

            _maxStock = maxStock;
            _unitOfMeasure = string.IsNullOrWhiteSpace(unitOfMeasure)
                ? "Piece"
                : unitOfMeasure;

            lblProductName.Text = productName;
            lblSellingPrice.Text = $"KES {sellingPrice:N2}";

            lblAvailableStock.Text =
                $"{maxStock:N0} {FormatUnitOfMeasure(maxStock)}";

            // The box's upper bound is not the stock, so quantities above the stock can be typed
            // and are refused only by the check in btnOk_Click.
            numQuantity.Minimum = 1;
            numQuantity.Maximum = 1000000;
            numQuantity.Value = 1;

            // Selecting the whole text makes the first keystroke replace the default 1.
            numQuantity.Select(
                0,
                numQuantity.Text.Length);
        }

        /// <summary>
        /// Countable units take their plural for every quantity other than 1, so both 0 and 5 give
        /// Pieces. Dozen, Pair, Set and the measured units stay unchanged, and any unlisted unit is
        /// returned exactly as stored.
        /// </summary>
        private string FormatUnitOfMeasure(int quantity)
        {
            return _unitOfMeasure switch
            {
                "Piece" => quantity == 1 ? "Piece" : "Pieces",
                "Unit" => quantity == 1 ? "Unit" : "Units",
                "Pack" => quantity == 1 ? "Pack" : "Packs",
                "Bundle" => quantity == 1 ? "Bundle" : "Bundles",
                "Box" => quantity == 1 ? "Box" : "Boxes",
                "Carton" => quantity == 1 ? "Carton" : "Cartons",
                "Roll" => quantity == 1 ? "Roll" : "Rolls",
                "Bottle" => quantity == 1 ? "Bottle" : "Bottles",
                "Can" => quantity == 1 ? "Can" : "Cans",
                "Bag" => quantity == 1 ? "Bag" : "Bags",
                "Dozen" => "Dozen",
                "Pair" => "Pair",
                "Set" => "Set",
                "Kilogram (kg)" => "Kilogram (kg)",
                "Gram (g)" => "Gram (g)",
                "Liter (L)" => "Liter (L)",
                "Milliliter (ml)" => "Milliliter (ml)",
                "Meter (m)" => "Meter (m)",
                _ => _unitOfMeasure
            };
        }

        private void btnOk_Click(object? sender, EventArgs e)
        {
            int quantity = (int)numQuantity.Value;

            if (quantity < 1)
            {
                CustomMessageBox.ShowBox(
                    "Invalid Quantity",
                    "Please enter a quantity greater than zero before continuing.",
                    CustomMessageType.Warning);

                numQuantity.Focus();
                numQuantity.Select(
                    0,
                    numQuantity.Text.Length);

                return;
            }

            // With 3 bottles in stock and 5 entered, the message reads "Only 3 Bottles are
            // available"; with 1 in stock it reads "Only 1 Bottle is available".
            if (quantity > _maxStock)
            {
                string unitLabel =
                    FormatUnitOfMeasure(_maxStock);

                string verb =
                    _maxStock == 1 ? "is" : "are";

                CustomMessageBox.ShowBox(
                    "Insufficient Stock",
                    $"Only {_maxStock:N0} {unitLabel} {verb} available in stock.\n\n" +
                    $"Please enter a quantity between 1 and {_maxStock:N0}.",
                    CustomMessageType.Warning);

                numQuantity.Focus();
                numQuantity.Select(
                    0,
                    numQuantity.Text.Length);

                return;
            }

            SelectedQuantity = quantity;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object? sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override bool ProcessCmdKey(
            ref Message msg,
            Keys keyData)
        {
            // Handled here before the focused control sees the key, so Enter confirms even while
            // the quantity box has focus; returning true stops any further handling of the key.
            if (keyData == Keys.Enter)
            {
                btnOk.PerformClick();
                return true;
            }

            if (keyData == Keys.Escape)
            {
                btnCancel.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        // ===============================
        // MANUAL DESIGNER CODE
        // ===============================

        private void InitializeComponent()
        {
            numQuantity = new NumericUpDown();
            btnOk = new Button();
            btnCancel = new Button();

            lblTitle = new Label();

            lblProductCaption = new Label();
            lblProductName = new Label();

            lblPriceCaption = new Label();
            lblSellingPrice = new Label();

            lblStockCaption = new Label();
            lblAvailableStock = new Label();

            ((System.ComponentModel.ISupportInitialize)numQuantity)
                .BeginInit();

            SuspendLayout();

            // 
            // numQuantity
            // 

            numQuantity.Font = new Font(
                "Segoe UI",
                12F);

            numQuantity.Location = new Point(20, 223);
            numQuantity.Name = "numQuantity";
            numQuantity.Size = new Size(280, 29);
            numQuantity.TabIndex = 1;

            // 
            // btnOk
            // 

            btnOk.BackColor = Color.Green;
            btnOk.Location = new Point(20, 278);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 35);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;

            // 
            // btnCancel
            // 

            btnCancel.BackColor = Color.IndianRed;
            btnCancel.Location = new Point(210, 278);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(90, 35);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;

            // 
            // lblTitle
            // 

            lblTitle.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);

            lblTitle.Location = new Point(20, 197);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(200, 25);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Enter Quantity";

            // 
            // lblProductCaption
            // 

            lblProductCaption.AutoSize = true;

            lblProductCaption.Font = new Font(
                "Segoe UI",
                9F);

            lblProductCaption.ForeColor =
                Color.DimGray;

            lblProductCaption.Location =
                new Point(20, 9);

            lblProductCaption.Name =
                "lblProductCaption";

            lblProductCaption.Size =
                new Size(49, 15);

            lblProductCaption.TabIndex = 1;

            lblProductCaption.Text =
                "Product";

            // 
            // lblProductName
            // 

            lblProductName.Font = new Font(
                "Segoe UI",
                11F,
                FontStyle.Bold);

            lblProductName.Location =
                new Point(20, 26);

            lblProductName.Name =
                "lblProductName";

            lblProductName.Size =
                new Size(280, 24);

            lblProductName.TabIndex = 2;

            lblProductName.Text =
                "Product Name";

            // 
            // lblPriceCaption
            // 

            lblPriceCaption.AutoSize = true;

            lblPriceCaption.Font = new Font(
                "Segoe UI",
                9F);

            lblPriceCaption.ForeColor =
                Color.DimGray;

            lblPriceCaption.Location =
                new Point(20, 67);

            lblPriceCaption.Name =
                "lblPriceCaption";

            lblPriceCaption.Size =
                new Size(71, 15);

            lblPriceCaption.TabIndex = 3;

            lblPriceCaption.Text =
                "Selling Price";

            // 
            // lblSellingPrice
            // 

            lblSellingPrice.Font = new Font(
                "Segoe UI",
                15F,
                FontStyle.Bold);

            lblSellingPrice.ForeColor =
                Color.Indigo;

            lblSellingPrice.Location =
                new Point(20, 84);

            lblSellingPrice.Name =
                "lblSellingPrice";

            lblSellingPrice.Size =
                new Size(280, 30);

            lblSellingPrice.TabIndex = 4;

            lblSellingPrice.Text =
                "KES 0.00";

            // 
            // lblStockCaption
            // 

            lblStockCaption.AutoSize = true;

            lblStockCaption.Font = new Font(
                "Segoe UI",
                9F);

            lblStockCaption.ForeColor =
                Color.DimGray;

            lblStockCaption.Location =
                new Point(20, 125);

            lblStockCaption.Name =
                "lblStockCaption";

            lblStockCaption.Size =
                new Size(87, 15);

            lblStockCaption.TabIndex = 5;

            lblStockCaption.Text =
                "Available Stock";

            // 
            // lblAvailableStock
            // 

            lblAvailableStock.BackColor =
                Color.FromArgb(192, 255, 192);

            lblAvailableStock.Font = new Font(
                "Segoe UI",
                12F,
                FontStyle.Bold);

            lblAvailableStock.Location =
                new Point(20, 146);

            lblAvailableStock.Name =
                "lblAvailableStock";

            lblAvailableStock.Size =
                new Size(280, 29);

            lblAvailableStock.TabIndex = 6;

            lblAvailableStock.Text =
                "0 Pieces";

            lblAvailableStock.TextAlign =
                ContentAlignment.MiddleCenter;

            // 
            // QuantityPromptForm
            // 

            BackColor = Color.Plum;

            ClientSize = new Size(334, 361);

            Controls.Add(lblTitle);

            Controls.Add(lblProductCaption);
            Controls.Add(lblProductName);

            Controls.Add(lblPriceCaption);
            Controls.Add(lblSellingPrice);

            Controls.Add(lblStockCaption);
            Controls.Add(lblAvailableStock);

            Controls.Add(numQuantity);

            Controls.Add(btnOk);
            Controls.Add(btnCancel);

            FormBorderStyle =
                FormBorderStyle.FixedDialog;

            MaximizeBox = false;
            MinimizeBox = false;

            Name = "QuantityPromptForm";

            ShowIcon = false;
            ShowInTaskbar = false;

            StartPosition =
                FormStartPosition.CenterParent;

            Text = "Quantity";

            ((System.ComponentModel.ISupportInitialize)numQuantity)
                .EndInit();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
