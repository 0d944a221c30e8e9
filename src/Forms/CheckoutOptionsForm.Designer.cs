namespace DalriZo.Forms
{
    partial class CheckoutOptionsForm
    {
        private System.ComponentModel.IContainer? components = null;
        private Panel pnlHeader = null!;
        private Label lblTitle = null!;
        private Label lblSubtitle = null!;
        private TableLayoutPanel tblCards = null!;
        // Card 1
        private Panel pnlFullPayment = null!;
        private Panel pnlFullAccent = null!;
        private TableLayoutPanel tblFullPayment = null!;
        private PictureBox picFullPayment = null!;
        private Label lblFullPaymentTitle = null!;
        private Label lblFullPaymentDescription = null!;
        private Button btnFullPayment = null!;
        // Card 2
        private Panel pnlCreditSale = null!;
        private Panel pnlCreditAccent = null!;
        private TableLayoutPanel tblCreditSale = null!;
        private PictureBox picCreditSale = null!;
        private Label lblCreditSaleTitle = null!;
        private Label lblCreditSaleDescription = null!;
        private Button btnCreditSale = null!;
        
        private Panel pnlBottom = null!;
        private Button btnCancel = null!;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            pnlHeader = new Panel();
            lblSubtitle = new Label();
            lblTitle = new Label();
            btnCancel = new Button();
            tblCards = new TableLayoutPanel();

            pnlFullPayment = new Panel();
            tblFullPayment = new TableLayoutPanel();
            picFullPayment = new PictureBox();
            lblFullPaymentTitle = new Label();
            btnFullPayment = new Button();
            lblFullPaymentDescription = new Label();
            pnlFullAccent = new Panel();

            pnlCreditSale = new Panel();
            tblCreditSale = new TableLayoutPanel();
            picCreditSale = new PictureBox();
            lblCreditSaleTitle = new Label();
            lblCreditSaleDescription = new Label();
            btnCreditSale = new Button();
            pnlCreditAccent = new Panel();

            pnlBottom = new Panel();

            pnlHeader.SuspendLayout();
            tblCards.SuspendLayout();

            pnlFullPayment.SuspendLayout();
            tblFullPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picFullPayment).BeginInit();

            pnlCreditSale.SuspendLayout();
            tblCreditSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picCreditSale).BeginInit();

            pnlBottom.SuspendLayout();
            SuspendLayout();
            // pnlHeader
            // 
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new Padding(20, 15, 20, 10);
            pnlHeader.Size = new Size(684, 85);
            pnlHeader.TabIndex = 2;
            // 
            // lblSubtitle
            // 
            lblSubtitle.Dock = DockStyle.Top;
            lblSubtitle.Font = new Font("Segoe UI", 10F);
            lblSubtitle.ForeColor = Color.DimGray;
            lblSubtitle.Location = new Point(20, 55);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(644, 25);
            lblSubtitle.TabIndex = 0;
            lblSubtitle.Text = "Choose how you would like to complete this sale.";
            lblSubtitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(35, 35, 35);
            lblTitle.Location = new Point(20, 15);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(644, 40);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Choose Sale Type";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.None;
            btnCancel.BackColor = Color.IndianRed;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnCancel.Location = new Point(455, 15);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(107, 28);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // tblCards
            // 
            tblCards.ColumnCount = 2;
            tblCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));

            tblCards.Controls.Add(pnlFullPayment, 0, 0);

            tblCards.Controls.Add(pnlCreditSale, 1, 0);

            tblCards.Location = new Point(36, 87);
            tblCards.Name = "tblCards";
            tblCards.Padding = new Padding(20);

            tblCards.RowCount = 1;
            tblCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblCards.Size = new Size(602, 345);
            tblCards.TabIndex = 0;
            // 
            // pnlFullPayment
            // 
            pnlFullPayment.BackColor = Color.White;
            pnlFullPayment.Controls.Add(tblFullPayment);
            pnlFullPayment.Controls.Add(pnlFullAccent);
            pnlFullPayment.Location = new Point(30, 30);
            pnlFullPayment.Margin = new Padding(10);
            pnlFullPayment.Name = "pnlFullPayment";
            pnlFullPayment.Size = new Size(260, 285);
            pnlFullPayment.TabIndex = 0;
            // 
            // tblFullPayment
            // 
            tblFullPayment.BackColor = Color.PaleTurquoise;

            tblFullPayment.ColumnCount = 1;
            tblFullPayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            tblFullPayment.Controls.Add(picFullPayment, 0, 0);
            tblFullPayment.Controls.Add(lblFullPaymentTitle, 0, 1);
            tblFullPayment.Controls.Add(btnFullPayment, 0, 4);
            tblFullPayment.Controls.Add(lblFullPaymentDescription, 0, 2);

            tblFullPayment.Location = new Point(8, 0);
            tblFullPayment.Name = "tblFullPayment";
            tblFullPayment.Padding = new Padding(12);

            tblFullPayment.RowCount = 5;
            tblFullPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblFullPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tblFullPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tblFullPayment.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblFullPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblFullPayment.Size = new Size(250, 283);
            tblFullPayment.TabIndex = 0;
            // 
            // picFullPayment
            // 
            picFullPayment.BackColor = Color.WhiteSmoke;
            picFullPayment.Dock = DockStyle.Fill;
            picFullPayment.Image = Properties.Resources.NormalSale;
            picFullPayment.Location = new Point(12, 12);
            picFullPayment.Margin = new Padding(0);
            picFullPayment.Name = "picFullPayment";
            picFullPayment.Size = new Size(226, 60);
            picFullPayment.SizeMode = PictureBoxSizeMode.CenterImage;
            picFullPayment.TabIndex = 0;
            picFullPayment.TabStop = false;
            // 
            // lblFullPaymentTitle
            // 
            lblFullPaymentTitle.Dock = DockStyle.Fill;
            lblFullPaymentTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblFullPaymentTitle.ForeColor = Color.FromArgb(40, 40, 40);
            lblFullPaymentTitle.Location = new Point(15, 72);
            lblFullPaymentTitle.Name = "lblFullPaymentTitle";
            lblFullPaymentTitle.Size = new Size(220, 34);
            lblFullPaymentTitle.TabIndex = 1;
            lblFullPaymentTitle.Text = "Paid or Partial";
            lblFullPaymentTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnFullPayment
            // 
            btnFullPayment.BackColor = Color.FromArgb(46, 204, 113);
            btnFullPayment.FlatAppearance.BorderSize = 0;
            btnFullPayment.FlatStyle = FlatStyle.Flat;
            btnFullPayment.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnFullPayment.ForeColor = Color.White;
            btnFullPayment.Location = new Point(15, 234);
            btnFullPayment.Name = "btnFullPayment";
            btnFullPayment.Size = new Size(220, 34);
            btnFullPayment.TabIndex = 0;
            btnFullPayment.Text = "Continue";
            btnFullPayment.UseVisualStyleBackColor = false;
            // 
            // lblFullPaymentDescription
            // 
            lblFullPaymentDescription.Dock = DockStyle.Fill;
            lblFullPaymentDescription.Font = new Font("Segoe UI", 8.5F);
            lblFullPaymentDescription.ForeColor = Color.DimGray;
            lblFullPaymentDescription.Location = new Point(15, 106);
            lblFullPaymentDescription.Name = "lblFullPaymentDescription";
            lblFullPaymentDescription.Size = new Size(220, 70);
            lblFullPaymentDescription.TabIndex = 2;
            lblFullPaymentDescription.Text = "Customer pays deposit or full payment now. The sale is completed and inventory is finalized.";
            // 
            // pnlFullAccent
            // 
            pnlFullAccent.BackColor = Color.FromArgb(46, 204, 113);
            pnlFullAccent.Dock = DockStyle.Left;
            pnlFullAccent.Location = new Point(0, 0);
            pnlFullAccent.Name = "pnlFullAccent";
            pnlFullAccent.Size = new Size(8, 285);
            pnlFullAccent.TabIndex = 1;
            // 
            // pnlCreditSale
            // 
            pnlCreditSale.BackColor = Color.White;
            pnlCreditSale.Controls.Add(tblCreditSale);
            pnlCreditSale.Controls.Add(pnlCreditAccent);
            pnlCreditSale.Location = new Point(311, 30);
            pnlCreditSale.Margin = new Padding(10);
            pnlCreditSale.Name = "pnlCreditSale";
            pnlCreditSale.Size = new Size(260, 285);
            pnlCreditSale.TabIndex = 2;
            // 
            // tblCreditSale
            // 
            tblCreditSale.BackColor = Color.Cornsilk;
            tblCreditSale.ColumnCount = 1;
            tblCreditSale.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            tblCreditSale.Controls.Add(picCreditSale, 0, 0);
            tblCreditSale.Controls.Add(lblCreditSaleTitle, 0, 1);
            tblCreditSale.Controls.Add(lblCreditSaleDescription, 0, 2);
            tblCreditSale.Controls.Add(btnCreditSale, 0, 4);

            tblCreditSale.Location = new Point(8, 0);
            tblCreditSale.Name = "tblCreditSale";
            tblCreditSale.Padding = new Padding(12);
            tblCreditSale.RowCount = 5;
            tblCreditSale.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblCreditSale.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tblCreditSale.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tblCreditSale.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblCreditSale.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblCreditSale.Size = new Size(250, 283);
            tblCreditSale.TabIndex = 0;
            // 
            // picCreditSale
            // 
            picCreditSale.BackColor = Color.WhiteSmoke;
            picCreditSale.Dock = DockStyle.Fill;
            picCreditSale.Image = Properties.Resources.Credit;
            picCreditSale.Location = new Point(12, 12);
            picCreditSale.Margin = new Padding(0);
            picCreditSale.Name = "picCreditSale";
            picCreditSale.Size = new Size(226, 60);
            picCreditSale.SizeMode = PictureBoxSizeMode.CenterImage;
            picCreditSale.TabIndex = 0;
            picCreditSale.TabStop = false;
            // 
            // lblCreditSaleTitle
            // 
            lblCreditSaleTitle.BackColor = Color.Cornsilk;
            lblCreditSaleTitle.Dock = DockStyle.Fill;
            lblCreditSaleTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblCreditSaleTitle.ForeColor = Color.FromArgb(40, 40, 40);
            lblCreditSaleTitle.Location = new Point(15, 72);
            lblCreditSaleTitle.Name = "lblCreditSaleTitle";
            lblCreditSaleTitle.Size = new Size(220, 34);
            lblCreditSaleTitle.TabIndex = 1;
            lblCreditSaleTitle.Text = "Credit Sale";
            lblCreditSaleTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCreditSaleDescription
            // 
            lblCreditSaleDescription.Dock = DockStyle.Fill;
            lblCreditSaleDescription.Font = new Font("Segoe UI", 8.5F);
            lblCreditSaleDescription.ForeColor = Color.DimGray;
            lblCreditSaleDescription.Location = new Point(15, 106);
            lblCreditSaleDescription.Name = "lblCreditSaleDescription";
            lblCreditSaleDescription.Size = new Size(220, 70);
            lblCreditSaleDescription.TabIndex = 2;
            lblCreditSaleDescription.Text = "Customer takes the goods today and pays the full amount later. No deposit or partial payment done.";
            //
            // btnCreditSale
            // 
            btnCreditSale.BackColor = Color.Gold;
            btnCreditSale.FlatAppearance.BorderSize = 0;
            btnCreditSale.FlatStyle = FlatStyle.Flat;
            btnCreditSale.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnCreditSale.ForeColor = Color.Black;
            btnCreditSale.Location = new Point(15, 234);
            btnCreditSale.Name = "btnCreditSale";
            btnCreditSale.Size = new Size(220, 34);
            btnCreditSale.TabIndex = 2;
            btnCreditSale.Text = "Continue";
            btnCreditSale.UseVisualStyleBackColor = false;
            // 
            // pnlCreditAccent
            // 
            pnlCreditAccent.BackColor = Color.Gold;
            pnlCreditAccent.Dock = DockStyle.Left;
            pnlCreditAccent.Location = new Point(0, 0);
            pnlCreditAccent.Name = "pnlCreditAccent";
            pnlCreditAccent.Size = new Size(8, 285);
            pnlCreditAccent.TabIndex = 1;
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 438);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Padding = new Padding(20, 10, 20, 20);
            pnlBottom.Size = new Size(684, 62);
            pnlBottom.TabIndex = 1;
            // 
            // CheckoutOptionsForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Azure;
            ClientSize = new Size(684, 500);
            Controls.Add(tblCards);
            Controls.Add(pnlBottom);
            Controls.Add(pnlHeader);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckoutOptionsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Checkout Options";

            pnlHeader.ResumeLayout(false);
            tblCards.ResumeLayout(false);

            pnlFullPayment.ResumeLayout(false);
            tblFullPayment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picFullPayment).EndInit();

            pnlCreditSale.ResumeLayout(false);
            tblCreditSale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picCreditSale).EndInit();

            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
