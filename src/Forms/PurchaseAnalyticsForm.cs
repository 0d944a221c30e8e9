/*
 * Builds a purchase analytics screen in which a filter row and a report choice drive a data grid
 * and a strip of summary cards. The two fields `_currentReport` and `_currentFilter` are the
 * shared state. Filter controls write into the filter through `UpdateCurrentFilterFromControls`.
 * The navigation buttons set the report. `RefreshCurrentReport` then loads that report's rows from
 * `PurchaseAnalyticsService` into the grid and fills the cards from a matching summary call.
 * Construction must run `InitializeComponent` first, because every later step reads the
 * designer-created controls.
 */
using System.Globalization;
using System.Windows.Forms;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;
using DalriZo.Models;

namespace DalriZo.Forms
{
    public partial class PurchaseAnalyticsForm : Form
    {
        /// <summary>
        /// Selects both the service query for the grid and the summary method for the cards; it
        /// starts at `Dashboard`, which matches the button highlighted in the constructor.
        /// </summary>
        private PurchaseAnalyticsReportType _currentReport = PurchaseAnalyticsReportType.Dashboard;
        /// <summary>
        /// A single instance is changed in place by `UpdateCurrentFilterFromControls` and passed to
        /// every service call; only a reset replaces it.
        /// </summary>
        private PurchaseAnalyticsFilter _currentFilter = new PurchaseAnalyticsFilter();
        private readonly List<PurchaseAnalyticsMenuItem> _navigationItems = new List<PurchaseAnalyticsMenuItem>();
        /// <summary>
        /// Holds the full product list from the last `LoadProducts`; it feeds the auto-complete
        /// names, while the combo box binds to a separate copy of the list.
        /// </summary>
        private List<Product> _products = new List<Product>();

        public PurchaseAnalyticsForm()
        {
            InitializeComponent();
            // Only button styles are touched here, so the Dashboard button can be highlighted
            // before any data is loaded.
            UpdateNavigationSelection();
            InitializeForm();

        }

        /// <summary>
        /// Event handlers are attached before the filter data and dates are set. Any binding or
        /// date assignment that changes a control's selection or value therefore already runs
        /// `ApplyCurrentFilters`. The final call makes sure the grid shows the month-to-date range.
        /// </summary>
        private void InitializeForm()
        {
            BuildNavigation();
            RegisterEvents();
            ApplyKpiCardTheme();
            LoadFilterData();

            // The range runs from the 1st of the current month to today; on the 17th, for example,
            // it covers days 1 to 17.
            dtpFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpTo.Value = DateTime.Today;

            ApplyCurrentFilters();
        }

        /// <summary>
        /// Each card is themed as a group: its panel plus its title, value, description and metric
        /// labels. Average and Largest are styled too, so they look consistent whenever
        /// `ShowAllKpiCards` attaches them.
        /// </summary>
        private void ApplyKpiCardTheme()
        {
            KpiCardTheme.Apply(
                pnlCardInvestment,
                lblInvestmentTitle,
                lblInvestmentValue,
                lblInvestmentDescription,
                lblInvestmentMetric,
                KpiCardTheme.KpiCardStyle.Primary);

            KpiCardTheme.Apply(
                pnlCardPurchases,
                lblPurchasesTitle,
                lblPurchasesValue,
                lblPurchasesDescription,
                lblPurchasesMetric,
                KpiCardTheme.KpiCardStyle.Secondary);

            KpiCardTheme.Apply(
                pnlCardProducts,
                lblProductsTitle,
                lblProductsValue,
                lblProductsDescription,
                lblProductsMetric,
                KpiCardTheme.KpiCardStyle.Accent);

            KpiCardTheme.Apply(
                pnlCardQuantity,
                lblQuantityTitle,
                lblQuantityValue,
                lblQuantityDescription,
                lblQuantityMetric,
                KpiCardTheme.KpiCardStyle.Success);

            KpiCardTheme.Apply(
                pnlCardAverage,
                lblAverageTitle,
                lblAverageValue,
                lblAverageDescription,
                lblAverageMetric,
                KpiCardTheme.KpiCardStyle.Primary);

            KpiCardTheme.Apply(
                pnlCardLargest,
                lblLargestTitle,
                lblLargestValue,
                lblLargestDescription,
                lblLargestMetric,
                KpiCardTheme.KpiCardStyle.Secondary);
        }

