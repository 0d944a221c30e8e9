namespace DalriZo.Forms
{
    partial class ServiceManagementForm
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tblMain;

        private Panel pnlTop;
        private TableLayoutPanel tblTop;
        private TextBox txtSearch;
        private ComboBox cboCategoryFilter;
        private Button btnRefresh;

        private Panel pnlServices;
        private DataGridView dgvServices;

        private Panel pnlEditor;
        private Label lblServiceName;
        private TextBox txtServiceName;
        private Label lblPrice;
        private NumericUpDown numPrice;
        private Label lblCategoryTitle;
        private ListBox lstCategories;
        private Label lblNewCategory;
        private TextBox txtNewCategory;
        private Button btnAddCategory;
        private Button btnDeleteCategory;
        private Button btnClearEditor;
        private Button btnAddService;
        private Button btnUpdateService;
        private Label label2;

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
            tblMain = new TableLayoutPanel();
            pnlTop = new Panel();
            tblTop = new TableLayoutPanel();
            txtSearch = new TextBox();
            cboCategoryFilter = new ComboBox();
            btnRefresh = new Button();
            pnlServices = new Panel();
            dgvServices = new DataGridView();
            pnlEditor = new Panel();
            label2 = new Label();
            btnUpdateService = new Button();
            btnAddService = new Button();
            btnClearEditor = new Button();
            lblServiceName = new Label();
            txtServiceName = new TextBox();
            lblPrice = new Label();
            numPrice = new NumericUpDown();
            lblCategoryTitle = new Label();
            lstCategories = new ListBox();
            lblNewCategory = new Label();
            txtNewCategory = new TextBox();
            btnAddCategory = new Button();
            btnDeleteCategory = new Button();
            tblMain.SuspendLayout();
            pnlTop.SuspendLayout();
            tblTop.SuspendLayout();
            pnlServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvServices).BeginInit();
            pnlEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPrice).BeginInit();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.BackColor = Color.Plum;
            tblMain.ColumnCount = 2;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tblMain.Controls.Add(pnlTop, 0, 0);
            tblMain.Controls.Add(pnlServices, 0, 1);
            tblMain.Controls.Add(pnlEditor, 1, 1);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(0, 0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 2;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.Size = new Size(934, 661);
            tblMain.TabIndex = 0;
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(tblTop);
            pnlTop.Dock = DockStyle.Fill;
            pnlTop.Location = new Point(3, 3);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(601, 54);
            pnlTop.TabIndex = 0;
            // 
            // tblTop
            // 
            tblTop.ColumnCount = 3;
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tblTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            tblTop.Controls.Add(txtSearch, 0, 0);
            tblTop.Controls.Add(cboCategoryFilter, 1, 0);
            tblTop.Controls.Add(btnRefresh, 2, 0);
            tblTop.Dock = DockStyle.Fill;
            tblTop.Location = new Point(0, 0);
            tblTop.Name = "tblTop";
            tblTop.RowCount = 1;
            tblTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblTop.Size = new Size(601, 54);
            tblTop.TabIndex = 0;
            // 
            // txtSearch
            // 
            txtSearch.Dock = DockStyle.Fill;
            txtSearch.Font = new Font("Segoe UI", 10F);
            txtSearch.Location = new Point(3, 3);
            txtSearch.Name = "txtSearch";
            txtSearch.PlaceholderText = "Search service name...";
            txtSearch.Size = new Size(354, 25);
            txtSearch.TabIndex = 0;
            txtSearch.TextChanged += txtSearch_TextChanged;
            // 
            // cboCategoryFilter
            // 
            cboCategoryFilter.Dock = DockStyle.Fill;
            cboCategoryFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCategoryFilter.Font = new Font("Segoe UI", 9F);
            cboCategoryFilter.FormattingEnabled = true;
            cboCategoryFilter.Location = new Point(363, 3);
            cboCategoryFilter.Name = "cboCategoryFilter";
            cboCategoryFilter.Size = new Size(126, 23);
            cboCategoryFilter.TabIndex = 1;
            cboCategoryFilter.SelectedIndexChanged += cboCategoryFilter_SelectedIndexChanged;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = Color.White;
            btnRefresh.Dock = DockStyle.Fill;
            btnRefresh.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnRefresh.Location = new Point(495, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(103, 48);
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "Refresh";
            btnRefresh.UseVisualStyleBackColor = false;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // pnlServices
            // 
            pnlServices.Controls.Add(dgvServices);
            pnlServices.Dock = DockStyle.Fill;
            pnlServices.Location = new Point(3, 63);
            pnlServices.Name = "pnlServices";
            pnlServices.Size = new Size(601, 595);
            pnlServices.TabIndex = 2;
            // 
            // dgvServices
            // 
            dgvServices.AllowUserToAddRows = false;
            dgvServices.AllowUserToDeleteRows = false;
            dgvServices.AllowUserToResizeRows = false;
            dgvServices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvServices.BackgroundColor = Color.White;
            dgvServices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvServices.Dock = DockStyle.Fill;
            dgvServices.Location = new Point(0, 0);
            dgvServices.MultiSelect = false;
            dgvServices.Name = "dgvServices";
            dgvServices.ReadOnly = true;
            dgvServices.RowHeadersVisible = false;
            dgvServices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvServices.Size = new Size(601, 595);
            dgvServices.TabIndex = 0;
            dgvServices.SelectionChanged += dgvServices_SelectionChanged;
            // 
            // pnlEditor
            // 
            pnlEditor.AutoScroll = true;
            pnlEditor.BorderStyle = BorderStyle.FixedSingle;
            pnlEditor.Controls.Add(label2);
            pnlEditor.Controls.Add(btnUpdateService);
            pnlEditor.Controls.Add(btnAddService);
            pnlEditor.Controls.Add(btnClearEditor);
            pnlEditor.Controls.Add(lblServiceName);
            pnlEditor.Controls.Add(txtServiceName);
            pnlEditor.Controls.Add(lblPrice);
            pnlEditor.Controls.Add(numPrice);
            pnlEditor.Controls.Add(lblCategoryTitle);
            pnlEditor.Controls.Add(lstCategories);
            pnlEditor.Controls.Add(lblNewCategory);
            pnlEditor.Controls.Add(txtNewCategory);
            pnlEditor.Controls.Add(btnAddCategory);
            pnlEditor.Controls.Add(btnDeleteCategory);
            pnlEditor.Dock = DockStyle.Fill;
            pnlEditor.Location = new Point(610, 63);
            pnlEditor.Name = "pnlEditor";
            pnlEditor.Size = new Size(321, 595);
            pnlEditor.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            label2.Location = new Point(128, 151);
            label2.Name = "label2";
            label2.Size = new Size(128, 15);
            label2.TabIndex = 15;
            label2.Text = "(If not available below)";
            // 
            // btnUpdateService
            // 
            btnUpdateService.BackColor = Color.Gold;
            btnUpdateService.Enabled = false;
            btnUpdateService.Location = new Point(202, 549);
            btnUpdateService.Name = "btnUpdateService";
            btnUpdateService.Size = new Size(94, 34);
            btnUpdateService.TabIndex = 13;
            btnUpdateService.Text = "Update Service";
            btnUpdateService.UseVisualStyleBackColor = false;
            btnUpdateService.Click += btnUpdateService_Click;
            // 
            // btnAddService
            // 
            btnAddService.BackColor = Color.MediumSeaGreen;
            btnAddService.Location = new Point(20, 549);
            btnAddService.Name = "btnAddService";
            btnAddService.Size = new Size(94, 34);
            btnAddService.TabIndex = 12;
            btnAddService.Text = "Add Service";
            btnAddService.UseVisualStyleBackColor = false;
            btnAddService.Click += btnAddService_Click;
            // 
            // btnClearEditor
            // 
            btnClearEditor.BackColor = Color.PeachPuff;
            btnClearEditor.Location = new Point(202, 5);
            btnClearEditor.Name = "btnClearEditor";
            btnClearEditor.Size = new Size(94, 30);
            btnClearEditor.TabIndex = 13;
            btnClearEditor.Text = "Clear Fields";
            btnClearEditor.UseVisualStyleBackColor = false;
            btnClearEditor.Click += btnClearEditor_Click;
            // 
            // lblServiceName
            // 
            lblServiceName.AutoSize = true;
            lblServiceName.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            lblServiceName.Location = new Point(20, 27);
            lblServiceName.Name = "lblServiceName";
            lblServiceName.Size = new Size(92, 17);
            lblServiceName.TabIndex = 3;
            lblServiceName.Text = "Service Name";
            // 
            // txtServiceName
            // 
            txtServiceName.Location = new Point(20, 50);
            txtServiceName.Name = "txtServiceName";
            txtServiceName.Size = new Size(276, 23);
            txtServiceName.TabIndex = 4;
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            lblPrice.Location = new Point(20, 77);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(102, 17);
            lblPrice.TabIndex = 5;
            lblPrice.Text = "Price to Charge";
            // 
            // numPrice
            // 
            numPrice.DecimalPlaces = 2;
            numPrice.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            numPrice.Location = new Point(20, 100);
            numPrice.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numPrice.Name = "numPrice";
            numPrice.Size = new Size(276, 23);
            numPrice.TabIndex = 6;
            numPrice.ThousandsSeparator = true;
            // 
            // lblCategoryTitle
            // 
            lblCategoryTitle.AutoSize = true;
            lblCategoryTitle.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            lblCategoryTitle.Location = new Point(20, 208);
            lblCategoryTitle.Name = "lblCategoryTitle";
            lblCategoryTitle.Size = new Size(117, 17);
            lblCategoryTitle.TabIndex = 7;
            lblCategoryTitle.Text = "Added Categories";
            // 
            // lstCategories
            // 
            lstCategories.FormattingEnabled = true;
            lstCategories.Location = new Point(20, 232);
            lstCategories.Name = "lstCategories";
            lstCategories.Size = new Size(276, 274);
            lstCategories.TabIndex = 8;
            lstCategories.SelectedIndexChanged += lstCategories_SelectedIndexChanged;
            // 
            // lblNewCategory
            // 
            lblNewCategory.AutoSize = true;
            lblNewCategory.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblNewCategory.Location = new Point(20, 151);
            lblNewCategory.Name = "lblNewCategory";
            lblNewCategory.Size = new Size(111, 15);
            lblNewCategory.TabIndex = 9;
            lblNewCategory.Text = "Add New Category";
            // 
            // txtNewCategory
            // 
            txtNewCategory.Location = new Point(20, 173);
            txtNewCategory.Name = "txtNewCategory";
            txtNewCategory.PlaceholderText = "Type new category";
            txtNewCategory.Size = new Size(176, 23);
            txtNewCategory.TabIndex = 10;
            // 
            // btnAddCategory
            // 
            btnAddCategory.BackColor = Color.MediumSeaGreen;
            btnAddCategory.Location = new Point(202, 171);
            btnAddCategory.Name = "btnAddCategory";
            btnAddCategory.Size = new Size(94, 27);
            btnAddCategory.TabIndex = 11;
            btnAddCategory.Text = "Add Category";
            btnAddCategory.UseVisualStyleBackColor = false;
            btnAddCategory.Click += btnAddCategory_Click;
            // 
            // btnDeleteCategory
            // 
            btnDeleteCategory.BackColor = Color.Crimson;
            btnDeleteCategory.Location = new Point(20, 513);
            btnDeleteCategory.Name = "btnDeleteCategory";
            btnDeleteCategory.Size = new Size(276, 30);
            btnDeleteCategory.TabIndex = 12;
            btnDeleteCategory.Text = "Delete Category";
            btnDeleteCategory.UseVisualStyleBackColor = false;
            btnDeleteCategory.Click += btnDeleteCategory_Click;
            // 
            // ServiceManagementForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(934, 661);
            Controls.Add(tblMain);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ServiceManagementForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Service Management";
            Load += ServiceManagementForm_Load;
            tblMain.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            tblTop.ResumeLayout(false);
            tblTop.PerformLayout();
            pnlServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvServices).EndInit();
            pnlEditor.ResumeLayout(false);
            pnlEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numPrice).EndInit();
            ResumeLayout(false);
        }
    }
}
