/*
 * Loads sales lines for the chosen dates, keeps only the current user's lines and expenses unless
 * the role is Admin, folds them into one grid row per sale and shows sales, expense and net totals.
 * The totals are stored in fields that the PDF export sends along with the grid's visible cells,
 * so an export reflects the latest load. Before any load the grid is empty and export stops with a
 * notice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;
namespace DalriZo.Forms
{
    public partial class ReportsForm : Form
    {
        private readonly User _currentUser;
        /// <summary>
        /// Set for the length of an export and cleared in its finally block, so a second click
        /// meanwhile returns at once.
        /// </summary>
        private bool _isExporting = false;
        /// <summary>
        /// These three totals are recomputed on every load and passed to the export; they stay zero
        /// until a report is loaded.
        /// </summary>
        private decimal _totalSales = 0;
        private decimal _totalExpenses = 0;
        private decimal _netIncome = 0;
        public ReportsForm(User currentUser)
        {
            InitializeComponent();
            DemoFeatureService.ApplyLockIndicator(btnExport, DemoFeature.PdfExport);
            _currentUser = currentUser;
            ApplyTheme();
            dtFrom.Value = DateTime.Today;
            dtTo.Value = DateTime.Today;
        }
        private void ApplyTheme()
        {
            DataGridViewTheme.Apply(dgvReport);
            lblTotalSales.Font = UiTheme.FontBigTotal;
            lblTotalExpenses.Font = UiTheme.FontBigTotal;
            lblNetIncome.Font = UiTheme.FontBigTotal;
            lblTotalSales.ForeColor = UiTheme.Primary;
            lblTotalExpenses.ForeColor = UiTheme.PrimaryDark;
            lblNetIncome.ForeColor = UiTheme.Secondary;
        }
        private void btnLoadReport_Click(object sender, EventArgs e)
        {
            var results = Services.SalesService.GetSalesReport(dtFrom.Value, dtTo.Value);
            // Role must equal "Admin" exactly; any other value, including other casing, keeps only
            // lines whose UserId matches the current user.
            if (_currentUser.Role != "Admin")
            {
                results = results.Where(r => r.UserId == _currentUser.Id).ToList();
            }
            var grouped = results
                .GroupBy(r => r.SaleId)
                .Select(g => new
                {
                    SaleId = g.Key,
                    SaleDate = g.First().SaleDate,
                    Items = string.Join(
                        Environment.NewLine,
                        g.Select(x => $"• {x.ProductName}  x{x.Quantity}")
                    ),
                    Price = string.Join(
                        Environment.NewLine,
                        g.Select(x => $"{x.Price:N2}")
                    ),
                    SubTotal = g.Sum(i => i.Quantity * i.Price),
                    Discount = g.First().Discount,
                    Total = g.First().SaleTotal
                })
                .OrderByDescending(x => x.SaleDate)
                .ToList();
            dgvReport.DataSource = null;
            dgvReport.DataSource = grouped;
            // Columns are generated from the grouped row's property names, so each is looked up by
            // name and skipped if absent.
            if (dgvReport.Columns["SaleDate"] != null)
            {
                dgvReport.Columns["SaleDate"].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.AllCells;
                dgvReport.Columns["SaleDate"].DefaultCellStyle.Format =
                    "yyyy-MM-dd HH:mm:ss";
            }
            if (dgvReport.Columns["Items"] != null)
            {
                dgvReport.Columns["Items"].DefaultCellStyle.WrapMode =
                    DataGridViewTriState.True;
                dgvReport.Columns["Items"].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.Fill;
                dgvReport.Columns["Items"].MinimumWidth = 250;
            }
            if (dgvReport.Columns["Price"] != null)
            {
                dgvReport.Columns["Price"].DefaultCellStyle.WrapMode =
                    DataGridViewTriState.True;
                dgvReport.Columns["Price"].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.AllCells;
            }
            // Rows grow to fit the multi-line Items and Price cells, otherwise only the first
            // product of each sale would be visible.
            dgvReport.AutoSizeRowsMode =
                DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            if (dgvReport.Columns["UserId"] != null)
                dgvReport.Columns["UserId"].Visible = false;
            if (dgvReport.Columns["LineTotal"] != null)
                dgvReport.Columns["LineTotal"].HeaderText = "Total";
            if (dgvReport.Columns["SubTotal"] != null)
                dgvReport.Columns["SubTotal"].HeaderText = "SubTotal";
            if (dgvReport.Columns["Discount"] != null)
                dgvReport.Columns["Discount"].HeaderText = "Discount";
            if (dgvReport.Columns["SaleTotal"] != null)
            {
                dgvReport.Columns["SaleTotal"].Visible = false;
            }
            // Each sale counts once through its SaleTotal: a sale of three lines with SaleTotal
            // 500 adds 500, not 1500. Since results is already filtered, a non-admin's total
            // covers only their own sales.
            _totalSales = results
                .GroupBy(x => x.SaleId)
                .Sum(g => g.First().SaleTotal);
            // Like the sales, a non-admin's expenses cover only their own, as in the expenses report.
            _totalExpenses = _currentUser.Role == "Admin"
                ? Services.ExpenseService.GetTotalExpenses(dtFrom.Value, dtTo.Value)
                : Services.ExpenseService.GetExpenses(dtFrom.Value, dtTo.Value, _currentUser.Id).Sum(x => x.Amount);
            // Net income goes negative when expenses exceed sales, e.g. 800.00 sales and 1,000.00
            // expenses give -200.00.
            _netIncome = _totalSales - _totalExpenses;
            lblTotalSales.Text = $"Total Sales: KES {_totalSales:N2}";
            lblTotalExpenses.Text = $"Total Expenses: KES {_totalExpenses:N2}";
            lblNetIncome.Text = $"Net Income: KES {_netIncome:N2}";
        }
        private void btnExport_Click(object? sender, EventArgs? e)
        {
            // The edition check runs before the re-entry guard, so a locked edition always gets
            // the upgrade prompt.
            if (!DemoFeatureService.IsAllowed(DemoFeature.PdfExport))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }
            if (_isExporting)
                return;
            _isExporting = true;
            try
            {
                // The grid allows no new-row placeholder, so zero rows means nothing is loaded or
                // the range had no sales.
                if (dgvReport.Rows.Count == 0)
                {
                    CustomMessageBox.ShowBox(
                        "Nothing to Export",
                        "There is no report data available to export. Please load a report before exporting.",
                        CustomMessageType.Information
                    );
                    return;
                }
                var headers = dgvReport.Columns.Cast<DataGridViewColumn>()
                    .Where(c => c.Visible)
                    .Select(c => c.HeaderText)
                    .ToList();
                // Cells come from the same visible columns in the same order as the headers, so
                // each row lines up with them; null cells become empty strings.
                var rows = dgvReport.Rows.Cast<DataGridViewRow>()
                    .Select(r => dgvReport.Columns.Cast<DataGridViewColumn>()
                        .Where(c => c.Visible)
                        .Select(c => r.Cells[c.Index].Value?.ToString() ?? "")
                        .ToList())
                    .ToList();
                using (var sfd = new SaveFileDialog())
                {
                    sfd.Filter = "PDF Files (*.pdf)|*.pdf";
                    sfd.DefaultExt = "pdf";
                    sfd.AddExtension = true;
                    sfd.FileName = $"SalesReport_{DateTime.Now:yyyyMMdd_HHmmss}.pdf";
                    if (sfd.ShowDialog() != DialogResult.OK)
                        return;
                    // If no visible column is headed "Total", IndexOf passes -1.
                    PdfExportService.ExportTable(
                        sfd.FileName,
                        "Sales & Expense Report",
                        headers,
                        rows,
                        headers.IndexOf("Total"),
                        "TOTAL SALES",
                        _totalSales,
                        0,
                        0,
                        _totalExpenses,
                        _netIncome,
                        0
                    );
                    // Reached only when ExportTable returns without throwing; cancelling the
                    // dialog skips it.
                    CustomMessageBox.ShowBox(
                        "Export Completed",
                        "The sales and expense report has been exported successfully.",
                        CustomMessageType.Success
                    );
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Export Failed",
                    "The report could not be exported.\n\n" + ex.Message,
                    CustomMessageType.Error
                );
            }
            finally
            {
                // Runs on every exit, including cancel and the empty-grid return, so the guard
                // never stays set.
                _isExporting = false;
            }
        }
    }
}