        /// <summary>
        /// All five report buttons share one handler that tells them apart by `sender`. These
        /// handlers must be attached only once, because each extra subscription would trigger
        /// another full refresh per click or filter change.
        /// </summary>
        private void RegisterEvents()
        {
            btnDashboard.Click += NavigationButton_Click;
            btnInvestmentSummary.Click += NavigationButton_Click;
            btnPurchaseTrends.Click += NavigationButton_Click;
            btnMonthlyComparison.Click += NavigationButton_Click;
            btnSupplierPriceHistory.Click += NavigationButton_Click;
            btnClose.Click += BtnClose_Click;
            btnExportPdf.Click += BtnExportPdf_Click;
            btnApplyFilters.Click += BtnApplyFilters_Click;
            btnResetFilters.Click += BtnResetFilters_Click;
            cboSupplier.SelectedIndexChanged += FilterControl_Changed;
            dtpFrom.ValueChanged += FilterControl_Changed;
            dtpTo.ValueChanged += FilterControl_Changed;
            cmbSearchProduct.SelectedIndexChanged += CmbSearchProduct_SelectedIndexChanged;
        }

        private void BuildNavigation()
        {
        }

        /// <summary>
        /// All five buttons are reset first, so exactly one highlight remains after a switch; a
        /// report value with no case leaves every button plain.
        /// </summary>
        private void UpdateNavigationSelection()
        {                       
            ResetNavigationButton(btnDashboard);
            ResetNavigationButton(btnInvestmentSummary);
            ResetNavigationButton(btnPurchaseTrends);
            ResetNavigationButton(btnMonthlyComparison);
            ResetNavigationButton(btnSupplierPriceHistory);

            switch (_currentReport)
            {
                case PurchaseAnalyticsReportType.Dashboard:
                    HighlightNavigationButton(btnDashboard);
                    break;
                case PurchaseAnalyticsReportType.InvestmentSummary:
                    HighlightNavigationButton(btnInvestmentSummary);
                    break;
                case PurchaseAnalyticsReportType.PurchaseTrends:
                    HighlightNavigationButton(btnPurchaseTrends);
                    break;
                case PurchaseAnalyticsReportType.MonthlyComparison:
                    HighlightNavigationButton(btnMonthlyComparison);
                    break;
                case PurchaseAnalyticsReportType.SupplierPriceHistory:
                    HighlightNavigationButton(btnSupplierPriceHistory);
                    break;

            }
        }
        private void ResetNavigationButton(Button button)
        {
            if (button == null) return;

            button.BackColor = Color.White;
            button.ForeColor = Color.Black;
            // The new font is built from the button's current font, so the family and size are
            // kept and only the weight changes.
            button.Font = new Font(button.Font, FontStyle.Regular);
            button.FlatStyle = FlatStyle.Standard;
            button.UseVisualStyleBackColor = false;
        }
        private void HighlightNavigationButton(Button button)
        {
            if (button == null) return;

            button.BackColor = Color.FromArgb(48, 198, 190); // Teal
            button.ForeColor = Color.White;
            button.Font = new Font(button.Font, FontStyle.Bold);
            button.FlatStyle = FlatStyle.Standard;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// The sender is compared by reference against each button. A sender that matches none
        /// leaves `_currentReport` as it was but still refreshes the report. The label shows the
        /// enum name, for example "Selected Report: InvestmentSummary".
        /// </summary>
        private void NavigationButton_Click(object? sender, EventArgs e)
        {
            if (sender == btnDashboard)
                _currentReport = PurchaseAnalyticsReportType.Dashboard;

            else if (sender == btnInvestmentSummary)
                _currentReport = PurchaseAnalyticsReportType.InvestmentSummary;

            else if (sender == btnPurchaseTrends)
                _currentReport = PurchaseAnalyticsReportType.PurchaseTrends;

            else if (sender == btnMonthlyComparison)
                _currentReport = PurchaseAnalyticsReportType.MonthlyComparison;

            else if (sender == btnSupplierPriceHistory)
                _currentReport = PurchaseAnalyticsReportType.SupplierPriceHistory;

            lblSelectedReport.Text = $"Selected Report: {_currentReport}";

            // The highlight is updated before the refresh, so the selected button changes even
            // when the report load fails and the error box appears.
            UpdateNavigationSelection();
            RefreshCurrentReport();
        }

        private void PurchaseNavigation_ReportChanged(object? sender, PurchaseAnalyticsReportType reportType)
        {
            _currentReport = reportType;
            lblSelectedReport.Text = $"Selected Report: {reportType}";
            RefreshCurrentReport();
        }

        /// <summary>
        /// Only a change of selected item reaches the filter. Typed text that matches no list item
        /// leaves `SelectedItem` as something other than a `Product`, so the product filter is
        /// cleared on the next apply.
        /// </summary>
        private void CmbSearchProduct_SelectedIndexChanged(object? sender, EventArgs e)
        {
            ApplyCurrentFilters();
        }

        private void LoadFilterData()
        {
            LoadSuppliers();
            LoadProducts();
        }

        /// <summary>
        /// A synthetic entry with Id 0 is placed first as the "all" choice.
        /// `UpdateCurrentFilterFromControls` treats any value of 0 or below as no supplier filter,
        /// so picking Id 7 sets `SupplierId` to 7, while "All Suppliers" sets it to null.
        /// </summary>
        private void LoadSuppliers()
        {
            List<Supplier> suppliers = SupplierService.GetActiveSuppliers();
            suppliers.Insert(0, new Supplier
            {
                Id = 0,
                Name = "All Suppliers"
            });

            // The data source is cleared and both members are set before rebinding, so the new
            // list binds with `Name` displayed and `Id` exposed as `SelectedValue`.
            cboSupplier.DataSource = null;
            cboSupplier.DisplayMember = "Name";
            cboSupplier.ValueMember = "Id";
            cboSupplier.DataSource = suppliers;
            cboSupplier.SelectedIndex = 0;
        }

        /// <summary>
        /// The product list is reloaded from `ProductService` on every call, so a reset also picks
        /// up newly added products. The combo box binds to a copy of the list, and the selection is
        /// cleared at the end so no product filter applies.
        /// </summary>
        private void LoadProducts()
        {
            _products = ProductService.GetAllProducts();

            List<Product> productList =
            new List<Product>(_products);

            cmbSearchProduct.DataSource = null;

            cmbSearchProduct.DisplayMember = "Name";
            cmbSearchProduct.ValueMember = "Id";

            cmbSearchProduct.DataSource = productList;

            cmbSearchProduct.AutoCompleteMode =
            AutoCompleteMode.SuggestAppend;

            // The auto-complete entries come from the product names in `_products`;
            // `SuggestAppend` both lists matches and completes the typed text inline.
            cmbSearchProduct.AutoCompleteSource =
            AutoCompleteSource.CustomSource;

            AutoCompleteStringCollection autoSource =
            new AutoCompleteStringCollection();

            foreach (Product p in _products)
            {
                autoSource.Add(p.Name);
            }

            cmbSearchProduct.AutoCompleteCustomSource =
            autoSource;

            // Clearing both the index and the text leaves no `Product` selected, which the filter
            // maps to a null `ProductId` and an empty `SearchText`.
            cmbSearchProduct.SelectedIndex = -1;
            cmbSearchProduct.Text = "";
        }

        /// <summary>
        /// The whole load runs inside `try`, so an exception from a service call, the binding or
        /// the grid formatting shows an error box instead of escaping the event handler. The
        /// `finally` block always restores the cursor.
        /// </summary>
        private void RefreshCurrentReport()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                lblStatus.Text = "Loading report...";

                // Every navigable report takes the four-card layout; the six-card layout is used
                // only for report values outside these five.
                if (_currentReport == PurchaseAnalyticsReportType.Dashboard ||
                    _currentReport == PurchaseAnalyticsReportType.InvestmentSummary ||
                    _currentReport == PurchaseAnalyticsReportType.PurchaseTrends ||
                    _currentReport == PurchaseAnalyticsReportType.MonthlyComparison ||
                    _currentReport == PurchaseAnalyticsReportType.SupplierPriceHistory)
                {
                    ShowOnlyFourKpiCards();
                }
                else
                {
                    ShowAllKpiCards();
                }

                // The grid is loaded before the cards, so an exception during the grid load leaves
                // the cards showing the previous report's figures until the catch runs.
                LoadCurrentReport();
                UpdateSummary();
                flpSummaryCards.Visible = true;

                lblLastUpdated.Text =
                    $"Last Updated: {DateTime.Now:G}";

                lblStatus.Text = "Ready";
            }
            catch (Exception ex)
            {
                // The cards are hidden and the grid is cleared so that no figures from an earlier
                // report stay on screen beside the "Error" status.
                flpSummaryCards.Visible = false;
                dgvReport.DataSource = null;

                lblRecords.Text = "Records: 0";
                lblStatus.Text = "Error";

                CustomMessageBox.ShowBox(
                    "Unable to Load Report",
                    "The selected report could not be loaded.\n\n" + ex.Message,
                    CustomMessageType.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each report calls its own service query with the same filter. The results have different
        /// row types, so they are held as `object`, and the grid builds its columns from whatever
        /// is returned. The default case binds an empty list.
        /// </summary>
        private void LoadCurrentReport()
        {
            object data;

            switch (_currentReport)
            {
                case PurchaseAnalyticsReportType.Dashboard:
                    data = PurchaseAnalyticsService
                        .GetRecentPurchases(_currentFilter);
                    break;

                case PurchaseAnalyticsReportType.InvestmentSummary:
                    data = PurchaseAnalyticsService
                        .GetInvestmentSummary(_currentFilter);
                    break;

                case PurchaseAnalyticsReportType.PurchaseTrends:
                    data = PurchaseAnalyticsService
                        .GetPurchaseTrends(_currentFilter);
                    break;

                case PurchaseAnalyticsReportType.MonthlyComparison:
                    data = PurchaseAnalyticsService
                        .GetMonthlyComparison(_currentFilter);
                    break;

                case PurchaseAnalyticsReportType.SupplierPriceHistory:
                    data = PurchaseAnalyticsService
                        .GetSupplierPriceHistory(_currentFilter);
                    break;

                default:
                    data = new List<object>();
                    break;
            }

            BindReport(data);
        }

        /// <summary>
        /// Setting the data source to null first drops the previous report's generated columns
        /// before the new row shape binds. The theme and formatting run after binding, so they
        /// apply to the newly generated columns. The record count is read last, once the rows
        /// exist.
        /// </summary>
        private void BindReport(object data)
        {
            dgvReport.AutoGenerateColumns = true;
            dgvReport.DataSource = null;
            dgvReport.DataSource = data;

            DataGridViewTheme.Apply(dgvReport);
            FormatCurrentReportGrid();
            UpdateRecordCount();
        }
        private void FormatCurrentReportGrid()
        {
            switch (_currentReport)
            {
                case PurchaseAnalyticsReportType.SupplierPriceHistory:
                    FormatSupplierPriceHistoryGrid();
                    break;
            }
        }

        /// <summary>
        /// The guard covers a bound result with no columns. Every name used below must exist as a
        /// property of the rows from `GetSupplierPriceHistory`. A missing one makes the indexer
        /// return null, and the resulting exception lands in `RefreshCurrentReport`'s catch.
        /// </summary>
        private void FormatSupplierPriceHistoryGrid()
        {
            if (dgvReport.Columns.Count == 0)
                return;

            // The Id columns stay bound but are hidden; only the readable supplier and product
            // names are displayed.
            dgvReport.Columns["SupplierId"].Visible = false;

            dgvReport.Columns["ProductId"].Visible = false;

            // Display indexes 0 to 7 set the visible left-to-right order without changing the
            // bound column order.
            dgvReport.Columns["PurchaseDate"].DisplayIndex = 0;

            dgvReport.Columns["PurchaseNumber"].DisplayIndex = 1;

            dgvReport.Columns["SupplierName"].DisplayIndex = 2;

            dgvReport.Columns["ProductName"].DisplayIndex = 3;

            dgvReport.Columns["PreviousBuyingPrice"].DisplayIndex = 4;

            dgvReport.Columns["CurrentBuyingPrice"].DisplayIndex = 5;

            dgvReport.Columns["PriceChange"].DisplayIndex = 6;

            dgvReport.Columns["Trend"].DisplayIndex = 7;

            dgvReport.Columns["PurchaseDate"].HeaderText = "Purchase Date";

            dgvReport.Columns["PurchaseNumber"].HeaderText = "Purchase Number";

            dgvReport.Columns["SupplierName"].HeaderText = "Supplier";

            dgvReport.Columns["ProductName"].HeaderText = "Product";

            dgvReport.Columns["PreviousBuyingPrice"].HeaderText =
                "Previous Buying Price";

            dgvReport.Columns["CurrentBuyingPrice"].HeaderText =
                "Current Buying Price";

            dgvReport.Columns["PriceChange"].HeaderText = "Price Change";

            dgvReport.Columns["Trend"].HeaderText = "Trend";
        }
        /// <summary>
        /// The `Contains` checks stop a card from being added twice. `Add` appends each card at the
        /// end of the flow panel, after the cards already in it.
        /// </summary>
        private void ShowAllKpiCards()
        {
            if (!flpSummaryCards.Controls.Contains(pnlCardAverage))
            {
                flpSummaryCards.Controls.Add(pnlCardAverage);
            }

            if (!flpSummaryCards.Controls.Contains(pnlCardLargest))
            {
                flpSummaryCards.Controls.Add(pnlCardLargest);
            }
        }
        /// <summary>
        /// Removing a control that is not in the collection has no effect, so repeated refreshes
        /// can call this safely.
        /// </summary>
        private void ShowOnlyFourKpiCards()
        {
            flpSummaryCards.Controls.Remove(pnlCardAverage);
            flpSummaryCards.Controls.Remove(pnlCardLargest);
        }

        /// <summary>
        /// Each report's summary overwrites the title, value, description and metric of the four
        /// visible cards. A card keeps texts from an earlier report only if its method does not set
        /// them. The default path instead fills the six value labels from `GetDashboardSummary`.
        /// </summary>
        private void UpdateSummary()
        {
            switch (_currentReport)
            {
                case PurchaseAnalyticsReportType.Dashboard:
                    UpdateDashboardSummary();
                    break;
                case PurchaseAnalyticsReportType.InvestmentSummary:
                    UpdateInvestmentSummary();
                    break;
                case PurchaseAnalyticsReportType.PurchaseTrends:
                    UpdatePurchaseTrendsSummary();
                    break;
                case PurchaseAnalyticsReportType.MonthlyComparison:
                    UpdateMonthlyComparisonSummary();
                    break;
                case PurchaseAnalyticsReportType.SupplierPriceHistory:
                    UpdateSupplierPriceHistorySummary();
                    break;
                default:
                    // Money values use the "KES" prefix with N2 and counts use N0, both formatted
                    // in the current culture; for example, 1234.5 becomes "KES 1,234.50" under
                    // comma grouping.
                    PurchaseAnalyticsSummary dashboardSummary =
                        PurchaseAnalyticsService.GetDashboardSummary(_currentFilter);

                    lblInvestmentValue.Text = $"KES {dashboardSummary.TotalInvestment:N2}";
                    lblPurchasesValue.Text = dashboardSummary.TotalPurchases.ToString("N0");
                    lblProductsValue.Text = dashboardSummary.TotalProducts.ToString("N0");
                    lblQuantityValue.Text = dashboardSummary.TotalQuantity.ToString("N0");
                    lblAverageValue.Text = $"KES {dashboardSummary.AveragePurchase:N2}";
                    lblLargestValue.Text = $"KES {dashboardSummary.LargestPurchase:N2}";

                    UpdateSummaryCardTexts();
                    break;

            }
        }

        /// <summary>
        /// Maps one summary into six card descriptors in the same order as the designer cards,
        /// using the same money and count formats as the default summary path.
        /// </summary>
        private List<PurchaseAnalyticsCard> BuildSummaryCards(
            PurchaseAnalyticsSummary summary)
        {
            return new List<PurchaseAnalyticsCard>
            {
                new PurchaseAnalyticsCard
                {
                    Title = "Total Investment",                                       
                    Value = $"KES {summary.TotalInvestment:N2}",
                    Description = "Current Selection"
                },
                new PurchaseAnalyticsCard
                {
                    Title = "Total Purchases",
                    Value = summary.TotalPurchases.ToString("N0"),
                    Description = "Purchase Records"
                },
                new PurchaseAnalyticsCard
                {
                    Title = "Total Products",
                    Value = summary.TotalProducts.ToString("N0"),
                    Description = "Unique Products"
                },
                new PurchaseAnalyticsCard
                {
                    Title = "Total Quantity",
                    Value = summary.TotalQuantity.ToString("N0"),
                    Description = "Units Purchased"
                },
                new PurchaseAnalyticsCard
                {
                    Title = "Average Purchase",
                    Value = $"KES {summary.AveragePurchase:N2}",
                    Description = "Average Value"
                },
                new PurchaseAnalyticsCard
                {
                    Title = "Largest Purchase",
                    Value = $"KES {summary.LargestPurchase:N2}",
                    Description = "Highest Transaction"
                }
            };
        }

        /// <summary>
        /// A blank or null name shows as "N/A", but its amount is still formatted, so an empty
        /// selection reads "N/A" with "KES 0.00" beneath it.
        /// </summary>
        private void UpdateDashboardSummary()
        {
            DashboardSummary summary =
                PurchaseAnalyticsService.GetDashboardKpiSummary(_currentFilter);

            lblInvestmentTitle.Text = "Total Investment";
            lblInvestmentValue.Text = $"KES {summary.TotalInvestment:N2}";
            lblInvestmentDescription.Text = "Capital Invested";
            // The investment card's metric is cleared, so its text from the previous report does
            // not carry over.
            lblInvestmentMetric.Text = "";

            lblPurchasesTitle.Text = "Most Invested Product";
            lblPurchasesValue.Text = string.IsNullOrWhiteSpace(summary.MostInvestedProduct)
                ? "N/A"
                : summary.MostInvestedProduct;
            lblPurchasesDescription.Text = "Highest Investment";
            lblPurchasesMetric.Text = $"KES {summary.MostInvestedAmount:N2}";

            lblProductsTitle.Text = "Lowest Invested Product";
            lblProductsValue.Text = string.IsNullOrWhiteSpace(summary.LowestInvestedProduct)
                ? "N/A"
                : summary.LowestInvestedProduct;
            lblProductsDescription.Text = "Lowest Investment";
            lblProductsMetric.Text = $"KES {summary.LowestInvestedAmount:N2}";

            lblQuantityTitle.Text = "Most Active Supplier";
            lblQuantityValue.Text = string.IsNullOrWhiteSpace(summary.MostActiveSupplier)
                ? "N/A"
                : summary.MostActiveSupplier;
            lblQuantityDescription.Text = "Purchase Orders";
            lblQuantityMetric.Text =
                $"{summary.MostActiveSupplierPurchases:N0} Purchase Orders";
        }
        /// <summary>
        /// The four cards are reused for product extremes, the top supplier and the busiest month;
        /// the month key goes through `FormatYearMonth` before display.
        /// </summary>
        private void UpdateInvestmentSummary()
        {
            InvestmentSummarySummary summary =
                PurchaseAnalyticsService.GetInvestmentSummarySummary(_currentFilter);

            lblInvestmentTitle.Text = "Highest Investment";
            lblInvestmentValue.Text = string.IsNullOrWhiteSpace(summary.HighestInvestmentProduct)
                ? "N/A"
                : summary.HighestInvestmentProduct;
            lblInvestmentDescription.Text = "Invested Amount";
            lblInvestmentMetric.Text = $"KES {summary.HighestInvestmentAmount:N2}";

            lblPurchasesTitle.Text = "Lowest Investment";
            lblPurchasesValue.Text = string.IsNullOrWhiteSpace(summary.LowestInvestmentProduct)
                ? "N/A"
                : summary.LowestInvestmentProduct;
            lblPurchasesDescription.Text = "Investmented Amount";
            lblPurchasesMetric.Text = $"KES {summary.LowestInvestmentAmount:N2}";

            lblProductsTitle.Text = "Top Investment Supplier";
            lblProductsValue.Text = string.IsNullOrWhiteSpace(summary.TopInvestmentSupplier)
                ? "N/A"
                : summary.TopInvestmentSupplier;
            lblProductsDescription.Text = "Total Invested";
            lblProductsMetric.Text = $"KES {summary.TopInvestmentSupplierAmount:N2}";

            lblQuantityTitle.Text = "Busiest Purchase Month";
            lblQuantityValue.Text = FormatYearMonth(summary.BusiestPurchaseMonth);
            lblQuantityDescription.Text = "Most Purchase Numbers";
            lblQuantityMetric.Text =
                $"{summary.BusiestPurchaseMonthPurchaseNumbers:N0} Purchase Numbers";
        }
        /// <summary>
        /// This report's summary is compared against a previous period: the growth card shows a
        /// signed percentage and the two period labels.
        /// </summary>
        private void UpdatePurchaseTrendsSummary()
        {
            PurchaseTrendSummary summary =
                PurchaseAnalyticsService.GetPurchaseTrendsSummary(_currentFilter);

            lblInvestmentTitle.Text = "Total Investment";
            lblInvestmentValue.Text = $"KES {summary.TotalInvestment:N2}";
            lblInvestmentDescription.Text = "Capital Invested";
            lblInvestmentMetric.Text = $"KES {summary.TotalInvestment:N2}";

            lblPurchasesTitle.Text = "Total Purchase Numbers";
            lblPurchasesValue.Text = summary.TotalPurchaseNumbers.ToString("N0");
            lblPurchasesDescription.Text = "Purchase Numbers Recorded";
            lblPurchasesMetric.Text = $"{summary.TotalPurchaseNumbers:N0} Purchase Numbers";

            lblProductsTitle.Text = "Purchasing Growth (+/- %)";
            // The three format sections handle positive, negative and zero values separately: 12.5
            // shows as "+12.50%", -3 as "-3.00%" and 0 as "0.00%".
            lblProductsValue.Text =
                $"{summary.PurchaseGrowthPercentage:+0.00;-0.00;0.00}%";

            lblProductsDescription.Text =
                "Compared To Previous Period";

            // The period labels are joined as the service returns them; a null label becomes an
            // empty string in the concatenation.
            lblProductsMetric.Text =
                summary.CurrentPeriodLabel + " vs " + summary.PreviousPeriodLabel;
            

            lblQuantityTitle.Text = "Peak Purchasing Period";
            lblQuantityValue.Text = FormatYearMonth(summary.PeakPurchasingPeriod);
            lblQuantityDescription.Text = "Highest Investment Period";

            lblQuantityMetric.Text =
                $"KES {summary.PeakPurchasingInvestment:N2}";


        }

        /// <summary>
        /// `MonthlyComparisonSummary` provides the highest month, the lowest month and the average
        /// figure across the months it compared, and the count of compared months goes in the
        /// metric line.
        /// </summary>
        private void UpdateMonthlyComparisonSummary()
        {
            MonthlyComparisonSummary summary =
                PurchaseAnalyticsService.GetMonthlyComparisonSummary(_currentFilter);

            lblInvestmentTitle.Text = "Total Investment";
            lblInvestmentValue.Text = $"KES {summary.TotalInvestment:N2}";
            lblInvestmentDescription.Text = "Capital Invested";
            lblInvestmentMetric.Text = $"KES {summary.TotalInvestment:N2}";

            lblPurchasesTitle.Text = "Highest Investment Month";
            lblPurchasesValue.Text = FormatYearMonth(summary.HighestInvestmentMonth);
            lblPurchasesDescription.Text = "Highest Monthly Investment";
            lblPurchasesMetric.Text = $"KES {summary.HighestInvestmentAmount:N2}";

            lblProductsTitle.Text = "Lowest Investment Month";
            lblProductsValue.Text = FormatYearMonth(summary.LowestInvestmentMonth);
            lblProductsDescription.Text = "Lowest Monthly Investment";
            lblProductsMetric.Text = $"KES {summary.LowestInvestmentAmount:N2}";

            lblQuantityTitle.Text = "Average Monthly Investment";
            lblQuantityValue.Text = $"KES {summary.AverageMonthlyInvestment:N2}";
            lblQuantityDescription.Text = "Across Compared Months";
            lblQuantityMetric.Text = $"{summary.MonthsCompared:N0} Months Compared";
        }
        /// <summary>
        /// The two supplier cards show a product name in the metric line instead of an amount;
        /// every blank name becomes "N/A".
        /// </summary>
        private void UpdateSupplierPriceHistorySummary()
        {
            SupplierPriceHistorySummary summary =
                PurchaseAnalyticsService.GetSupplierPriceHistorySummary(_currentFilter);

            lblInvestmentTitle.Text = "Biggest Price Increase";
            lblInvestmentValue.Text =
                string.IsNullOrWhiteSpace(summary.BiggestPriceIncreaseProduct)
                ? "N/A"
                : summary.BiggestPriceIncreaseProduct;
            lblInvestmentDescription.Text = "Largest Increase in Buying Price";

            lblInvestmentMetric.Text =
                $"KES {summary.BiggestPriceIncreaseAmount:N2}";

            lblPurchasesTitle.Text = "Biggest Price Reduction";
            lblPurchasesValue.Text =
                string.IsNullOrWhiteSpace(summary.BiggestPriceReductionProduct)
                ? "N/A"
                : summary.BiggestPriceReductionProduct;
            lblPurchasesDescription.Text = "Largest Reduction in Buying Price";
            lblPurchasesMetric.Text =
                $"KES {summary.BiggestPriceReductionAmount:N2}";

            lblProductsTitle.Text = "Most Price-Stable Supplier";
            lblProductsValue.Text =
                string.IsNullOrWhiteSpace(summary.MostPriceStableSupplier)
                ? "N/A"
                : summary.MostPriceStableSupplier;
            lblProductsDescription.Text = "Most Consistent Buying Prices";
            lblProductsMetric.Text =
                string.IsNullOrWhiteSpace(summary.MostPriceStableProduct)
                ? "N/A"
                : summary.MostPriceStableProduct;

            lblQuantityTitle.Text = "Most Price-Volatile Supplier";
            lblQuantityValue.Text =
                string.IsNullOrWhiteSpace(summary.MostPriceVolatileSupplier)
                ? "N/A"
                : summary.MostPriceVolatileSupplier;
            lblQuantityDescription.Text = "Greatest Buying Price Fluctuations";
            lblQuantityMetric.Text =
                string.IsNullOrWhiteSpace(summary.MostPriceVolatileProduct)
                ? "N/A"
                : summary.MostPriceVolatileProduct;
        }

        private void UpdateSummaryCardTexts()
        {
            switch (_currentReport)
            {

            }
        }
        /// <summary>
        /// A `BindingSource` reports its own item count. Lists bound directly fall through to the
        /// grid's row count, which equals the data rows because `AllowUserToAddRows` is off in the
        /// designer.
        /// </summary>
        private void UpdateRecordCount()
        {
            int count = 0;

            if (dgvReport.DataSource is BindingSource source)
            {
                count = source.Count;
            }
            else if (dgvReport.Rows != null)
            {
                count = dgvReport.Rows.Count;
            }

            lblRecords.Text = $"Records: {count:N0}";
        }

        private void BtnExportPdf_Click(object? sender, EventArgs e)
        {
            CustomMessageBox.ShowBox(
                "Coming Soon",
                "PDF export for Purchase Analytics is currently under development and will be available in a future update.",
                CustomMessageType.Information);
        }
        

        /// <summary>
        /// The supplier value is converted to int, and only a positive value becomes a filter. A
        /// product filter is set only when the selected item is a bound `Product`, and its name is
        /// copied into `SearchText`.
        /// </summary>
        private void UpdateCurrentFilterFromControls()
        {
            if (cboSupplier.SelectedValue != null &&
                Convert.ToInt32(cboSupplier.SelectedValue) > 0)
            {
                _currentFilter.SupplierId =
                    Convert.ToInt32(cboSupplier.SelectedValue);
            }
            else
            {
                _currentFilter.SupplierId = null;
            }

            if (cmbSearchProduct.SelectedItem is Product selectedProduct)
            {
                _currentFilter.ProductId = selectedProduct.Id;
                _currentFilter.SearchText = selectedProduct.Name;
            }
            else
            {
                _currentFilter.ProductId = null;
                _currentFilter.SearchText = "";
            }

            // `.Date` strips any time of day from the pickers, so the filter always carries whole
            // calendar days.
            _currentFilter.FromDate = dtpFrom.Value.Date;
            _currentFilter.ToDate = dtpTo.Value.Date;
        }

        /// <summary>
        /// Every filter path goes through this method, so the filter is always rebuilt from the
        /// controls immediately before the report reloads.
        /// </summary>
        private void ApplyCurrentFilters()
        {
            UpdateCurrentFilterFromControls();
            RefreshCurrentReport();
        }

        /// <summary>
        /// Supplier and date changes refresh the report at once, so Apply re-runs the same query
        /// with unchanged controls.
        /// </summary>
        private void FilterControl_Changed(object? sender, EventArgs e)
        {
            ApplyCurrentFilters();
        }

        private void BtnApplyFilters_Click(object? sender, EventArgs e)
        {
            ApplyCurrentFilters();
        }

        /// <summary>
        /// Resetting the controls fires their change handlers along the way. The filter is then
        /// replaced, and the final `ApplyCurrentFilters` fills every field of the new filter from
        /// the reset controls.
        /// </summary>
        private void BtnResetFilters_Click(object? sender, EventArgs e)
        {
            cboSupplier.SelectedIndex = 0;
            LoadProducts();

            dtpFrom.Value =
                new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            dtpTo.Value = DateTime.Today;

            _currentFilter = new PurchaseAnalyticsFilter();

            ApplyCurrentFilters();
        }

        /// <summary>
        /// The input is read as a year-month key (four-digit year, dash, two-digit month) using the
        /// invariant culture, and shown as an abbreviated month name and year in the current
        /// culture. A blank input gives "N/A", and text in any other form is returned unchanged.
        /// </summary>
        private string FormatYearMonth(string yearMonth)
        {
            if (string.IsNullOrWhiteSpace(yearMonth))
                return "N/A";

            if (DateTime.TryParseExact(
                    yearMonth,
                    "yyyy-MM",
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out DateTime parsedDate))
            {
                return parsedDate.ToString("MMM yyyy");
            }

            return yearMonth;
        }

        private void BtnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }
    }
}
