using System.Windows.Forms;

namespace DalriZo.Forms
{
    partial class AddPastSaleFom
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            cmbProducts = new ComboBox();
            txtQty = new TextBox();
            btnAddProduct = new Button();
            btnAddService = new Button();
            dgvCart = new DataGridView();
            btnAddCustomer = new Button();
            lblCustomer = new Label();
            dtSaleDate = new DateTimePicker();
            lblTotal = new Label();
            btnSave = new Button();
            label1 = new Label();
            label2 = new Label();
            lblServiceName = new Label();
            txtServiceName = new TextBox();
            lblServicePrice = new Label();
            txtServicePrice = new TextBox();
            lblServiceCategory = new Label();
            cmbServiceCategory = new ComboBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            rbPaid = new RadioButton();
            rbUnpaid = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)dgvCart).BeginInit();
            SuspendLayout();
            // 
            // cmbProducts
            // 
            cmbProducts.Location = new Point(20, 26);
            cmbProducts.Name = "cmbProducts";
            cmbProducts.Size = new Size(300, 23);
            cmbProducts.TabIndex = 0;
            // 
            // txtQty
            // 
            txtQty.Location = new Point(337, 26);
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(60, 23);
            txtQty.TabIndex = 1;
            txtQty.Text = "1";
            // 
            // btnAddProduct
            // 
            btnAddProduct.BackColor = Color.Cyan;
            btnAddProduct.Location = new Point(415, 22);
            btnAddProduct.Name = "btnAddProduct";
            btnAddProduct.Size = new Size(120, 29);
            btnAddProduct.TabIndex = 2;
            btnAddProduct.Text = "Add Product";
            btnAddProduct.UseVisualStyleBackColor = false;
            btnAddProduct.Click += btnAddProduct_Click;
            // 
            // btnAddService
            // 
            btnAddService.BackColor = Color.Teal;
            btnAddService.Location = new Point(213, 478);
            btnAddService.Name = "btnAddService";
            btnAddService.Size = new Size(158, 31);
            btnAddService.TabIndex = 13;
            btnAddService.Text = "Add Service";
            btnAddService.UseVisualStyleBackColor = false;
            btnAddService.Click += btnAddService_Click;
            // 
            // dgvCart
            // 
            dgvCart.AllowUserToAddRows = false;
            dgvCart.AllowUserToDeleteRows = false;
            dgvCart.AllowUserToResizeRows = false;
            dgvCart.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCart.BackgroundColor = Color.White;
            dgvCart.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvCart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvCart.ColumnHeadersHeight = 35;
            dgvCart.EnableHeadersVisualStyles = false;
            dgvCart.Location = new Point(20, 60);
            dgvCart.MultiSelect = false;
            dgvCart.Name = "dgvCart";
            dgvCart.ReadOnly = true;
            dgvCart.RowHeadersVisible = false;
            dgvCart.RowTemplate.Height = 32;
            dgvCart.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCart.Size = new Size(515, 200);
            dgvCart.TabIndex = 3;
            // 
            // btnAddCustomer
            // 
            btnAddCustomer.BackColor = Color.Cyan;
            btnAddCustomer.Location = new Point(416, 336);
            btnAddCustomer.Name = "btnAddCustomer";
            btnAddCustomer.Size = new Size(94, 30);
            btnAddCustomer.TabIndex = 5;
            btnAddCustomer.Text = "Add Customer";
            btnAddCustomer.UseVisualStyleBackColor = false;
            btnAddCustomer.Click += btnAddCustomer_Click;
            // 
            // lblCustomer
            // 
            lblCustomer.BackColor = Color.White;
            lblCustomer.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblCustomer.Location = new Point(19, 336);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new Size(391, 30);
            lblCustomer.TabIndex = 6;
            lblCustomer.Text = "Customer: None";
            lblCustomer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dtSaleDate
            // 
            dtSaleDate.Location = new Point(20, 280);
            dtSaleDate.Name = "dtSaleDate";
            dtSaleDate.Size = new Size(200, 23);
            dtSaleDate.TabIndex = 4;
            // 
            // lblTotal
            // 
            lblTotal.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblTotal.Location = new Point(235, 272);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(200, 40);
            lblTotal.TabIndex = 9;
            lblTotal.Text = "TOTAL: KES 0";
            lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.Cyan;
            btnSave.Location = new Point(107, 592);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(354, 48);
            btnSave.TabIndex = 10;
            btnSave.Text = "Go to Payment";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(342, 9);
            label1.Name = "label1";
            label1.Size = new Size(53, 15);
            label1.TabIndex = 11;
            label1.Text = "Quantity";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(22, 8);
            label2.Name = "label2";
            label2.Size = new Size(92, 15);
            label2.TabIndex = 12;
            label2.Text = "Search Products";
            // 
            // lblServiceName
            // 
            lblServiceName.AutoSize = true;
            lblServiceName.Location = new Point(21, 401);
            lblServiceName.Name = "lblServiceName";
            lblServiceName.Size = new Size(79, 15);
            lblServiceName.TabIndex = 14;
            lblServiceName.Text = "Service Name";
            // 
            // txtServiceName
            // 
            txtServiceName.Location = new Point(22, 420);
            txtServiceName.Name = "txtServiceName";
            txtServiceName.PlaceholderText = "Same name as Category";
            txtServiceName.Size = new Size(137, 23);
            txtServiceName.TabIndex = 15;
            // 
            // lblServicePrice
            // 
            lblServicePrice.AutoSize = true;
            lblServicePrice.Location = new Point(196, 424);
            lblServicePrice.Name = "lblServicePrice";
            lblServicePrice.Size = new Size(33, 15);
            lblServicePrice.TabIndex = 16;
            lblServicePrice.Text = "Price";
            // 
            // txtServicePrice
            // 
            txtServicePrice.Location = new Point(235, 421);
            txtServicePrice.Name = "txtServicePrice";
            txtServicePrice.Size = new Size(94, 23);
            txtServicePrice.TabIndex = 17;
            txtServicePrice.TextAlign = HorizontalAlignment.Right;
            // 
            // lblServiceCategory
            // 
            lblServiceCategory.AutoSize = true;
            lblServiceCategory.Location = new Point(353, 424);
            lblServiceCategory.Name = "lblServiceCategory";
            lblServiceCategory.Size = new Size(55, 15);
            lblServiceCategory.TabIndex = 18;
            lblServiceCategory.Text = "Category";
            // 
            // cmbServiceCategory
            // 
            cmbServiceCategory.FormattingEnabled = true;
            cmbServiceCategory.Location = new Point(414, 420);
            cmbServiceCategory.Name = "cmbServiceCategory";
            cmbServiceCategory.Size = new Size(121, 23);
            cmbServiceCategory.TabIndex = 19;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(43, 359);
            label3.Name = "label3";
            label3.Size = new Size(467, 15);
            label3.TabIndex = 20;
            label3.Text = "____________________________________________________________________________________________";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 9F, FontStyle.Bold | FontStyle.Underline);
            label4.Location = new Point(216, 375);
            label4.Name = "label4";
            label4.Size = new Size(89, 15);
            label4.TabIndex = 21;
            label4.Text = "ADD SERVICES";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(43, 525);
            label5.Name = "label5";
            label5.Size = new Size(467, 15);
            label5.TabIndex = 22;
            label5.Text = "____________________________________________________________________________________________";
            // 
            // rbPaid
            // 
            rbPaid.AutoSize = true;
            rbPaid.Checked = true;
            rbPaid.Location = new Point(196, 556);
            rbPaid.Name = "rbPaid";
            rbPaid.Size = new Size(48, 19);
            rbPaid.TabIndex = 23;
            rbPaid.TabStop = true;
            rbPaid.Text = "Paid";
            rbPaid.UseVisualStyleBackColor = true;
            // 
            // rbUnpaid
            // 
            rbUnpaid.AutoSize = true;
            rbUnpaid.Location = new Point(296, 556);
            rbUnpaid.Name = "rbUnpaid";
            rbUnpaid.Size = new Size(63, 19);
            rbUnpaid.TabIndex = 24;
            rbUnpaid.Text = "Unpaid";
            rbUnpaid.UseVisualStyleBackColor = true;
            // 
            // AddSaleForm
            // 
            BackColor = Color.Plum;
            ClientSize = new Size(560, 661);
            Controls.Add(btnAddCustomer);
            Controls.Add(lblCustomer);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(cmbServiceCategory);
            Controls.Add(lblServiceCategory);
            Controls.Add(txtServicePrice);
            Controls.Add(lblServicePrice);
            Controls.Add(txtServiceName);
            Controls.Add(lblServiceName);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cmbProducts);
            Controls.Add(txtQty);
            Controls.Add(btnAddProduct);
            Controls.Add(btnAddService);
            Controls.Add(dgvCart);
            Controls.Add(dtSaleDate);
            Controls.Add(lblTotal);
            Controls.Add(rbPaid);
            Controls.Add(rbUnpaid);
            Controls.Add(btnSave);
            MaximizeBox = false;
            Name = "AddSaleForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Add Manual Sale";
            ((System.ComponentModel.ISupportInitialize)dgvCart).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private ComboBox cmbProducts;
        private TextBox txtQty;
        private Button btnAddProduct;
        private Button btnAddService;
        private DataGridView dgvCart;
        private Button btnAddCustomer;
        private Label lblCustomer;
        private DateTimePicker dtSaleDate;
        private Label lblTotal;
        private Button btnSave;
        private Label label1;
        private Label label2;
        private Label lblServiceName;
        private TextBox txtServiceName;
        private Label lblServicePrice;
        private TextBox txtServicePrice;
        private Label lblServiceCategory;
        private ComboBox cmbServiceCategory;
        private Label label3;
        private Label label4;
        private Label label5;
        private RadioButton rbPaid;
        private RadioButton rbUnpaid;
    }
}
