namespace DalriZo.Forms
{
    partial class PurchaseAnalyticsForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            pnlHeader = new Panel();
            tblHeader = new TableLayoutPanel();
            tblHeaderLeft = new TableLayoutPanel();
            lblTitle = new Label();
            lblSelectedReport = new Label();
            pnlToolbar = new FlowLayoutPanel();
            btnExportPdf = new Button();
            btnClose = new Button();
            splitMain = new SplitContainer();
            pnlNavigation = new Panel();
            tblNavigation = new TableLayoutPanel();
            pnlNavHeader = new Panel();
            lblNavSubtitle = new Label();
            lblNavTitle = new Label();
            tblNavButtons = new TableLayoutPanel();
            btnDashboard = new Button();
            btnInvestmentSummary = new Button();
            btnPurchaseTrends = new Button();
            btnMonthlyComparison = new Button();
            btnSupplierPriceHistory = new Button();
            pnlNavFooter = new Panel();
            tblContent = new TableLayoutPanel();
            pnlFilters = new Panel();
            tblFilters = new TableLayoutPanel();
            lblSupplier = new Label();
            lblProduct = new Label();
            lblFrom = new Label();
            lblTo = new Label();
            cboSupplier = new ComboBox();
            cmbSearchProduct = new ComboBox();
            dtpFrom = new DateTimePicker();
            dtpTo = new DateTimePicker();
            flpFilterButtons = new FlowLayoutPanel();
            btnResetFilters = new Button();
            btnApplyFilters = new Button();
            pnlSummary = new Panel();
            flpSummaryCards = new FlowLayoutPanel();
            pnlCardInvestment = new Panel();
            lblInvestmentMetric = new Label();
            lblInvestmentDescription = new Label();
            lblInvestmentValue = new Label();
            lblInvestmentTitle = new Label();
            pnlCardPurchases = new Panel();
            lblPurchasesMetric = new Label();
            lblPurchasesDescription = new Label();
            lblPurchasesValue = new Label();
            lblPurchasesTitle = new Label();
            pnlCardProducts = new Panel();
            lblProductsMetric = new Label();
            lblProductsDescription = new Label();
            lblProductsValue = new Label();
            lblProductsTitle = new Label();
            pnlCardQuantity = new Panel();
            lblQuantityMetric = new Label();
            lblQuantityDescription = new Label();
            lblQuantityValue = new Label();
            lblQuantityTitle = new Label();
            pnlCardAverage = new Panel();
            lblAverageMetric = new Label();
            lblAverageDescription = new Label();
            lblAverageValue = new Label();
            lblAverageTitle = new Label();
            pnlCardLargest = new Panel();
            lblLargestMetric = new Label();
            lblLargestDescription = new Label();
            lblLargestValue = new Label();
            lblLargestTitle = new Label();
            pnlReportHost = new Panel();
            dgvReport = new DataGridView();
            statusStrip = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            springLabel = new ToolStripStatusLabel();
            lblRecords = new ToolStripStatusLabel();
            lblLastUpdated = new ToolStripStatusLabel();
            pnlHeader.SuspendLayout();
            tblHeader.SuspendLayout();
            tblHeaderLeft.SuspendLayout();
            pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitMain).BeginInit();
            splitMain.Panel1.SuspendLayout();
            splitMain.Panel2.SuspendLayout();
            splitMain.SuspendLayout();
            pnlNavigation.SuspendLayout();
            tblNavigation.SuspendLayout();
            pnlNavHeader.SuspendLayout();
            tblNavButtons.SuspendLayout();
            tblContent.SuspendLayout();
            pnlFilters.SuspendLayout();
            tblFilters.SuspendLayout();
            pnlSummary.SuspendLayout();
            flpSummaryCards.SuspendLayout();
            pnlCardInvestment.SuspendLayout();
            pnlCardPurchases.SuspendLayout();
            pnlCardProducts.SuspendLayout();
            pnlCardQuantity.SuspendLayout();
            pnlCardAverage.SuspendLayout();
            pnlCardLargest.SuspendLayout();
            pnlReportHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvReport).BeginInit();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(tblHeader);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new Padding(12, 8, 12, 8);
            pnlHeader.Size = new Size(1360, 72);
            pnlHeader.TabIndex = 1;
            // 
            // tblHeader
            // 
            tblHeader.ColumnCount = 2;
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblHeader.ColumnStyles.Add(new ColumnStyle());
            tblHeader.Controls.Add(tblHeaderLeft, 0, 0);
            tblHeader.Controls.Add(pnlToolbar, 1, 0);
            tblHeader.Dock = DockStyle.Fill;
            tblHeader.Location = new Point(12, 8);
            tblHeader.Name = "tblHeader";
            tblHeader.RowCount = 1;
            tblHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblHeader.Size = new Size(1336, 56);
            tblHeader.TabIndex = 0;
            // 
            // tblHeaderLeft
            // 
            tblHeaderLeft.ColumnCount = 1;
            tblHeaderLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblHeaderLeft.Controls.Add(lblTitle, 0, 0);
            tblHeaderLeft.Controls.Add(lblSelectedReport, 0, 1);
            tblHeaderLeft.Dock = DockStyle.Fill;
            tblHeaderLeft.Location = new Point(3, 3);
            tblHeaderLeft.Name = "tblHeaderLeft";
            tblHeaderLeft.RowCount = 2;
            tblHeaderLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tblHeaderLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tblHeaderLeft.Size = new Size(1112, 50);
            tblHeaderLeft.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTitle.Location = new Point(3, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(1106, 30);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Purchase Analytics";
            lblTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblSelectedReport
            // 
            lblSelectedReport.AutoSize = true;
            lblSelectedReport.Dock = DockStyle.Fill;
            lblSelectedReport.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblSelectedReport.Location = new Point(3, 30);
            lblSelectedReport.Name = "lblSelectedReport";
            lblSelectedReport.Size = new Size(1106, 20);
            lblSelectedReport.TabIndex = 1;
            lblSelectedReport.Text = "Dashboard";
            // 
            // pnlToolbar
            // 
            pnlToolbar.AutoSize = true;
            pnlToolbar.Controls.Add(btnExportPdf);
            pnlToolbar.Controls.Add(btnClose);
            pnlToolbar.Dock = DockStyle.Fill;
            pnlToolbar.Location = new Point(1121, 3);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Size = new Size(212, 50);
            pnlToolbar.TabIndex = 1;
            pnlToolbar.WrapContents = false;
            // 
            // btnExportPdf
            // 
            btnExportPdf.BackColor = Color.Turquoise;
            btnExportPdf.Location = new Point(3, 3);
            btnExportPdf.Name = "btnExportPdf";
            btnExportPdf.Size = new Size(110, 27);
            btnExportPdf.TabIndex = 0;
            btnExportPdf.Text = "Export PDF";
            btnExportPdf.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.Red;
            btnClose.Location = new Point(119, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(90, 27);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // splitMain
            // 
            splitMain.Dock = DockStyle.Fill;
            splitMain.Location = new Point(0, 72);
            splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            splitMain.Panel1.Controls.Add(pnlNavigation);
            splitMain.Panel1MinSize = 170;
            // 
            // splitMain.Panel2
            // 
            splitMain.Panel2.Controls.Add(tblContent);
            splitMain.Panel2.Padding = new Padding(10);
            splitMain.Panel2MinSize = 500;
            splitMain.Size = new Size(1360, 726);
            splitMain.SplitterDistance = 264;
            splitMain.SplitterWidth = 6;
            splitMain.TabIndex = 0;
            // 
            // pnlNavigation
            // 
            pnlNavigation.BackColor = Color.White;
            pnlNavigation.Controls.Add(tblNavigation);
            pnlNavigation.Dock = DockStyle.Fill;
            pnlNavigation.Location = new Point(0, 0);
            pnlNavigation.Margin = new Padding(0);
            pnlNavigation.Name = "pnlNavigation";
            pnlNavigation.Padding = new Padding(8);
            pnlNavigation.Size = new Size(264, 726);
            pnlNavigation.TabIndex = 0;
            // 
            // tblNavigation
            // 
            tblNavigation.ColumnCount = 1;
            tblNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblNavigation.Controls.Add(pnlNavHeader, 0, 0);
            tblNavigation.Controls.Add(tblNavButtons, 0, 1);
            tblNavigation.Controls.Add(pnlNavFooter, 0, 2);
            tblNavigation.Dock = DockStyle.Fill;
            tblNavigation.Location = new Point(8, 8);
            tblNavigation.Margin = new Padding(0);
            tblNavigation.Name = "tblNavigation";
            tblNavigation.RowCount = 3;
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblNavigation.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblNavigation.Size = new Size(248, 710);
            tblNavigation.TabIndex = 0;
            // 
            // pnlNavHeader
            // 
            pnlNavHeader.Controls.Add(lblNavSubtitle);
            pnlNavHeader.Controls.Add(lblNavTitle);
            pnlNavHeader.Dock = DockStyle.Fill;
            pnlNavHeader.Location = new Point(0, 0);
            pnlNavHeader.Margin = new Padding(0);
            pnlNavHeader.Name = "pnlNavHeader";
            pnlNavHeader.Size = new Size(248, 60);
            pnlNavHeader.TabIndex = 0;
            // 
            // lblNavSubtitle
            // 
            lblNavSubtitle.Dock = DockStyle.Fill;
            lblNavSubtitle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 1, true);
            lblNavSubtitle.Location = new Point(0, 30);
            lblNavSubtitle.Margin = new Padding(0);
            lblNavSubtitle.Name = "lblNavSubtitle";
            lblNavSubtitle.Size = new Size(248, 30);
            lblNavSubtitle.TabIndex = 0;
            lblNavSubtitle.Text = "Reports";
            // 
            // lblNavTitle
            // 
            lblNavTitle.Dock = DockStyle.Top;
            lblNavTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblNavTitle.Location = new Point(0, 0);
            lblNavTitle.Margin = new Padding(0);
            lblNavTitle.Name = "lblNavTitle";
            lblNavTitle.Size = new Size(248, 30);
            lblNavTitle.TabIndex = 1;
            lblNavTitle.Text = "Purchase Analytics";
            lblNavTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tblNavButtons
            // 
            tblNavButtons.ColumnCount = 1;
            tblNavButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblNavButtons.Controls.Add(btnDashboard, 0, 0);
            tblNavButtons.Controls.Add(btnInvestmentSummary, 0, 1);
            tblNavButtons.Controls.Add(btnPurchaseTrends, 0, 2);
            tblNavButtons.Controls.Add(btnMonthlyComparison, 0, 3);
            tblNavButtons.Controls.Add(btnSupplierPriceHistory, 0, 4);
            tblNavButtons.Dock = DockStyle.Fill;
            tblNavButtons.Location = new Point(0, 60);
            tblNavButtons.Margin = new Padding(0);
            tblNavButtons.Name = "tblNavButtons";
            tblNavButtons.RowCount = 5;
            tblNavButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblNavButtons.Size = new Size(248, 610);
            tblNavButtons.TabIndex = 1;
            // 
            // btnDashboard
            // 
            btnDashboard.BackColor = Color.Plum;
            btnDashboard.Dock = DockStyle.Fill;
            btnDashboard.Location = new Point(0, 2);
            btnDashboard.Margin = new Padding(0, 2, 0, 2);
            btnDashboard.Name = "btnDashboard";
            btnDashboard.Size = new Size(248, 56);
            btnDashboard.TabIndex = 0;
            btnDashboard.Text = "Dashboard";
            btnDashboard.TextAlign = ContentAlignment.MiddleLeft;
            btnDashboard.UseVisualStyleBackColor = false;
            // 
            // btnInvestmentSummary
            // 
            btnInvestmentSummary.BackColor = Color.Plum;
            btnInvestmentSummary.Dock = DockStyle.Fill;
            btnInvestmentSummary.Location = new Point(0, 62);
            btnInvestmentSummary.Margin = new Padding(0, 2, 0, 2);
            btnInvestmentSummary.Name = "btnInvestmentSummary";
            btnInvestmentSummary.Size = new Size(248, 56);
            btnInvestmentSummary.TabIndex = 1;
            btnInvestmentSummary.Text = "Investment Summary";
            btnInvestmentSummary.TextAlign = ContentAlignment.MiddleLeft;
            btnInvestmentSummary.UseVisualStyleBackColor = false;
            // 
            // btnPurchaseTrends
            // 
            btnPurchaseTrends.BackColor = Color.Plum;
            btnPurchaseTrends.Dock = DockStyle.Fill;
            btnPurchaseTrends.Location = new Point(0, 122);
            btnPurchaseTrends.Margin = new Padding(0, 2, 0, 2);
            btnPurchaseTrends.Name = "btnPurchaseTrends";
            btnPurchaseTrends.Size = new Size(248, 56);
            btnPurchaseTrends.TabIndex = 2;
            btnPurchaseTrends.Text = "Purchase Trends";
            btnPurchaseTrends.TextAlign = ContentAlignment.MiddleLeft;
            btnPurchaseTrends.UseVisualStyleBackColor = false;
            // 
            // btnMonthlyComparison
            // 
            btnMonthlyComparison.BackColor = Color.Plum;
            btnMonthlyComparison.Dock = DockStyle.Fill;
            btnMonthlyComparison.Location = new Point(0, 182);
            btnMonthlyComparison.Margin = new Padding(0, 2, 0, 2);
            btnMonthlyComparison.Name = "btnMonthlyComparison";
            btnMonthlyComparison.Size = new Size(248, 56);
            btnMonthlyComparison.TabIndex = 8;
            btnMonthlyComparison.Text = "Monthly Comparison";
            btnMonthlyComparison.TextAlign = ContentAlignment.MiddleLeft;
            btnMonthlyComparison.UseVisualStyleBackColor = false;
            // 
            // btnSupplierPriceHistory
            // 
            btnSupplierPriceHistory.BackColor = Color.Plum;
            btnSupplierPriceHistory.FlatAppearance.BorderColor = Color.Cyan;
            btnSupplierPriceHistory.FlatStyle = FlatStyle.Popup;
            btnSupplierPriceHistory.Location = new Point(0, 242);
            btnSupplierPriceHistory.Margin = new Padding(0, 2, 0, 2);
            btnSupplierPriceHistory.Name = "btnSupplierPriceHistory";
            btnSupplierPriceHistory.Size = new Size(248, 56);
            btnSupplierPriceHistory.TabIndex = 10;
            btnSupplierPriceHistory.Text = "Supplier Price History";
            btnSupplierPriceHistory.TextAlign = ContentAlignment.MiddleLeft;
            btnSupplierPriceHistory.UseVisualStyleBackColor = false;
            // 
            // pnlNavFooter
            // 
            pnlNavFooter.Dock = DockStyle.Fill;
            pnlNavFooter.Location = new Point(0, 670);
            pnlNavFooter.Margin = new Padding(0);
            pnlNavFooter.Name = "pnlNavFooter";
            pnlNavFooter.Size = new Size(248, 40);
            pnlNavFooter.TabIndex = 2;
            // 
            // tblContent
            // 
            tblContent.ColumnCount = 1;
            tblContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblContent.Controls.Add(pnlFilters, 0, 0);
            tblContent.Controls.Add(pnlSummary, 0, 1);
            tblContent.Controls.Add(pnlReportHost, 0, 2);
            tblContent.Dock = DockStyle.Fill;
            tblContent.Location = new Point(10, 10);
            tblContent.Margin = new Padding(0);
            tblContent.Name = "tblContent";
            tblContent.RowCount = 3;
            tblContent.RowStyles.Add(new RowStyle(SizeType.Percent, 12F));
            tblContent.RowStyles.Add(new RowStyle(SizeType.Percent, 27F));
            tblContent.RowStyles.Add(new RowStyle(SizeType.Percent, 61F));
            tblContent.Size = new Size(1070, 706);
            tblContent.TabIndex = 0;
            // 
            // pnlFilters
            // 
            pnlFilters.BackColor = Color.White;
            pnlFilters.Controls.Add(tblFilters);
            pnlFilters.Dock = DockStyle.Fill;
            pnlFilters.Location = new Point(0, 0);
            pnlFilters.Margin = new Padding(0, 0, 0, 10);
            pnlFilters.Name = "pnlFilters";
            pnlFilters.Size = new Size(1070, 74);
            pnlFilters.TabIndex = 0;
            // 
            // tblFilters
            // 
            tblFilters.ColumnCount = 6;
            tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            tblFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            tblFilters.Controls.Add(lblSupplier, 0, 0);
            tblFilters.Controls.Add(lblProduct, 1, 0);
            tblFilters.Controls.Add(lblFrom, 2, 0);
            tblFilters.Controls.Add(lblTo, 3, 0);
            tblFilters.Controls.Add(cboSupplier, 0, 1);
            tblFilters.Controls.Add(cmbSearchProduct, 1, 1);
            tblFilters.Controls.Add(dtpFrom, 2, 1);
            tblFilters.Controls.Add(dtpTo, 3, 1);
            tblFilters.Controls.Add(flpFilterButtons, 5, 1);
            tblFilters.Controls.Add(btnResetFilters, 4, 1);
            tblFilters.Controls.Add(btnApplyFilters, 4, 0);
            tblFilters.Dock = DockStyle.Fill;
            tblFilters.Location = new Point(0, 0);
            tblFilters.Margin = new Padding(0);
            tblFilters.Name = "tblFilters";
            tblFilters.Padding = new Padding(8);
            tblFilters.RowCount = 2;
            tblFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblFilters.Size = new Size(1070, 74);
            tblFilters.TabIndex = 0;
            // 
            // lblSupplier
            // 
            lblSupplier.Dock = DockStyle.Fill;
            lblSupplier.Location = new Point(11, 8);
            lblSupplier.Name = "lblSupplier";
            lblSupplier.Size = new Size(162, 29);
            lblSupplier.TabIndex = 0;
            lblSupplier.Text = "Supplier";
            lblSupplier.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblProduct
            // 
            lblProduct.Dock = DockStyle.Fill;
            lblProduct.Location = new Point(179, 8);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(173, 29);
            lblProduct.TabIndex = 1;
            lblProduct.Text = "Search Products";
            lblProduct.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblFrom
            // 
            lblFrom.Dock = DockStyle.Fill;
            lblFrom.Location = new Point(358, 8);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(173, 29);
            lblFrom.TabIndex = 2;
            lblFrom.Text = "From";
            lblFrom.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblTo
            // 
            lblTo.Dock = DockStyle.Fill;
            lblTo.Location = new Point(537, 8);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(173, 29);
            lblTo.TabIndex = 3;
            lblTo.Text = "To";
            lblTo.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cboSupplier
            // 
            cboSupplier.Dock = DockStyle.Fill;
            cboSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSupplier.Location = new Point(11, 40);
            cboSupplier.Name = "cboSupplier";
            cboSupplier.Size = new Size(162, 23);
            cboSupplier.TabIndex = 5;
            // 
            // cmbSearchProduct
            // 
            cmbSearchProduct.Dock = DockStyle.Fill;
            cmbSearchProduct.FormattingEnabled = true;
            cmbSearchProduct.Location = new Point(179, 40);
            cmbSearchProduct.Name = "cmbSearchProduct";
            cmbSearchProduct.Size = new Size(173, 23);
            cmbSearchProduct.TabIndex = 9;
            // 
            // dtpFrom
            // 
            dtpFrom.Dock = DockStyle.Fill;
            dtpFrom.Format = DateTimePickerFormat.Short;
            dtpFrom.Location = new Point(358, 40);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(173, 23);
            dtpFrom.TabIndex = 7;
            // 
            // dtpTo
            // 
            dtpTo.Dock = DockStyle.Fill;
            dtpTo.Format = DateTimePickerFormat.Short;
            dtpTo.Location = new Point(537, 40);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new Size(173, 23);
            dtpTo.TabIndex = 8;
            // 
            // flpFilterButtons
            // 
            flpFilterButtons.Dock = DockStyle.Fill;
            flpFilterButtons.Location = new Point(895, 40);
            flpFilterButtons.Name = "flpFilterButtons";
            flpFilterButtons.Size = new Size(164, 23);
            flpFilterButtons.TabIndex = 10;
            flpFilterButtons.WrapContents = false;
            // 
            // btnResetFilters
            // 
            btnResetFilters.AutoSize = true;
            btnResetFilters.BackColor = Color.IndianRed;
            btnResetFilters.Location = new Point(716, 40);
            btnResetFilters.MinimumSize = new Size(75, 32);
            btnResetFilters.Name = "btnResetFilters";
            btnResetFilters.Size = new Size(75, 23);
            btnResetFilters.TabIndex = 1;
            btnResetFilters.Text = "Reset";
            btnResetFilters.UseVisualStyleBackColor = false;
            // 
            // btnApplyFilters
            // 
            btnApplyFilters.AutoSize = true;
            btnApplyFilters.BackColor = Color.MediumSeaGreen;
            btnApplyFilters.Location = new Point(716, 11);
            btnApplyFilters.MinimumSize = new Size(75, 32);
            btnApplyFilters.Name = "btnApplyFilters";
            btnApplyFilters.Size = new Size(75, 23);
            btnApplyFilters.TabIndex = 0;
            btnApplyFilters.Text = "Apply";
            btnApplyFilters.UseVisualStyleBackColor = false;
            // 
            // pnlSummary
            // 
            pnlSummary.AutoSize = true;
            pnlSummary.BackColor = Color.White;
            pnlSummary.Controls.Add(flpSummaryCards);
            pnlSummary.Dock = DockStyle.Fill;
            pnlSummary.Location = new Point(0, 84);
            pnlSummary.Margin = new Padding(0, 0, 0, 10);
            pnlSummary.Name = "pnlSummary";
            pnlSummary.Padding = new Padding(8);
            pnlSummary.Size = new Size(1070, 138);
            pnlSummary.TabIndex = 1;
            // 
            // flpSummaryCards
            // 
            flpSummaryCards.BackColor = Color.White;
            flpSummaryCards.Controls.Add(pnlCardInvestment);
            flpSummaryCards.Controls.Add(pnlCardPurchases);
            flpSummaryCards.Controls.Add(pnlCardProducts);
            flpSummaryCards.Controls.Add(pnlCardQuantity);
            flpSummaryCards.Controls.Add(pnlCardAverage);
            flpSummaryCards.Controls.Add(pnlCardLargest);
            flpSummaryCards.Dock = DockStyle.Fill;
            flpSummaryCards.Location = new Point(8, 8);
            flpSummaryCards.Margin = new Padding(0, 0, 0, 10);
            flpSummaryCards.Name = "flpSummaryCards";
            flpSummaryCards.Size = new Size(1054, 122);
            flpSummaryCards.TabIndex = 0;
            // 
            // pnlCardInvestment
            // 
            pnlCardInvestment.BackColor = Color.White;
            pnlCardInvestment.BorderStyle = BorderStyle.FixedSingle;
            pnlCardInvestment.Controls.Add(lblInvestmentMetric);
            pnlCardInvestment.Controls.Add(lblInvestmentDescription);
            pnlCardInvestment.Controls.Add(lblInvestmentValue);
            pnlCardInvestment.Controls.Add(lblInvestmentTitle);
            pnlCardInvestment.Location = new Point(8, 8);
            pnlCardInvestment.Margin = new Padding(8);
            pnlCardInvestment.Name = "pnlCardInvestment";
            pnlCardInvestment.Size = new Size(210, 118);
            pnlCardInvestment.TabIndex = 0;
            // 
            // lblInvestmentMetric
            // 
            lblInvestmentMetric.Dock = DockStyle.Fill;
            lblInvestmentMetric.Location = new Point(0, 82);
            lblInvestmentMetric.Name = "lblInvestmentMetric";
            lblInvestmentMetric.Size = new Size(208, 34);
            lblInvestmentMetric.TabIndex = 4;
            lblInvestmentMetric.Text = "KES 0.00";
            lblInvestmentMetric.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblInvestmentDescription
            // 
            lblInvestmentDescription.Dock = DockStyle.Top;
            lblInvestmentDescription.Location = new Point(0, 62);
            lblInvestmentDescription.Name = "lblInvestmentDescription";
            lblInvestmentDescription.Size = new Size(208, 20);
            lblInvestmentDescription.TabIndex = 3;
            lblInvestmentDescription.Text = "Current Selection";
            lblInvestmentDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblInvestmentValue
            // 
            lblInvestmentValue.Dock = DockStyle.Top;
            lblInvestmentValue.Location = new Point(0, 24);
            lblInvestmentValue.Name = "lblInvestmentValue";
            lblInvestmentValue.Size = new Size(208, 38);
            lblInvestmentValue.TabIndex = 2;
            lblInvestmentValue.Text = "KES 0.00";
            lblInvestmentValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblInvestmentTitle
            // 
            lblInvestmentTitle.Dock = DockStyle.Top;
            lblInvestmentTitle.Location = new Point(0, 0);
            lblInvestmentTitle.Name = "lblInvestmentTitle";
            lblInvestmentTitle.Padding = new Padding(10, 6, 10, 0);
            lblInvestmentTitle.Size = new Size(208, 24);
            lblInvestmentTitle.TabIndex = 0;
            lblInvestmentTitle.Text = "Total Investment";
            // 
            // pnlCardPurchases
            // 
            pnlCardPurchases.BackColor = Color.White;
            pnlCardPurchases.BorderStyle = BorderStyle.FixedSingle;
            pnlCardPurchases.Controls.Add(lblPurchasesMetric);
            pnlCardPurchases.Controls.Add(lblPurchasesDescription);
            pnlCardPurchases.Controls.Add(lblPurchasesValue);
            pnlCardPurchases.Controls.Add(lblPurchasesTitle);
            pnlCardPurchases.Location = new Point(234, 8);
            pnlCardPurchases.Margin = new Padding(8);
            pnlCardPurchases.Name = "pnlCardPurchases";
            pnlCardPurchases.Size = new Size(210, 118);
            pnlCardPurchases.TabIndex = 1;
            // 
            // lblPurchasesMetric
            // 
            lblPurchasesMetric.Dock = DockStyle.Fill;
            lblPurchasesMetric.Location = new Point(0, 82);
            lblPurchasesMetric.Name = "lblPurchasesMetric";
            lblPurchasesMetric.Size = new Size(208, 34);
            lblPurchasesMetric.TabIndex = 4;
            lblPurchasesMetric.Text = "0";
            lblPurchasesMetric.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPurchasesDescription
            // 
            lblPurchasesDescription.Dock = DockStyle.Top;
            lblPurchasesDescription.Location = new Point(0, 62);
            lblPurchasesDescription.Name = "lblPurchasesDescription";
            lblPurchasesDescription.Size = new Size(208, 20);
            lblPurchasesDescription.TabIndex = 3;
            lblPurchasesDescription.Text = "Purchase Records";
            lblPurchasesDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPurchasesValue
            // 
            lblPurchasesValue.Dock = DockStyle.Top;
            lblPurchasesValue.Location = new Point(0, 24);
            lblPurchasesValue.Name = "lblPurchasesValue";
            lblPurchasesValue.Size = new Size(208, 38);
            lblPurchasesValue.TabIndex = 2;
            lblPurchasesValue.Text = "0";
            lblPurchasesValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPurchasesTitle
            // 
            lblPurchasesTitle.Dock = DockStyle.Top;
            lblPurchasesTitle.Location = new Point(0, 0);
            lblPurchasesTitle.Name = "lblPurchasesTitle";
            lblPurchasesTitle.Padding = new Padding(10, 6, 10, 0);
            lblPurchasesTitle.Size = new Size(208, 24);
            lblPurchasesTitle.TabIndex = 0;
            lblPurchasesTitle.Text = "Purchase Orders";
            // 
            // pnlCardProducts
            // 
            pnlCardProducts.BackColor = Color.White;
            pnlCardProducts.BorderStyle = BorderStyle.FixedSingle;
            pnlCardProducts.Controls.Add(lblProductsMetric);
            pnlCardProducts.Controls.Add(lblProductsDescription);
            pnlCardProducts.Controls.Add(lblProductsValue);
            pnlCardProducts.Controls.Add(lblProductsTitle);
            pnlCardProducts.Location = new Point(460, 8);
            pnlCardProducts.Margin = new Padding(8);
            pnlCardProducts.Name = "pnlCardProducts";
            pnlCardProducts.Size = new Size(210, 118);
            pnlCardProducts.TabIndex = 2;
            // 
            // lblProductsMetric
            // 
            lblProductsMetric.Dock = DockStyle.Fill;
            lblProductsMetric.Location = new Point(0, 82);
            lblProductsMetric.Name = "lblProductsMetric";
            lblProductsMetric.Size = new Size(208, 34);
            lblProductsMetric.TabIndex = 4;
            lblProductsMetric.Text = "0";
            lblProductsMetric.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblProductsDescription
            // 
            lblProductsDescription.Dock = DockStyle.Top;
            lblProductsDescription.Location = new Point(0, 62);
            lblProductsDescription.Name = "lblProductsDescription";
            lblProductsDescription.Size = new Size(208, 20);
            lblProductsDescription.TabIndex = 3;
            lblProductsDescription.Text = "Unique Products";
            lblProductsDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblProductsValue
            // 
            lblProductsValue.Dock = DockStyle.Top;
            lblProductsValue.Location = new Point(0, 24);
            lblProductsValue.Name = "lblProductsValue";
            lblProductsValue.Size = new Size(208, 38);
            lblProductsValue.TabIndex = 2;
            lblProductsValue.Text = "0";
            lblProductsValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblProductsTitle
            // 
            lblProductsTitle.Dock = DockStyle.Top;
            lblProductsTitle.Location = new Point(0, 0);
            lblProductsTitle.Name = "lblProductsTitle";
            lblProductsTitle.Padding = new Padding(10, 6, 10, 0);
            lblProductsTitle.Size = new Size(208, 24);
            lblProductsTitle.TabIndex = 0;
            lblProductsTitle.Text = "Products Purchased";
            // 
            // pnlCardQuantity
            // 
            pnlCardQuantity.BackColor = Color.White;
            pnlCardQuantity.BorderStyle = BorderStyle.FixedSingle;
            pnlCardQuantity.Controls.Add(lblQuantityMetric);
            pnlCardQuantity.Controls.Add(lblQuantityDescription);
            pnlCardQuantity.Controls.Add(lblQuantityValue);
            pnlCardQuantity.Controls.Add(lblQuantityTitle);
            pnlCardQuantity.Location = new Point(686, 8);
            pnlCardQuantity.Margin = new Padding(8);
            pnlCardQuantity.Name = "pnlCardQuantity";
            pnlCardQuantity.Size = new Size(210, 118);
            pnlCardQuantity.TabIndex = 3;
            // 
            // lblQuantityMetric
            // 
            lblQuantityMetric.Dock = DockStyle.Fill;
            lblQuantityMetric.Location = new Point(0, 82);
            lblQuantityMetric.Name = "lblQuantityMetric";
            lblQuantityMetric.Size = new Size(208, 34);
            lblQuantityMetric.TabIndex = 4;
            lblQuantityMetric.Text = "0";
            lblQuantityMetric.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblQuantityDescription
            // 
            lblQuantityDescription.Dock = DockStyle.Top;
            lblQuantityDescription.Location = new Point(0, 62);
            lblQuantityDescription.Name = "lblQuantityDescription";
            lblQuantityDescription.Size = new Size(208, 20);
            lblQuantityDescription.TabIndex = 3;
            lblQuantityDescription.Text = "Units Purchased";
            lblQuantityDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblQuantityValue
            // 
            lblQuantityValue.Dock = DockStyle.Top;
            lblQuantityValue.Location = new Point(0, 24);
            lblQuantityValue.Name = "lblQuantityValue";
            lblQuantityValue.Size = new Size(208, 38);
            lblQuantityValue.TabIndex = 2;
            lblQuantityValue.Text = "0";
            lblQuantityValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblQuantityTitle
            // 
            lblQuantityTitle.Dock = DockStyle.Top;
            lblQuantityTitle.Location = new Point(0, 0);
            lblQuantityTitle.Name = "lblQuantityTitle";
            lblQuantityTitle.Padding = new Padding(10, 6, 10, 0);
            lblQuantityTitle.Size = new Size(208, 24);
            lblQuantityTitle.TabIndex = 0;
            lblQuantityTitle.Text = "Units Purchased";
            // 
            // pnlCardAverage
            // 
            pnlCardAverage.BackColor = Color.White;
            pnlCardAverage.BorderStyle = BorderStyle.FixedSingle;
            pnlCardAverage.Controls.Add(lblAverageMetric);
            pnlCardAverage.Controls.Add(lblAverageDescription);
            pnlCardAverage.Controls.Add(lblAverageValue);
            pnlCardAverage.Controls.Add(lblAverageTitle);
            pnlCardAverage.Location = new Point(8, 142);
            pnlCardAverage.Margin = new Padding(8);
            pnlCardAverage.Name = "pnlCardAverage";
            pnlCardAverage.Size = new Size(210, 118);
            pnlCardAverage.TabIndex = 4;
            // 
            // lblAverageMetric
            // 
            lblAverageMetric.Dock = DockStyle.Fill;
            lblAverageMetric.Location = new Point(0, 82);
            lblAverageMetric.Name = "lblAverageMetric";
            lblAverageMetric.Size = new Size(208, 34);
            lblAverageMetric.TabIndex = 4;
            lblAverageMetric.Text = "KES 0.00";
            lblAverageMetric.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAverageDescription
            // 
            lblAverageDescription.Dock = DockStyle.Top;
            lblAverageDescription.Location = new Point(0, 62);
            lblAverageDescription.Name = "lblAverageDescription";
            lblAverageDescription.Size = new Size(208, 20);
            lblAverageDescription.TabIndex = 3;
            lblAverageDescription.Text = "Average Value";
            lblAverageDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAverageValue
            // 
            lblAverageValue.Dock = DockStyle.Top;
            lblAverageValue.Location = new Point(0, 24);
            lblAverageValue.Name = "lblAverageValue";
            lblAverageValue.Size = new Size(208, 38);
            lblAverageValue.TabIndex = 2;
            lblAverageValue.Text = "KES 0.00";
            lblAverageValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAverageTitle
            // 
            lblAverageTitle.Dock = DockStyle.Top;
            lblAverageTitle.Location = new Point(0, 0);
            lblAverageTitle.Name = "lblAverageTitle";
            lblAverageTitle.Padding = new Padding(10, 6, 10, 0);
            lblAverageTitle.Size = new Size(208, 24);
            lblAverageTitle.TabIndex = 0;
            lblAverageTitle.Text = "Average Purchase";
            // 
            // pnlCardLargest
            // 
            pnlCardLargest.BackColor = Color.White;
            pnlCardLargest.BorderStyle = BorderStyle.FixedSingle;
            pnlCardLargest.Controls.Add(lblLargestMetric);
            pnlCardLargest.Controls.Add(lblLargestDescription);
            pnlCardLargest.Controls.Add(lblLargestValue);
            pnlCardLargest.Controls.Add(lblLargestTitle);
            pnlCardLargest.Location = new Point(234, 142);
            pnlCardLargest.Margin = new Padding(8);
            pnlCardLargest.Name = "pnlCardLargest";
            pnlCardLargest.Size = new Size(210, 118);
            pnlCardLargest.TabIndex = 5;
            // 
            // lblLargestMetric
            // 
            lblLargestMetric.Dock = DockStyle.Fill;
            lblLargestMetric.Location = new Point(0, 82);
            lblLargestMetric.Name = "lblLargestMetric";
            lblLargestMetric.Size = new Size(208, 34);
            lblLargestMetric.TabIndex = 4;
            lblLargestMetric.Text = "KES 0.00";
            lblLargestMetric.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLargestDescription
            // 
            lblLargestDescription.Dock = DockStyle.Top;
            lblLargestDescription.Location = new Point(0, 62);
            lblLargestDescription.Name = "lblLargestDescription";
            lblLargestDescription.Size = new Size(208, 20);
            lblLargestDescription.TabIndex = 3;
            lblLargestDescription.Text = "Highest Transaction";
            lblLargestDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLargestValue
            // 
            lblLargestValue.Dock = DockStyle.Top;
            lblLargestValue.Location = new Point(0, 24);
            lblLargestValue.Name = "lblLargestValue";
            lblLargestValue.Size = new Size(208, 38);
            lblLargestValue.TabIndex = 2;
            lblLargestValue.Text = "KES 0.00";
            lblLargestValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLargestTitle
            // 
            lblLargestTitle.Dock = DockStyle.Top;
            lblLargestTitle.Location = new Point(0, 0);
            lblLargestTitle.Name = "lblLargestTitle";
            lblLargestTitle.Padding = new Padding(10, 6, 10, 0);
            lblLargestTitle.Size = new Size(208, 24);
            lblLargestTitle.TabIndex = 2;
            lblLargestTitle.Text = "Largest Purchase";
            // 
            // pnlReportHost
            // 
            pnlReportHost.Controls.Add(dgvReport);
            pnlReportHost.Dock = DockStyle.Fill;
            pnlReportHost.Location = new Point(3, 235);
            pnlReportHost.Name = "pnlReportHost";
            pnlReportHost.Size = new Size(1064, 468);
            pnlReportHost.TabIndex = 0;
            // 
            // dgvReport
            // 
            dgvReport.AllowUserToAddRows = false;
            dgvReport.AllowUserToDeleteRows = false;
            dgvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvReport.BackgroundColor = Color.White;
            dgvReport.Dock = DockStyle.Fill;
            dgvReport.Location = new Point(0, 0);
            dgvReport.Name = "dgvReport";
            dgvReport.ReadOnly = true;
            dgvReport.RowHeadersVisible = false;
            dgvReport.Size = new Size(1064, 468);
            dgvReport.TabIndex = 0;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { lblStatus, springLabel, lblRecords, lblLastUpdated });
            statusStrip.Location = new Point(0, 798);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(1360, 22);
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 2;
            // 
            // lblStatus
            // 
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(39, 17);
            lblStatus.Text = "Ready";
            // 
            // springLabel
            // 
            springLabel.Name = "springLabel";
            springLabel.Size = new Size(1245, 17);
            springLabel.Spring = true;
            // 
            // lblRecords
            // 
            lblRecords.Name = "lblRecords";
            lblRecords.Size = new Size(61, 17);
            lblRecords.Text = "Records: 0";
            // 
            // lblLastUpdated
            // 
            lblLastUpdated.Name = "lblLastUpdated";
            lblLastUpdated.Size = new Size(0, 17);
            // 
            // PurchaseAnalyticsForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(1360, 820);
            Controls.Add(splitMain);
            Controls.Add(statusStrip);
            Controls.Add(pnlHeader);
            MinimumSize = new Size(1000, 720);
            Name = "PurchaseAnalyticsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Purchase Analysis Center";
            pnlHeader.ResumeLayout(false);
            tblHeader.ResumeLayout(false);
            tblHeader.PerformLayout();
            tblHeaderLeft.ResumeLayout(false);
            tblHeaderLeft.PerformLayout();
            pnlToolbar.ResumeLayout(false);
            splitMain.Panel1.ResumeLayout(false);
            splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitMain).EndInit();
            splitMain.ResumeLayout(false);
            pnlNavigation.ResumeLayout(false);
            tblNavigation.ResumeLayout(false);
            pnlNavHeader.ResumeLayout(false);
            tblNavButtons.ResumeLayout(false);
            tblContent.ResumeLayout(false);
            tblContent.PerformLayout();
            pnlFilters.ResumeLayout(false);
            tblFilters.ResumeLayout(false);
            tblFilters.PerformLayout();
            pnlSummary.ResumeLayout(false);
            flpSummaryCards.ResumeLayout(false);
            pnlCardInvestment.ResumeLayout(false);
            pnlCardPurchases.ResumeLayout(false);
            pnlCardProducts.ResumeLayout(false);
            pnlCardQuantity.ResumeLayout(false);
            pnlCardAverage.ResumeLayout(false);
            pnlCardLargest.ResumeLayout(false);
            pnlReportHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvReport).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel pnlHeader;
        private TableLayoutPanel tblHeader;
        private TableLayoutPanel tblHeaderLeft;
        private Label lblTitle;
        private Label lblSelectedReport;
        private FlowLayoutPanel pnlToolbar;
        private Button btnExportPdf;
        private Button btnPrint;
        private Button btnClose;
        private SplitContainer splitMain;
        private Panel pnlReportHost;
        private Panel pnlNavigation;
        private TableLayoutPanel tblNavigation;
        private Panel pnlNavHeader;
        private Label lblNavTitle;
        private Label lblNavSubtitle;
        private TableLayoutPanel tblNavButtons;
        private Button btnDashboard;
        private Button btnInvestmentSummary;
        private Button btnPurchaseTrends;
        private Button btnMostPurchased;
        private Button btnHighestInvestment;
        private Button btnPurchaseLedger;
        private Button btnMonthlyComparison;
        private Button btnAnnualSummary;
        private Button btnSupplierPriceHistory;
        private Panel pnlNavFooter;
        private TableLayoutPanel tblContent;
        private Panel pnlFilters;
        private TableLayoutPanel tblFilters;
        private Label lblSupplier;
        private ComboBox cboSupplier;
        private Label lblProduct;
        private Label lblFrom;
        private DateTimePicker dtpFrom;
        private Label lblTo;
        private DateTimePicker dtpTo;
        private ComboBox? cmbSearchProduct;
        private FlowLayoutPanel flpFilterButtons;
        private Button btnApplyFilters;
        private Button btnResetFilters;
        private Panel pnlSummary;
        private FlowLayoutPanel flpSummaryCards;
        private Panel pnlCardInvestment;
        private Panel pnlCardPurchases;
        private Panel pnlCardProducts;
        private Panel pnlCardQuantity;
        private Panel pnlCardAverage;
        private Panel pnlCardLargest;
        private Label lblInvestmentTitle;
        private Label lblPurchasesTitle;
        private Label lblProductsTitle;
        private Label lblQuantityTitle;
        private Label lblAverageTitle;
        private Label lblLargestTitle;
        private Label lblInvestmentValue;
        private Label lblPurchasesValue;
        private Label lblProductsValue;
        private Label lblQuantityValue;
        private Label lblAverageValue;
        private Label lblLargestValue;
        private Label lblInvestmentDescription;
        private Label lblPurchasesDescription;
        private Label lblProductsDescription;
        private Label lblQuantityDescription;
        private Label lblAverageDescription;
        private Label lblLargestDescription;
        private Label lblInvestmentMetric;
        private Label lblPurchasesMetric;
        private Label lblProductsMetric;
        private Label lblQuantityMetric;
        private Label lblAverageMetric;
        private Label lblLargestMetric;
        private DataGridView dgvReport;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblStatus;
        private ToolStripStatusLabel springLabel;
        private ToolStripStatusLabel lblRecords;
        private ToolStripStatusLabel lblLastUpdated;
    }
}
