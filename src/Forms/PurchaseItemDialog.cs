/*
 * Lets the user enter or edit one purchase line in a modal dialog. A PurchaseItem is either built
 * from a ProductGridItem or taken as given, then copied into the spin boxes by LoadPurchaseItem. A
 * subtotal label is kept in step with the inputs while the user types. The item's Quantity,
 * BuyingPrice and SellingPrice are written back only when OK passes its check, and Cancel leaves
 * the item untouched.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DalriZo.Models;

namespace DalriZo.Forms
{
    public class PurchaseItemDialog : Form
    {
        private Label lblProductCaption;
        private Label lblProductName;

        private Label lblQuantity;
        private NumericUpDown nudQuantity;

        private Label lblBuyingPrice;
        private NumericUpDown nudBuyingPrice;

        private Label lblSellingPrice;
        private NumericUpDown nudSellingPrice;

        private Label lblSubtotalCaption;
        private Label lblSubtotal;

        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Holds the line being edited; when the dialog is opened with an existing item this is the
        /// caller's same object, so a confirmed OK changes it in place.
        /// </summary>
        public PurchaseItem PurchaseItem { get; private set; }

        private System.ComponentModel.IContainer components = null;

        public PurchaseItemDialog(ProductGridItem product)
        {
            InitializeComponent();

            // A new line starts at quantity 1, with the product's buying price and its Price as
            // the selling price.
            PurchaseItem = new PurchaseItem
            {
                ProductId = product.Id,
                ProductName = product.Name,
                Barcode = product.Barcode,
                Quantity = 1,
                BuyingPrice = product.BuyingPrice,
                SellingPrice = product.Price
            };

            // Runs before the handlers below are attached, so filling the controls does not fire
            // repeated subtotal updates; LoadPurchaseItem computes the subtotal once itself.
            LoadPurchaseItem();

            nudQuantity.ValueChanged += Input_ValueChanged;
            nudBuyingPrice.ValueChanged += Input_ValueChanged;
            nudSellingPrice.ValueChanged += Input_ValueChanged;

            nudQuantity.TextChanged += Input_TextChanged;
            nudBuyingPrice.TextChanged += Input_TextChanged;
            nudSellingPrice.TextChanged += Input_TextChanged;

            nudBuyingPrice.MouseDown += NumericInput_MouseDown;
            nudSellingPrice.MouseDown += NumericInput_MouseDown;
        }

        public PurchaseItemDialog(PurchaseItem item)
        {
            InitializeComponent();

            PurchaseItem = item;
            LoadPurchaseItem();

            nudQuantity.ValueChanged += Input_ValueChanged;
            nudBuyingPrice.ValueChanged += Input_ValueChanged;
            nudSellingPrice.ValueChanged += Input_ValueChanged;

            nudQuantity.TextChanged += Input_TextChanged;
            nudBuyingPrice.TextChanged += Input_TextChanged;
            nudSellingPrice.TextChanged += Input_TextChanged;

            nudBuyingPrice.MouseDown += NumericInput_MouseDown;
            nudSellingPrice.MouseDown += NumericInput_MouseDown;
        }

        /// <summary>
        /// Setting Value outside a control's Minimum and Maximum throws, so the item must hold a
        /// quantity from 1 to 100000 and prices from 0 to 100000000.
        /// </summary>
        private void LoadPurchaseItem()
        {
            lblProductName.Text = PurchaseItem.ProductName;
            nudQuantity.Value = PurchaseItem.Quantity;
            nudBuyingPrice.Value = PurchaseItem.BuyingPrice;
            nudSellingPrice.Value = PurchaseItem.SellingPrice;

            UpdateSubtotal();
        }

        private void NumericInput_MouseDown(object? sender, MouseEventArgs e)
        {
            if (sender is not NumericUpDown control)
                return;

            // The selection is deferred until the mouse message has been handled, because the
            // control's own click handling would otherwise place the caret over a selection made
            // here.
            BeginInvoke(new Action(() =>
            {
                control.Select(0, control.Text.Length);
            }));
        }

        private void Input_ValueChanged(object? sender, EventArgs e)
        {
            UpdateSubtotal();
        }

        /// <summary>
        /// Value is committed only when editing ends, so TextChanged is also handled to keep the
        /// subtotal live on every keystroke.
        /// </summary>
        private void Input_TextChanged(object? sender, EventArgs e)
        {
            UpdateSubtotal();
        }

        /// <summary>
        /// Reads the typed text rather than Value, so unfinished edits count, and unparsable text
        /// leaves 0, which shows KES 0.00. For example, 3 units at 1,250.50 give KES 3,751.50,
        /// because the default number style accepts the thousands separator. The selling price is
        /// not part of the subtotal.
        /// </summary>
        private void UpdateSubtotal()
        {
            decimal quantity = 0;
            decimal buyingPrice = 0;

            decimal.TryParse(nudQuantity.Text, out quantity);
            decimal.TryParse(nudBuyingPrice.Text, out buyingPrice);

            decimal subtotal = quantity * buyingPrice;

            lblSubtotal.Text = $"KES {subtotal:N2}";
        }

        private void btnOK_Click(object? sender, EventArgs e)
        {
            if (nudQuantity.Value <= 0)
            {
                CustomMessageBox.ShowBox("Invalid Quantity", "Please enter a quantity greater than zero before continuing.", CustomMessageType.Warning);
                nudQuantity.Focus();
                return;
            }

            // The quantity box has no decimal places, so the cast only drops a zero fraction.
            PurchaseItem.Quantity = (int)nudQuantity.Value;
            PurchaseItem.BuyingPrice = nudBuyingPrice.Value;
            PurchaseItem.SellingPrice = nudSellingPrice.Value;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object? sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // ===============================
        // MANUAL DESIGNER CODE
        // ===============================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblProductCaption = new Label();

            lblProductName = new Label();

            lblQuantity = new Label();

            nudQuantity = new NumericUpDown();

            lblBuyingPrice = new Label();

            nudBuyingPrice = new NumericUpDown();

            lblSellingPrice = new Label();

            nudSellingPrice = new NumericUpDown();

            lblSubtotalCaption = new Label();

            lblSubtotal = new Label();

            btnOK = new Button();

            btnCancel = new Button();

            ((System.ComponentModel.ISupportInitialize)nudQuantity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudBuyingPrice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudSellingPrice).BeginInit();

            SuspendLayout();

            // 
            // lblProductCaption
            // 

            lblProductCaption.AutoSize = true;
            lblProductCaption.Location = new Point(20, 20);
            lblProductCaption.Name = "lblProductCaption";
            lblProductCaption.Size = new Size(49, 15);
            lblProductCaption.TabIndex = 0;
            lblProductCaption.Text = "Product";

            // 
            // lblProductName
            // 

            lblProductName.BackColor = Color.GhostWhite;
            lblProductName.BorderStyle = BorderStyle.FixedSingle;
            lblProductName.Location = new Point(20, 42);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new Size(360, 28);
            lblProductName.TabIndex = 1;
            lblProductName.TextAlign = ContentAlignment.MiddleLeft;

            // 
            // lblQuantity
            // 

            lblQuantity.AutoSize = true;
            lblQuantity.Location = new Point(20, 90);
            lblQuantity.Name = "lblQuantity";
            lblQuantity.Size = new Size(53, 15);
            lblQuantity.TabIndex = 2;
            lblQuantity.Text = "Quantity";

            // 
            // nudQuantity
            // 

            nudQuantity.Location = new Point(20, 112);
            nudQuantity.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            nudQuantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudQuantity.Name = "nudQuantity";
            nudQuantity.Size = new Size(120, 23);
            nudQuantity.TabIndex = 3;
            nudQuantity.Value = new decimal(new int[] { 1, 0, 0, 0 });

            // 
            // lblBuyingPrice
            // 

            lblBuyingPrice.AutoSize = true;
            lblBuyingPrice.Location = new Point(20, 150);
            lblBuyingPrice.Name = "lblBuyingPrice";
            lblBuyingPrice.Size = new Size(73, 15);
            lblBuyingPrice.TabIndex = 4;
            lblBuyingPrice.Text = "Buying Price";

            // 
            // nudBuyingPrice
            // 

            nudBuyingPrice.DecimalPlaces = 2;
            nudBuyingPrice.Location = new Point(20, 172);
            nudBuyingPrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            nudBuyingPrice.Name = "nudBuyingPrice";
            nudBuyingPrice.Size = new Size(180, 23);
            nudBuyingPrice.TabIndex = 5;
            nudBuyingPrice.ThousandsSeparator = true;

            // 
            // lblSellingPrice
            // 

            lblSellingPrice.AutoSize = true;
            lblSellingPrice.Location = new Point(20, 210);
            lblSellingPrice.Name = "lblSellingPrice";
            lblSellingPrice.Size = new Size(71, 15);
            lblSellingPrice.TabIndex = 6;
            lblSellingPrice.Text = "Selling Price";

            // 
            // nudSellingPrice
            // 

            nudSellingPrice.DecimalPlaces = 2;
            nudSellingPrice.Location = new Point(20, 232);
            nudSellingPrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            nudSellingPrice.Name = "nudSellingPrice";
            nudSellingPrice.Size = new Size(180, 23);
            nudSellingPrice.TabIndex = 7;
            nudSellingPrice.ThousandsSeparator = true;

            // 
            // lblSubtotalCaption
            // 

            lblSubtotalCaption.AutoSize = true;
            lblSubtotalCaption.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblSubtotalCaption.Location = new Point(20, 280);
            lblSubtotalCaption.Name = "lblSubtotalCaption";
            lblSubtotalCaption.Size = new Size(65, 19);
            lblSubtotalCaption.TabIndex = 8;
            lblSubtotalCaption.Text = "Subtotal";

            // 
            // lblSubtotal
            // 

            lblSubtotal.BackColor = Color.GhostWhite;
            lblSubtotal.BorderStyle = BorderStyle.FixedSingle;
            lblSubtotal.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblSubtotal.Location = new Point(20, 305);
            lblSubtotal.Name = "lblSubtotal";
            lblSubtotal.Size = new Size(360, 40);
            lblSubtotal.TabIndex = 9;
            lblSubtotal.Text = "KES 0.00";
            lblSubtotal.TextAlign = ContentAlignment.MiddleCenter;

            // 
            // btnOK
            // 

            btnOK.BackColor = Color.Cyan;
            btnOK.Location = new Point(120, 365);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(120, 36);
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;

            // 
            // btnCancel
            // 

            btnCancel.Location = new Point(260, 365);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(120, 36);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            // 
            // PurchaseItemDialog
            // 

            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            CancelButton = btnCancel;
            ClientSize = new Size(404, 421);

            Controls.Add(lblProductCaption);
            Controls.Add(lblProductName);

            Controls.Add(lblQuantity);
            Controls.Add(nudQuantity);

            Controls.Add(lblBuyingPrice);
            Controls.Add(nudBuyingPrice);

            Controls.Add(lblSellingPrice);
            Controls.Add(nudSellingPrice);

            Controls.Add(lblSubtotalCaption);
            Controls.Add(lblSubtotal);

            Controls.Add(btnOK);
            Controls.Add(btnCancel);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PurchaseItemDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Purchase Item";

            ((System.ComponentModel.ISupportInitialize)nudQuantity).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudBuyingPrice).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudSellingPrice).EndInit();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
