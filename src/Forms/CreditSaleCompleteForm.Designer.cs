namespace DalriZo.Forms
{
    partial class CreditSaleCompleteForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.Panel pnlCustomer;
        private System.Windows.Forms.Label lblCustomerTitle;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.Button btnCustomerAction;

        private System.Windows.Forms.Panel pnlItems;
        private System.Windows.Forms.Label lblItemsTitle;
        private System.Windows.Forms.DataGridView dgvSaleItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;

        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Label lblSubtotalTitle;
        private System.Windows.Forms.Label lblSubtotalValue;
        private System.Windows.Forms.Label lblDiscountTitle;
        private System.Windows.Forms.Label lblDiscountValue;
        private System.Windows.Forms.Label lblGrandTotalTitle;
        private System.Windows.Forms.Label lblGrandTotalValue;

        private System.Windows.Forms.Panel pnlCreditStatus;
        private System.Windows.Forms.Label lblCreditStatusTitle;
        private System.Windows.Forms.Label lblAmountPaidTitle;
        private System.Windows.Forms.Label lblAmountPaidValue;
        private System.Windows.Forms.Label lblBalanceTitle;
        private System.Windows.Forms.Label lblBalanceValue;
        private System.Windows.Forms.Label lblStatusValue;

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirmCreditSale;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            pnlMain = new System.Windows.Forms.Panel();
            pnlCreditStatus = new System.Windows.Forms.Panel();
            lblStatusValue = new System.Windows.Forms.Label();
            lblBalanceValue = new System.Windows.Forms.Label();
            lblBalanceTitle = new System.Windows.Forms.Label();
            lblAmountPaidValue = new System.Windows.Forms.Label();
            lblAmountPaidTitle = new System.Windows.Forms.Label();
            lblCreditStatusTitle = new System.Windows.Forms.Label();
            pnlSummary = new System.Windows.Forms.Panel();
            lblGrandTotalValue = new System.Windows.Forms.Label();
            lblGrandTotalTitle = new System.Windows.Forms.Label();
            lblDiscountValue = new System.Windows.Forms.Label();
            lblDiscountTitle = new System.Windows.Forms.Label();
            lblSubtotalValue = new System.Windows.Forms.Label();
            lblSubtotalTitle = new System.Windows.Forms.Label();
            pnlItems = new System.Windows.Forms.Panel();
            dgvSaleItems = new System.Windows.Forms.DataGridView();
            colProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblItemsTitle = new System.Windows.Forms.Label();
            pnlCustomer = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            btnCustomerAction = new System.Windows.Forms.Button();
            lblCustomerPhone = new System.Windows.Forms.Label();
            lblCustomerName = new System.Windows.Forms.Label();
            lblCustomerTitle = new System.Windows.Forms.Label();
            pnlHeader = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            pnlBottom = new System.Windows.Forms.Panel();
            btnConfirmCreditSale = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            pnlMain.SuspendLayout();
            pnlCreditStatus.SuspendLayout();
            pnlSummary.SuspendLayout();
            pnlItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvSaleItems).BeginInit();
            pnlCustomer.SuspendLayout();
            pnlHeader.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.BackColor = System.Drawing.Color.White;
            pnlMain.Controls.Add(pnlCreditStatus);
            pnlMain.Controls.Add(pnlSummary);
            pnlMain.Controls.Add(pnlItems);
            pnlMain.Controls.Add(pnlCustomer);
            pnlMain.Controls.Add(pnlHeader);
            pnlMain.Controls.Add(pnlBottom);
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(600, 700);
            pnlMain.TabIndex = 0;
            // 
            // pnlCreditStatus
            // 
            pnlCreditStatus.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            pnlCreditStatus.Controls.Add(lblStatusValue);
            pnlCreditStatus.Controls.Add(lblBalanceValue);
            pnlCreditStatus.Controls.Add(lblBalanceTitle);
            pnlCreditStatus.Controls.Add(lblAmountPaidValue);
            pnlCreditStatus.Controls.Add(lblAmountPaidTitle);
            pnlCreditStatus.Controls.Add(lblCreditStatusTitle);
            pnlCreditStatus.Dock = System.Windows.Forms.DockStyle.Top;
            pnlCreditStatus.Location = new System.Drawing.Point(0, 530);
            pnlCreditStatus.Name = "pnlCreditStatus";
            pnlCreditStatus.Padding = new System.Windows.Forms.Padding(15);
            pnlCreditStatus.Size = new System.Drawing.Size(600, 95);
            pnlCreditStatus.TabIndex = 4;
            // 
            // lblStatusValue
            // 
            lblStatusValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblStatusValue.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblStatusValue.ForeColor = System.Drawing.Color.DarkRed;
            lblStatusValue.Location = new System.Drawing.Point(430, 32);
            lblStatusValue.Name = "lblStatusValue";
            lblStatusValue.Size = new System.Drawing.Size(150, 25);
            lblStatusValue.TabIndex = 5;
            lblStatusValue.Text = "UNPAID";
            lblStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalanceValue
            // 
            lblBalanceValue.AutoSize = true;
            lblBalanceValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblBalanceValue.ForeColor = System.Drawing.Color.DarkRed;
            lblBalanceValue.Location = new System.Drawing.Point(310, 38);
            lblBalanceValue.Name = "lblBalanceValue";
            lblBalanceValue.Size = new System.Drawing.Size(55, 15);
            lblBalanceValue.TabIndex = 4;
            lblBalanceValue.Text = "KES 0.00";
            // 
            // lblBalanceTitle
            // 
            lblBalanceTitle.AutoSize = true;
            lblBalanceTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblBalanceTitle.Location = new System.Drawing.Point(220, 38);
            lblBalanceTitle.Name = "lblBalanceTitle";
            lblBalanceTitle.Size = new System.Drawing.Size(79, 15);
            lblBalanceTitle.TabIndex = 3;
            lblBalanceTitle.Text = "Balance Due:";
            // 
            // lblAmountPaidValue
            // 
            lblAmountPaidValue.AutoSize = true;
            lblAmountPaidValue.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblAmountPaidValue.Location = new System.Drawing.Point(110, 38);
            lblAmountPaidValue.Name = "lblAmountPaidValue";
            lblAmountPaidValue.Size = new System.Drawing.Size(50, 15);
            lblAmountPaidValue.TabIndex = 2;
            lblAmountPaidValue.Text = "KES 0.00";
            // 
            // lblAmountPaidTitle
            // 
            lblAmountPaidTitle.AutoSize = true;
            lblAmountPaidTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblAmountPaidTitle.Location = new System.Drawing.Point(15, 38);
            lblAmountPaidTitle.Name = "lblAmountPaidTitle";
            lblAmountPaidTitle.Size = new System.Drawing.Size(81, 15);
            lblAmountPaidTitle.TabIndex = 1;
            lblAmountPaidTitle.Text = "Amount Paid:";
            // 
            // lblCreditStatusTitle
            // 
            lblCreditStatusTitle.AutoSize = true;
            lblCreditStatusTitle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblCreditStatusTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblCreditStatusTitle.Location = new System.Drawing.Point(15, 8);
            lblCreditStatusTitle.Name = "lblCreditStatusTitle";
            lblCreditStatusTitle.Size = new System.Drawing.Size(92, 19);
            lblCreditStatusTitle.TabIndex = 0;
            lblCreditStatusTitle.Text = "CREDIT SALE";
            // 
            // pnlSummary
            // 
            pnlSummary.BackColor = System.Drawing.Color.White;
            pnlSummary.Controls.Add(lblGrandTotalValue);
            pnlSummary.Controls.Add(lblGrandTotalTitle);
            pnlSummary.Controls.Add(lblDiscountValue);
            pnlSummary.Controls.Add(lblDiscountTitle);
            pnlSummary.Controls.Add(lblSubtotalValue);
            pnlSummary.Controls.Add(lblSubtotalTitle);
            pnlSummary.Dock = System.Windows.Forms.DockStyle.Top;
            pnlSummary.Location = new System.Drawing.Point(0, 425);
            pnlSummary.Name = "pnlSummary";
            pnlSummary.Padding = new System.Windows.Forms.Padding(15);
            pnlSummary.Size = new System.Drawing.Size(600, 105);
            pnlSummary.TabIndex = 3;
            // 
            // lblGrandTotalValue
            // 
            lblGrandTotalValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblGrandTotalValue.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblGrandTotalValue.ForeColor = System.Drawing.Color.FromArgb(35, 35, 35);
            lblGrandTotalValue.Location = new System.Drawing.Point(380, 64);
            lblGrandTotalValue.Name = "lblGrandTotalValue";
            lblGrandTotalValue.Size = new System.Drawing.Size(200, 24);
            lblGrandTotalValue.TabIndex = 5;
            lblGrandTotalValue.Text = "KES 0.00";
            lblGrandTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGrandTotalTitle
            // 
            lblGrandTotalTitle.AutoSize = true;
            lblGrandTotalTitle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblGrandTotalTitle.ForeColor = System.Drawing.Color.FromArgb(35, 35, 35);
            lblGrandTotalTitle.Location = new System.Drawing.Point(15, 66);
            lblGrandTotalTitle.Name = "lblGrandTotalTitle";
            lblGrandTotalTitle.Size = new System.Drawing.Size(114, 20);
            lblGrandTotalTitle.TabIndex = 4;
            lblGrandTotalTitle.Text = "CREDIT TOTAL:";
            // 
            // lblDiscountValue
            // 
            lblDiscountValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblDiscountValue.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblDiscountValue.Location = new System.Drawing.Point(400, 37);
            lblDiscountValue.Name = "lblDiscountValue";
            lblDiscountValue.Size = new System.Drawing.Size(180, 20);
            lblDiscountValue.TabIndex = 3;
            lblDiscountValue.Text = "KES 0.00";
            lblDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscountTitle
            // 
            lblDiscountTitle.AutoSize = true;
            lblDiscountTitle.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblDiscountTitle.Location = new System.Drawing.Point(15, 37);
            lblDiscountTitle.Name = "lblDiscountTitle";
            lblDiscountTitle.Size = new System.Drawing.Size(57, 15);
            lblDiscountTitle.TabIndex = 2;
            lblDiscountTitle.Text = "Discount:";
            // 
            // lblSubtotalValue
            // 
            lblSubtotalValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblSubtotalValue.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblSubtotalValue.Location = new System.Drawing.Point(400, 12);
            lblSubtotalValue.Name = "lblSubtotalValue";
            lblSubtotalValue.Size = new System.Drawing.Size(180, 20);
            lblSubtotalValue.TabIndex = 1;
            lblSubtotalValue.Text = "KES 0.00";
            lblSubtotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubtotalTitle
            // 
            lblSubtotalTitle.AutoSize = true;
            lblSubtotalTitle.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblSubtotalTitle.Location = new System.Drawing.Point(15, 12);
            lblSubtotalTitle.Name = "lblSubtotalTitle";
            lblSubtotalTitle.Size = new System.Drawing.Size(54, 15);
            lblSubtotalTitle.TabIndex = 0;
            lblSubtotalTitle.Text = "Subtotal:";
            // 
            // pnlItems
            // 
            pnlItems.BackColor = System.Drawing.Color.White;
            pnlItems.Controls.Add(dgvSaleItems);
            pnlItems.Controls.Add(lblItemsTitle);
            pnlItems.Dock = System.Windows.Forms.DockStyle.Top;
            pnlItems.Location = new System.Drawing.Point(0, 165);
            pnlItems.Name = "pnlItems";
            pnlItems.Padding = new System.Windows.Forms.Padding(10);
            pnlItems.Size = new System.Drawing.Size(600, 260);
            pnlItems.TabIndex = 2;
            // 
            // dgvSaleItems
            // 
            dgvSaleItems.AllowUserToAddRows = false;
            dgvSaleItems.AllowUserToDeleteRows = false;
            dgvSaleItems.AllowUserToResizeRows = false;
            dgvSaleItems.BackgroundColor = System.Drawing.Color.White;
            dgvSaleItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvSaleItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSaleItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colProduct, colQuantity, colPrice, colTotal });
            dgvSaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvSaleItems.Location = new System.Drawing.Point(10, 40);
            dgvSaleItems.MultiSelect = false;
            dgvSaleItems.Name = "dgvSaleItems";
            dgvSaleItems.ReadOnly = true;
            dgvSaleItems.RowHeadersVisible = false;
            dgvSaleItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvSaleItems.Size = new System.Drawing.Size(580, 210);
            dgvSaleItems.TabIndex = 1;
            // 
            // colProduct
            // 
            colProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colProduct.HeaderText = "Product / Service";
            colProduct.Name = "colProduct";
            colProduct.ReadOnly = true;
            // 
            // colQuantity
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colQuantity.DefaultCellStyle = dataGridViewCellStyle1;
            colQuantity.HeaderText = "Qty";
            colQuantity.Name = "colQuantity";
            colQuantity.ReadOnly = true;
            colQuantity.Width = 60;
            // 
            // colPrice
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            colPrice.DefaultCellStyle = dataGridViewCellStyle2;
            colPrice.HeaderText = "Price";
            colPrice.Name = "colPrice";
            colPrice.ReadOnly = true;
            colPrice.Width = 110;
            // 
            // colTotal
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            colTotal.DefaultCellStyle = dataGridViewCellStyle3;
            colTotal.HeaderText = "Total";
            colTotal.Name = "colTotal";
            colTotal.ReadOnly = true;
            colTotal.Width = 120;
            // 
            // lblItemsTitle
            // 
            lblItemsTitle.Dock = System.Windows.Forms.DockStyle.Top;
            lblItemsTitle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            lblItemsTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblItemsTitle.Location = new System.Drawing.Point(10, 10);
            lblItemsTitle.Name = "lblItemsTitle";
            lblItemsTitle.Size = new System.Drawing.Size(580, 30);
            lblItemsTitle.TabIndex = 0;
            lblItemsTitle.Text = "SALE ITEMS";
            lblItemsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCustomer
            // 
            pnlCustomer.BackColor = System.Drawing.Color.WhiteSmoke;
            pnlCustomer.Controls.Add(label1);
            pnlCustomer.Controls.Add(btnCustomerAction);
            pnlCustomer.Controls.Add(lblCustomerPhone);
            pnlCustomer.Controls.Add(lblCustomerName);
            pnlCustomer.Controls.Add(lblCustomerTitle);
            pnlCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            pnlCustomer.Location = new System.Drawing.Point(0, 65);
            pnlCustomer.Name = "pnlCustomer";
            pnlCustomer.Padding = new System.Windows.Forms.Padding(15);
            pnlCustomer.Size = new System.Drawing.Size(600, 100);
            pnlCustomer.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.DimGray;
            label1.Location = new System.Drawing.Point(15, 53);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 15);
            label1.TabIndex = 4;
            label1.Text = "Number:";
            // 
            // btnCustomerAction
            // 
            btnCustomerAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCustomerAction.BackColor = System.Drawing.Color.LightSteelBlue;
            btnCustomerAction.FlatAppearance.BorderSize = 0;
            btnCustomerAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustomerAction.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnCustomerAction.ForeColor = System.Drawing.Color.FromArgb(35, 35, 35);
            btnCustomerAction.Location = new System.Drawing.Point(445, 30);
            btnCustomerAction.Name = "btnCustomerAction";
            btnCustomerAction.Size = new System.Drawing.Size(130, 35);
            btnCustomerAction.TabIndex = 3;
            btnCustomerAction.Text = "Add Customer";
            btnCustomerAction.UseVisualStyleBackColor = false;
            // 
            // lblCustomerPhone
            // 
            lblCustomerPhone.AutoSize = true;
            lblCustomerPhone.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblCustomerPhone.ForeColor = System.Drawing.Color.DimGray;
            lblCustomerPhone.Location = new System.Drawing.Point(15, 73);
            lblCustomerPhone.Name = "lblCustomerPhone";
            lblCustomerPhone.Size = new System.Drawing.Size(29, 15);
            lblCustomerPhone.TabIndex = 2;
            lblCustomerPhone.Text = "N/A";
            // 
            // lblCustomerName
            // 
            lblCustomerName.AutoSize = true;
            lblCustomerName.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblCustomerName.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblCustomerName.Location = new System.Drawing.Point(15, 27);
            lblCustomerName.Name = "lblCustomerName";
            lblCustomerName.Size = new System.Drawing.Size(133, 20);
            lblCustomerName.TabIndex = 1;
            lblCustomerName.Text = "Walk-in Customer";
            // 
            // lblCustomerTitle
            // 
            lblCustomerTitle.AutoSize = true;
            lblCustomerTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblCustomerTitle.ForeColor = System.Drawing.Color.DimGray;
            lblCustomerTitle.Location = new System.Drawing.Point(15, 10);
            lblCustomerTitle.Name = "lblCustomerTitle";
            lblCustomerTitle.Size = new System.Drawing.Size(71, 15);
            lblCustomerTitle.TabIndex = 0;
            lblCustomerTitle.Text = "CUSTOMER";
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.DarkCyan;
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(600, 65);
            pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(600, 65);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "CREDIT SALE";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = System.Drawing.Color.White;
            pnlBottom.Controls.Add(btnConfirmCreditSale);
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBottom.Location = new System.Drawing.Point(0, 625);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new System.Drawing.Size(600, 75);
            pnlBottom.TabIndex = 5;
            // 
            // btnConfirmCreditSale
            // 
            btnConfirmCreditSale.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnConfirmCreditSale.BackColor = System.Drawing.Color.Gold;
            btnConfirmCreditSale.FlatAppearance.BorderSize = 0;
            btnConfirmCreditSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnConfirmCreditSale.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnConfirmCreditSale.ForeColor = System.Drawing.Color.Black;
            btnConfirmCreditSale.Location = new System.Drawing.Point(395, 18);
            btnConfirmCreditSale.Name = "btnConfirmCreditSale";
            btnConfirmCreditSale.Size = new System.Drawing.Size(180, 40);
            btnConfirmCreditSale.TabIndex = 1;
            btnConfirmCreditSale.Text = "Confirm Credit Sale";
            btnConfirmCreditSale.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCancel.BackColor = System.Drawing.Color.IndianRed;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(15, 18);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(120, 40);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // CreditSaleCompleteForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(600, 700);
            Controls.Add(pnlMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreditSaleCompleteForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Complete Credit Sale";
            pnlMain.ResumeLayout(false);
            pnlCreditStatus.ResumeLayout(false);
            pnlCreditStatus.PerformLayout();
            pnlSummary.ResumeLayout(false);
            pnlSummary.PerformLayout();
            pnlItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvSaleItems).EndInit();
            pnlCustomer.ResumeLayout(false);
            pnlCustomer.PerformLayout();
            pnlHeader.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label label1;
    }
}
