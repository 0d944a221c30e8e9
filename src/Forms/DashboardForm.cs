/*
 * Drives a store dashboard form: on Load it builds the grid columns, fills four "today" KPI cards
 * from sales, COGS and expense totals, and then fills the daily, monthly, top-product and
 * top-service grids from DashboardService. Each grid loader passes the text of its own combo box
 * as the period, so the combo item strings are the contract with the service. The combo change
 * handlers are attached only after the first daily and monthly loads. Each handler reloads just
 * its own grid. Service rows are read through dynamic binding, and their money fields pass through
 * SafeDecimal, so a missing or unparsable amount shows as 0.00.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalriZo.UI;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class DashboardForm : Form
    {
        private TableLayoutPanel tableMain;

        private Panel panelPastDays;
        private Panel panelMonthly;
        private Panel panelProducts;

        private Label lblPastDays;
        private Label lblMonthly;
        private Label lblProducts;
        private Label lblProductBasedOn;

        private ComboBox cboDailyPeriod;
        private ComboBox cboMonthlyPeriod;
        private ComboBox cboProductPeriod;
        private ComboBox cboProductBasedOn;
        private ComboBox cboServicePeriod;

        private Label lblTodaySales;
        private Label lblTodayExpenses;
        private Label lblTodayProfit;
        private Label lblTodayRevenue;
        private DataGridView dgvPastDays;
        private DataGridView dgvMonthly;
        private DataGridView dgvProducts;
        private Panel panelTopKPI;
        private Panel pnlSales;
        private Label lblSalesTitle;
        private Panel pnlExpenses;
        private Label lblExpensesTitle;
        private Panel pnlProfit;
        private Label lblProfitTitle;
        private Panel pnlRevenue;
        private Label lblRevenueTitle;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label3;
        private Panel panelCustomers;
        private DataGridView dgvServices;
        private Label lblServices;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The Load handler is attached after InitializeComponent so that every grid and combo box
        /// exists before any data is fetched.
        /// </summary>
        public DashboardForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Store Analysis Dashboard";
            Load += DashboardForm_Load;
        }

        /// <summary>
        /// ConfigureTables must run first because the loaders add rows by column position and look
        /// columns up by name, such as "TotalIncome" and "BasedOnValue". A lookup before the
        /// columns exist returns null and throws. The combo SelectedIndex values were already set
        /// in InitializeComponent, so subscribing here means no handler fires during construction.
        /// </summary>
        private void DashboardForm_Load(object sender, EventArgs e)
        {
            ConfigureTables();
            LoadTodayKPI();
            LoadCurrentMonth();
            LoadMonthlyReport();

            cboDailyPeriod.SelectedIndexChanged += cboDailyPeriod_SelectedIndexChanged;
            cboMonthlyPeriod.SelectedIndexChanged += cboMonthlyPeriod_SelectedIndexChanged;
            cboProductPeriod.SelectedIndexChanged += cboProductPeriod_SelectedIndexChanged;
            cboProductBasedOn.SelectedIndexChanged += cboProductBasedOn_SelectedIndexChanged;
            cboServicePeriod.SelectedIndexChanged += cboServicePeriod_SelectedIndexChanged;
            LoadTopProducts();
            LoadTopServices();
        }

        private void ConfigureTables()
        {
            ConfigurePastDaysTable();
            ConfigureMonthlyTable();
            ConfigureProductsTable();
            ConfigureServicesTable();
            ApplyTableStyling();
        }

        /// <summary>
        /// The column names are the keys LoadCurrentMonth uses for alignment. Their order must
        /// match the argument order of its Rows.Add call.
        /// </summary>
        private void ConfigurePastDaysTable()
        {
            dgvPastDays.Columns.Clear();
            dgvPastDays.Columns.Add("Date", "Date");
            dgvPastDays.Columns.Add("TotalIncome", "Total Income");
            dgvPastDays.Columns.Add("COGS", "COGS");
            dgvPastDays.Columns.Add("NetIncome", "Net Income");
            dgvPastDays.Columns.Add("Expenses", "Expenses");
            dgvPastDays.Columns.Add("Profit", "Profit");
            dgvPastDays.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void ConfigureMonthlyTable()
        {
            dgvMonthly.Columns.Clear();
            dgvMonthly.Columns.Add("Date", "Date");
            dgvMonthly.Columns.Add("TotalIncome", "Total Income");
            dgvMonthly.Columns.Add("COGS", "COGS");
            dgvMonthly.Columns.Add("NetIncome", "Net Income");
            dgvMonthly.Columns.Add("Expenses", "Expenses");
            dgvMonthly.Columns.Add("Profit", "Profit");
            dgvMonthly.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// The "BasedOnValue" header text is a placeholder that LoadTopProducts overwrites with the
        /// chosen metric on every load.
        /// </summary>
        private void ConfigureProductsTable()
        {
            dgvProducts.Columns.Clear();
            dgvProducts.Columns.Add("Product", "Product");
            dgvProducts.Columns.Add("Stock", "Current Stock");
            dgvProducts.Columns.Add("Sold", "Quantity Sold");
            dgvProducts.Columns.Add("BasedOnValue", "Based On Selection");
            dgvProducts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void ConfigureServicesTable()
        {
            dgvServices.Columns.Clear();
            dgvServices.Columns.Add("Service", "Category");
            dgvServices.Columns.Add("Count", "Times Sold");
            dgvServices.Columns.Add("Revenue", "Revenue");
            dgvServices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Clears the grid and refetches it on every call, passing "Current Month" or "Last Month"
        /// straight to the service. Each row's members are bound at runtime, so a row lacking one
        /// of them throws a RuntimeBinderException. Amounts are stored in the cells as N2-formatted
        /// strings, not as numbers.
        /// </summary>
        private void LoadCurrentMonth()
        {
            dgvPastDays.Rows.Clear();

            var rows = DashboardService.GetCurrentMonth(cboDailyPeriod.Text);

            foreach (dynamic row in rows)
            {
                dgvPastDays.Rows.Add(
                    row.Date,
                    SafeDecimal(row.TotalIncome).ToString("N2"),
                    SafeDecimal(row.COGS).ToString("N2"),
                    SafeDecimal(row.NetIncome).ToString("N2"),
                    SafeDecimal(row.Expenses).ToString("N2"),
                    SafeDecimal(row.Profit).ToString("N2")
                );
            }

            // Set Alignment
            dgvPastDays.Columns["TotalIncome"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Alignment is set again on every reload. The Date column keeps the grid's default
            // alignment.
            dgvPastDays.Columns["COGS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPastDays.Columns["NetIncome"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPastDays.Columns["Expenses"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvPastDays.Columns["Profit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void cboDailyPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCurrentMonth();
        }

        /// <summary>
        /// Reads Month as text, such as "yyyy-MM", and appends "-01" so DateTime.Parse yields the
        /// first day of that month. That date then displays as the full month name and year.
        /// DateTime.Parse uses the current culture and throws on text it cannot read.
        /// </summary>
        private void LoadMonthlyReport()
        {
            dgvMonthly.Rows.Clear();

            var rows = DashboardService.GetMonthlySales(cboMonthlyPeriod.Text);

            foreach (dynamic row in rows)
            {
                string monthStr = row.Month?.ToString();
                // Rows whose Month is null, blank or shorter than seven characters are skipped, so
                // they never reach DateTime.Parse.
                if (string.IsNullOrWhiteSpace(monthStr) || monthStr.Length < 7) continue;

                DateTime dt = DateTime.Parse(monthStr + "-01");
                string monthDisplay = dt.ToString("MMMM yyyy");

                dgvMonthly.Rows.Add(
                    monthDisplay,
                    SafeDecimal(row.TotalIncome).ToString("N2"),
                    SafeDecimal(row.COGS).ToString("N2"),
                    SafeDecimal(row.NetIncome).ToString("N2"),
                    SafeDecimal(row.Expenses).ToString("N2"),
                    SafeDecimal(row.Profit).ToString("N2")
                );
            }
            dgvMonthly.Columns["TotalIncome"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMonthly.Columns["COGS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMonthly.Columns["NetIncome"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMonthly.Columns["Expenses"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMonthly.Columns["Profit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void cboMonthlyPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadMonthlyReport();
        }

        /// <summary>
        /// The "Based On" text is used twice: it tells the service how to rank, and it picks which
        /// row member is shown in the last column, whose header is renamed to match.
        /// </summary>
        private void LoadTopProducts()
        {
            dgvProducts.Rows.Clear();
            string basedOn = cboProductBasedOn.Text;

            var products = DashboardService.GetTopProducts(cboProductPeriod.Text, basedOn);

            dgvProducts.Columns["BasedOnValue"].HeaderText = basedOn;

            foreach (dynamic p in products)
            {
                string formattedValue;

                // Margin and ROI are shown as percentages, and the two contribution metrics in
                // KES. Any unexpected text falls through to SalesContribution. Only the member for
                // the chosen case is read, so a row needs to carry just that one.
                switch (basedOn)
                {
                    case "Profit Margin":
                        formattedValue = string.Format("{0:N2}%", SafeDecimal(p.ProfitMargin));
                        break;
                    case "Return on Investment":
                        formattedValue = string.Format("{0:N2}%", SafeDecimal(p.ReturnOnInvestment));
                        break;
                    case "Gross Profit Contribution":
                        formattedValue = string.Format("KES {0:N2}", SafeDecimal(p.GrossProfitContribution));
                        break;
                    case "Sales Contribution":
                    default:
                        formattedValue = string.Format("KES {0:N2}", SafeDecimal(p.SalesContribution));
                        break;
                }

                // Stock and QuantitySold are added as returned, without going through SafeDecimal.
                dgvProducts.Rows.Add(p.Product, p.Stock, p.QuantitySold, formattedValue);
            }
        }

        private void cboProductPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTopProducts();
        }

        /// <summary>
        /// Changing either the period or the metric triggers a full reload of the products grid.
        /// </summary>
        private void cboProductBasedOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTopProducts();
        }

        private void LoadTopServices()
        {
            dgvServices.Rows.Clear();
            var services = DashboardService.GetTopServices(cboServicePeriod.Text);
            foreach (dynamic s in services)
            {
                // Count is added as returned. Revenue is formatted to two decimals, with no
                // currency prefix.
                dgvServices.Rows.Add(s.ServiceName, s.Count, SafeDecimal(s.Revenue).ToString("N2"));
            }
        }

        private void cboServicePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTopServices();
        }

        /// <summary>
        /// Runs once from ConfigureTables, after all four grids have their columns.
        /// </summary>
        private void ApplyTableStyling()
        {
            DataGridViewTheme.Apply(dgvPastDays);
            DataGridViewTheme.Apply(dgvMonthly);
            DataGridViewTheme.Apply(dgvProducts);
            DataGridViewTheme.Apply(dgvServices);
        }



        /// <summary>
        /// Converts any value through its ToString text, so a decimal, a number or a numeric string
        /// all parse under the current culture. For example, "12.50" gives 12.50. A null value or
        /// text such as "n/a" gives 0 instead of throwing.
        /// </summary>
        private decimal SafeDecimal(object value)
        {
            if (value == null) return 0;
            if (decimal.TryParse(value.ToString(), out decimal result))
                return result;
            return 0;
        }

        /// <summary>
        /// Uses today as both start and end of each range. As an example, with income 1,000, COGS
        /// 600 and expenses 150, net income is 400 and profit is 250. Those show as "KES 400.00"
        /// and "KES 250.00". lblTodayRevenue shows the net income figure.
        /// </summary>
        private void LoadTodayKPI()
        {
            DateTime today = DateTime.Today;

            decimal income = SalesService.GetTotalSalesByRange(today, today);
            decimal cogs = DashboardService.GetTotalCOGS(today, today);
            decimal expenses = ExpenseService.GetTotalExpenses(today, today);
            decimal netIncome = income - cogs;
            decimal profit = netIncome - expenses;

            lblTodaySales.Text = $"KES {income:N2}";
            lblTodayExpenses.Text = $"KES {expenses:N2}";
            lblTodayRevenue.Text = $"KES {netIncome:N2}";
            lblTodayProfit.Text = $"KES {profit:N2}";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the grids are held in BeginInit while properties are set, then
        /// everything is resumed at the end to avoid repeated relayout. Docked controls are laid
        /// out in reverse order of addition. That is why tableMain is added before the top-docked
        /// KPI panel, and why each grid is added before its top-docked title label: the top-docked
        /// controls claim their strip first and the Fill control takes the rest. The combo
        /// SelectedIndex values set here are the starting periods, because no handlers are attached
        /// yet.
        /// </summary>
        private void InitializeComponent()
        {
            tableMain = new TableLayoutPanel();
            panelPastDays = new Panel();
            dgvPastDays = new DataGridView();
            lblPastDays = new Label();
            cboDailyPeriod = new ComboBox();
            panelMonthly = new Panel();
            dgvMonthly = new DataGridView();
            lblMonthly = new Label();
            cboMonthlyPeriod = new ComboBox();
            panelProducts = new Panel();
            dgvProducts = new DataGridView();
            cboProductPeriod = new ComboBox();
            cboProductBasedOn = new ComboBox();
            lblProductBasedOn = new Label();
            lblProducts = new Label();
            panelCustomers = new Panel();
            dgvServices = new DataGridView();
            cboServicePeriod = new ComboBox();
            lblServices = new Label();
            panelTopKPI = new Panel();

            // KPI Cards
            pnlRevenue = new Panel();
            label4 = new Label(); // (Total Income - COGS)
            lblRevenueTitle = new Label();
            lblTodayRevenue = new Label();

            pnlSales = new Panel();
            label1 = new Label();
            lblSalesTitle = new Label();
            lblTodaySales = new Label();

            pnlExpenses = new Panel();
            label2 = new Label();
            lblExpensesTitle = new Label();
            lblTodayExpenses = new Label();

            pnlProfit = new Panel();
            label3 = new Label();
            lblProfitTitle = new Label();
            lblTodayProfit = new Label();

            tableMain.SuspendLayout();
            panelPastDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPastDays).BeginInit();
            panelMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvMonthly).BeginInit();
            panelProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProducts).BeginInit();
            panelCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvServices).BeginInit();
            panelTopKPI.SuspendLayout();
            pnlRevenue.SuspendLayout();
            pnlSales.SuspendLayout();
            pnlExpenses.SuspendLayout();
            pnlProfit.SuspendLayout();
            SuspendLayout();

            // tableMain
            tableMain.ColumnCount = 2;
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableMain.Controls.Add(panelPastDays, 0, 0);
            tableMain.Controls.Add(panelMonthly, 1, 0);
            tableMain.Controls.Add(panelProducts, 0, 1);
            tableMain.Controls.Add(panelCustomers, 1, 1);
            tableMain.Dock = DockStyle.Fill;
            tableMain.Location = new Point(0, 120);
            tableMain.Name = "tableMain";
            tableMain.RowCount = 2;
            tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableMain.Size = new Size(1184, 591);
            tableMain.TabIndex = 1;

            // panelPastDays
            panelPastDays.Controls.Add(dgvPastDays);
            panelPastDays.Controls.Add(cboDailyPeriod);
            panelPastDays.Controls.Add(lblPastDays);
            panelPastDays.Dock = DockStyle.Fill;
            panelPastDays.Location = new Point(3, 3);
            panelPastDays.Name = "panelPastDays";
            panelPastDays.Size = new Size(586, 289);
            panelPastDays.TabIndex = 0;
            
            dgvPastDays.BackgroundColor = Color.White;
            dgvPastDays.Dock = DockStyle.Fill;
            dgvPastDays.Location = new Point(0, 30);
            dgvPastDays.Name = "dgvPastDays";
            dgvPastDays.Size = new Size(586, 259);
            dgvPastDays.TabIndex = 0;
            
            cboDailyPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboDailyPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDailyPeriod.Items.AddRange(new object[] { "Current Month", "Last Month" });
            cboDailyPeriod.Location = new Point(430, 3);
            cboDailyPeriod.Name = "cboDailyPeriod";
            cboDailyPeriod.SelectedIndex = 0;
            cboDailyPeriod.Size = new Size(150, 23);
            cboDailyPeriod.TabIndex = 1;
            
            lblPastDays.BackColor = Color.Aqua;
            lblPastDays.Dock = DockStyle.Top;
            lblPastDays.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblPastDays.Location = new Point(0, 0);
            lblPastDays.Name = "lblPastDays";
            lblPastDays.Size = new Size(586, 30);
            lblPastDays.TabIndex = 1;
            lblPastDays.Text = "Daily Reports";

            // panelMonthly
            panelMonthly.Controls.Add(dgvMonthly);
            panelMonthly.Controls.Add(cboMonthlyPeriod);
            panelMonthly.Controls.Add(lblMonthly);
            panelMonthly.Dock = DockStyle.Fill;
            panelMonthly.Location = new Point(595, 3);
            panelMonthly.Name = "panelMonthly";
            panelMonthly.Size = new Size(586, 289);
            panelMonthly.TabIndex = 1;

            dgvMonthly.BackgroundColor = Color.White;
            dgvMonthly.Dock = DockStyle.Fill;
            dgvMonthly.Location = new Point(0, 30);
            dgvMonthly.Name = "dgvMonthly";
            dgvMonthly.Size = new Size(586, 259);
            dgvMonthly.TabIndex = 0;

            cboMonthlyPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboMonthlyPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMonthlyPeriod.Items.AddRange(new object[] { "Current Year", "Last Year" });
            cboMonthlyPeriod.Location = new Point(430, 3);
            cboMonthlyPeriod.Name = "cboMonthlyPeriod";
            cboMonthlyPeriod.SelectedIndex = 0;
            cboMonthlyPeriod.Size = new Size(150, 23);
            cboMonthlyPeriod.TabIndex = 1;

            lblMonthly.BackColor = Color.Aqua;
            lblMonthly.Dock = DockStyle.Top;
            lblMonthly.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblMonthly.Location = new Point(0, 0);
            lblMonthly.Name = "lblMonthly";
            lblMonthly.Size = new Size(586, 30);
            lblMonthly.TabIndex = 1;
            lblMonthly.Text = "Monthly Report";

            // panelProducts
            panelProducts.Controls.Add(dgvProducts);
            panelProducts.Controls.Add(cboProductBasedOn);
            panelProducts.Controls.Add(lblProductBasedOn);
            panelProducts.Controls.Add(cboProductPeriod);
            panelProducts.Controls.Add(lblProducts);
            panelProducts.Dock = DockStyle.Fill;
            panelProducts.Location = new Point(3, 298);
            panelProducts.Name = "panelProducts";
            panelProducts.Size = new Size(586, 290);
            panelProducts.TabIndex = 2;

            dgvProducts.BackgroundColor = Color.White;
            dgvProducts.Dock = DockStyle.Fill;
            dgvProducts.Location = new Point(0, 30);
            dgvProducts.Name = "dgvProducts";
            dgvProducts.Size = new Size(586, 260);
            dgvProducts.TabIndex = 0;

            cboProductPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboProductPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProductPeriod.Items.AddRange(new object[] { "Current Week", "Current Month", "Last Month", "Last 3 Months", "Current Year", "All Time" });
            cboProductPeriod.Location = new Point(430, 3);
            cboProductPeriod.Name = "cboProductPeriod";
            cboProductPeriod.SelectedIndex = 1;
            cboProductPeriod.Size = new Size(150, 23);
            cboProductPeriod.TabIndex = 1;

            lblProductBasedOn.AutoSize = true;
            lblProductBasedOn.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblProductBasedOn.Location = new Point(245, 6);
            lblProductBasedOn.Name = "lblProductBasedOn";
            lblProductBasedOn.Size = new Size(62, 15);
            lblProductBasedOn.TabIndex = 4;
            lblProductBasedOn.Text = "Based On:";

            cboProductBasedOn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboProductBasedOn.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProductBasedOn.Items.AddRange(new object[] { "Sales Contribution", "Gross Profit Contribution", "Profit Margin", "Return on Investment" });
            cboProductBasedOn.Location = new Point(310, 3);
            cboProductBasedOn.Name = "cboProductBasedOn";
            cboProductBasedOn.SelectedIndex = 0;
            cboProductBasedOn.Size = new Size(115, 23);
            cboProductBasedOn.TabIndex = 5;

            lblProducts.BackColor = Color.Aqua;
            lblProducts.Dock = DockStyle.Top;
            lblProducts.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblProducts.Location = new Point(0, 0);
            lblProducts.Name = "lblProducts";
            lblProducts.Size = new Size(586, 30);
            lblProducts.TabIndex = 1;
            lblProducts.Text = "Top 10 Selling Products";

            // panelCustomers
            panelCustomers.Controls.Add(dgvServices);
            panelCustomers.Controls.Add(cboServicePeriod);
            panelCustomers.Controls.Add(lblServices);
            panelCustomers.Dock = DockStyle.Fill;
            panelCustomers.Location = new Point(595, 298);
            panelCustomers.Name = "panelCustomers";
            panelCustomers.Size = new Size(586, 290);
            panelCustomers.TabIndex = 3;

            dgvServices.BackgroundColor = Color.White;
            dgvServices.Dock = DockStyle.Fill;
            dgvServices.Location = new Point(0, 25);
            dgvServices.Name = "dgvServices";
            dgvServices.Size = new Size(586, 265);
            dgvServices.TabIndex = 2;

            cboServicePeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboServicePeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            cboServicePeriod.Items.AddRange(new object[] { "Current Week", "Current Month", "Last Month", "Last 3 Months", "Current Year", "All Time" });
            cboServicePeriod.Location = new Point(430, 1);
            cboServicePeriod.Name = "cboServicePeriod";
            cboServicePeriod.SelectedIndex = 1;
            cboServicePeriod.Size = new Size(150, 23);
            cboServicePeriod.TabIndex = 3;

            lblServices.BackColor = Color.LightGreen;
            lblServices.Dock = DockStyle.Top;
            lblServices.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblServices.Location = new Point(0, 0);
            lblServices.Name = "lblServices";
            lblServices.Size = new Size(586, 25);
            lblServices.TabIndex = 3;
            lblServices.Text = "Top Services";

            // panelTopKPI
            panelTopKPI.BackColor = Color.Plum;
            panelTopKPI.Controls.Add(pnlRevenue);
            panelTopKPI.Controls.Add(pnlSales);
            panelTopKPI.Controls.Add(pnlExpenses);
            panelTopKPI.Controls.Add(pnlProfit);
            panelTopKPI.Dock = DockStyle.Top;
            panelTopKPI.Location = new Point(0, 0);
            panelTopKPI.Name = "panelTopKPI";
            panelTopKPI.Size = new Size(1184, 120);
            panelTopKPI.TabIndex = 0;

            // pnlRevenue
            pnlRevenue.BackColor = Color.FromArgb(155, 89, 182);
            pnlRevenue.Controls.Add(label4);
            pnlRevenue.Controls.Add(lblRevenueTitle);
            pnlRevenue.Controls.Add(lblTodayRevenue);
            pnlRevenue.Location = new Point(560, 20);
            pnlRevenue.Name = "pnlRevenue";
            pnlRevenue.Size = new Size(250, 90);
            pnlRevenue.TabIndex = 3;

            label4.AutoSize = true;
            label4.Location = new Point(41, 71);
            label4.Name = "label4";
            label4.Size = new Size(173, 15);
            label4.TabIndex = 5;
            label4.Text = "(Total Income - COGS)";

            lblRevenueTitle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblRevenueTitle.ForeColor = Color.White;
            lblRevenueTitle.Location = new Point(10, 10);
            lblRevenueTitle.Name = "lblRevenueTitle";
            lblRevenueTitle.Size = new Size(145, 23);
            lblRevenueTitle.TabIndex = 0;
            lblRevenueTitle.Text = "TODAY'S NET INCOME";

            lblTodayRevenue.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblTodayRevenue.ForeColor = Color.White;
            lblTodayRevenue.Location = new Point(10, 35);
            lblTodayRevenue.Name = "lblTodayRevenue";
            lblTodayRevenue.Size = new Size(230, 36);
            lblTodayRevenue.TabIndex = 1;
            lblTodayRevenue.Text = "KES 0.00";

            // pnlSales
            pnlSales.BackColor = Color.FromArgb(46, 204, 113);
            pnlSales.Controls.Add(label1);
            pnlSales.Controls.Add(lblSalesTitle);
            pnlSales.Controls.Add(lblTodaySales);
            pnlSales.Location = new Point(20, 20);
            pnlSales.Name = "pnlSales";
            pnlSales.Size = new Size(250, 90);
            pnlSales.TabIndex = 0;

            label1.AutoSize = true;
            label1.Location = new Point(51, 71);
            label1.Name = "label1";
            label1.Size = new Size(120, 15);
            label1.TabIndex = 2;
            label1.Text = "Total value of sales generated";

            lblSalesTitle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblSalesTitle.ForeColor = Color.White;
            lblSalesTitle.Location = new Point(10, 10);
            lblSalesTitle.Name = "lblSalesTitle";
            lblSalesTitle.Size = new Size(189, 23);
            lblSalesTitle.TabIndex = 0;
            lblSalesTitle.Text = "TODAY'S TOTAL INCOME";

            lblTodaySales.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblTodaySales.ForeColor = Color.White;
            lblTodaySales.Location = new Point(10, 35);
            lblTodaySales.Name = "lblTodaySales";
            lblTodaySales.Size = new Size(237, 36);
            lblTodaySales.TabIndex = 1;
            lblTodaySales.Text = "KES 0.00";

            // pnlExpenses
            pnlExpenses.BackColor = Color.FromArgb(231, 76, 60);
            pnlExpenses.Controls.Add(label2);
            pnlExpenses.Controls.Add(lblExpensesTitle);
            pnlExpenses.Controls.Add(lblTodayExpenses);
            pnlExpenses.Location = new Point(290, 20);
            pnlExpenses.Name = "pnlExpenses";
            pnlExpenses.Size = new Size(250, 90);
            pnlExpenses.TabIndex = 1;

            label2.AutoSize = true;
            label2.Location = new Point(50, 71);
            label2.Name = "label2";
            label2.Size = new Size(132, 15);
            label2.TabIndex = 3;
            label2.Text = "Total expenses incurred";

            lblExpensesTitle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblExpensesTitle.ForeColor = Color.White;
            lblExpensesTitle.Location = new Point(10, 10);
            lblExpensesTitle.Name = "lblExpensesTitle";
            lblExpensesTitle.Size = new Size(197, 23);
            lblExpensesTitle.TabIndex = 0;
            lblExpensesTitle.Text = "TODAY'S TOTAL EXPENSES";

            lblTodayExpenses.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblTodayExpenses.ForeColor = Color.White;
            lblTodayExpenses.Location = new Point(10, 35);
            lblTodayExpenses.Name = "lblTodayExpenses";
            lblTodayExpenses.Size = new Size(226, 36);
            lblTodayExpenses.TabIndex = 1;
            lblTodayExpenses.Text = "KES 0.00";

            // pnlProfit
            pnlProfit.BackColor = Color.FromArgb(52, 152, 219);
            pnlProfit.Controls.Add(label3);
            pnlProfit.Controls.Add(lblProfitTitle);
            pnlProfit.Controls.Add(lblTodayProfit);
            pnlProfit.Location = new Point(830, 20);
            pnlProfit.Name = "pnlProfit";
            pnlProfit.Size = new Size(250, 90);
            pnlProfit.TabIndex = 2;

            label3.AutoSize = true;
            label3.Location = new Point(59, 71);
            label3.Name = "label3";
            label3.Size = new Size(93, 15);
            label3.TabIndex = 4;
            label3.Text = "(Net Income - Expenses)";

            lblProfitTitle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblProfitTitle.ForeColor = Color.White;
            lblProfitTitle.Location = new Point(10, 10);
            lblProfitTitle.Name = "lblProfitTitle";
            lblProfitTitle.Size = new Size(219, 23);
            lblProfitTitle.TabIndex = 0;
            lblProfitTitle.Text = "TODAY'S PROFIT";

            lblTodayProfit.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblTodayProfit.ForeColor = Color.White;
            lblTodayProfit.Location = new Point(10, 35);
            lblTodayProfit.Name = "lblTodayProfit";
            lblTodayProfit.Size = new Size(237, 36);
            lblTodayProfit.TabIndex = 1;
            lblTodayProfit.Text = "KES 0.00";

            // DashboardForm
            ClientSize = new Size(1184, 711);
            Controls.Add(tableMain);
            Controls.Add(panelTopKPI);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DashboardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Store Analysis Dashboard";
            tableMain.ResumeLayout(false);
            panelPastDays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPastDays).EndInit();
            panelMonthly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvMonthly).EndInit();
            panelProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvProducts).EndInit();
            panelCustomers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvServices).EndInit();
            panelTopKPI.ResumeLayout(false);
            pnlRevenue.ResumeLayout(false);
            pnlRevenue.PerformLayout();
            pnlSales.ResumeLayout(false);
            pnlSales.PerformLayout();
            pnlExpenses.ResumeLayout(false);
            pnlExpenses.PerformLayout();
            pnlProfit.ResumeLayout(false);
            pnlProfit.PerformLayout();
            ResumeLayout(false);
        }
    }
}
