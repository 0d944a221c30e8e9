/*
 * Shows the sales for a chosen day range in a read-only grid, optionally narrowed to fully paid or
 * still-owing sales, with totals for the whole list, cash, M-Pesa and unpaid balances beneath it.
 * A change to either date or to the status box, or a click on Load, calls LoadSales, which fetches
 * again from SalesService, rebinds the grid and recomputes the labels. Selecting a row enables the
 * action buttons, and reprint, delete and payment management all act on the sale behind the
 * current row. Export reads back what the grid shows, so it follows the same filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    /// <summary>
    /// Keeps the logged-in user for the form's lifetime; all sale data comes through SalesService
    /// calls, and only the selected sale is held between loads.
    /// </summary>
    public class MySalesForm : Form
    {
        /// <summary>
        /// Built from the current grid row with only Id, Total and CashierName filled in; only the
        /// Id is read, by the delete handler, so it is not a full sale record.
        /// </summary>
        private Sale? _selectedSale;
        /// <summary>
        /// Passed to the payments dialog and, by its Id, to the delete call.
        /// </summary>
        private readonly User _currentUser;
        private DataGridView dgvSales;
        private Button btnReprint;
        private Button btnDelete;
        private Button btnManageSale;
        private Panel panelBottom;
        private Panel panelTop;
        private Label lblTotal;
        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private Button btnLoad;
        private Label lblFrom;
        private Label lblTo;
        private Label lblStatusFilter;
        private ComboBox cmbStatusFilter;
        private Label lblCashTotal;
        private Label lblMpesaTotal;
        private Label lblOutstandingTotal;
        private Button btnExportPdf;

        public MySalesForm(User currentUser)
        {
            InitializeComponent();
            // The lock indicator is applied once here; the export click checks the same feature
            // again before doing anything.
            Services.DemoFeatureService.ApplyLockIndicator(btnExportPdf, Services.DemoFeature.PdfExport);

            DataGridViewTheme.Apply(dgvSales);
            _currentUser = currentUser;



            // Initial values are set before the change handlers are attached, so these assignments
            // do not each trigger a load; the single explicit LoadSales call below then fills the
            // grid once.
            dtFrom.Value = DateTime.Today;
            dtTo.Value = DateTime.Today;
            // Index 0 is "ALL SALES", which matches neither filter string in LoadSales, so every
            // sale in the range is shown.
            cmbStatusFilter.SelectedIndex = 0;
            dtFrom.ValueChanged += SalesDateFilter_ValueChanged;
            dtTo.ValueChanged += SalesDateFilter_ValueChanged;
            cmbStatusFilter.SelectedIndexChanged += cmbStatusFilter_SelectedIndexChanged;
            LoadSales(DateTime.Today, DateTime.Today);
        }

        /// <summary>
        /// Rebuilds the whole grid on each call: fetches the range, applies the status filter in
        /// memory, projects each sale into a display row, then applies the column layout and totals
        /// again.
        /// </summary>
        private void LoadSales(DateTime from, DateTime to)
        {
            var sales = SalesService.GetSalesByRange(from, to);

            string? statusFilter = cmbStatusFilter.SelectedItem?.ToString();

            // The selected item's text is compared case-insensitively; a balance of zero or less
            // counts as paid, so a sale with a negative balance appears under PAID.
            if (string.Equals(statusFilter, "PAID", StringComparison.OrdinalIgnoreCase))
            {
                sales = sales.Where(s => s.Balance <= 0).ToList();
            }
            else if (string.Equals(statusFilter, "PARTIAL", StringComparison.OrdinalIgnoreCase))
            {
                sales = sales.Where(s => s.Balance > 0).ToList();
            }

            // Column names come from these property names, and every Columns["..."] lookup below
            // depends on them; renaming one makes its lookup return null. SaleId and OrderNumber
            // carry the same id: SaleId is hidden and read by the handlers, and OrderNumber is
            // what staff see. Items costs one GetSaleItems call per sale and joins the product
            // names as a bulleted list, one per line.
            var bindingList = sales.Select(s => new
            {
                SaleId = s.Id,
                OrderNumber = s.Id,
                s.SaleDate,
                Items = string.Join(Environment.NewLine, SalesService.GetSaleItems(s.Id).Select(i => $"• {i.ProductName}")),
                s.Total,
                PaymentStatus = s.Balance > 0 ? "PARTIAL" : "PAID",
                Payment = s.PaymentMethod,
                AmountPaid = s.AmountPaid,
                Balance = s.Balance,
                Cash = s.CashAmount,
                Mpesa = s.MpesaAmount,
                Customer = string.IsNullOrWhiteSpace(s.CustomerPhone) ? "Walk-in" : s.CustomerPhone,
                s.CashierName
            }).ToList();

            dgvSales.DataSource = bindingList;
            dgvSales.RowHeadersVisible = false;
            dgvSales.BorderStyle = BorderStyle.None;
            dgvSales.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvSales.Columns["OrderNumber"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["OrderNumber"].Width = 80;

            dgvSales.Columns["SaleDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["SaleDate"].Width = 120;

            dgvSales.Columns["Total"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["Total"].Width = 65;

            dgvSales.Columns["PaymentStatus"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["PaymentStatus"].Width = 70;

            dgvSales.Columns["Payment"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["Payment"].Width = 90;

            dgvSales.Columns["AmountPaid"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["AmountPaid"].Width = 85;

            dgvSales.Columns["Balance"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["Balance"].Width = 70;

            dgvSales.Columns["Customer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["Customer"].Width = 100;

            dgvSales.Columns["CashierName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvSales.Columns["CashierName"].Width = 65;

            // Fill lets Items take the width left by the fixed-width columns; wrapping plus
            // AllCells row sizing below make each row tall enough for every item line.
            if (dgvSales.Columns["Items"] != null)
            {
                dgvSales.Columns["Items"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            if (dgvSales.Columns["Items"] != null)
            {
                dgvSales.Columns["Items"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvSales.Columns["Items"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            dgvSales.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Cash and Mpesa stay in the grid while hidden because the PDF export sums them from
            // the rows.
            dgvSales.Columns["SaleId"].Visible = false;
            dgvSales.Columns["Cash"].Visible = false;
            dgvSales.Columns["Mpesa"].Visible = false;

            dgvSales.Columns["OrderNumber"].HeaderText = "Order Number";
            dgvSales.Columns["SaleDate"].HeaderText = "Date / Time";
            dgvSales.Columns["Items"].HeaderText = "Items";
            dgvSales.Columns["Total"].HeaderText = "Amount";
            dgvSales.Columns["PaymentStatus"].HeaderText = "Status";
            dgvSales.Columns["Payment"].HeaderText = "Payment Type";
            dgvSales.Columns["AmountPaid"].HeaderText = "Amount Paid";
            dgvSales.Columns["Balance"].HeaderText = "Balance";
            dgvSales.Columns["Cash"].HeaderText = "Cash (KES)";
            dgvSales.Columns["Mpesa"].HeaderText = "M-Pesa (KES)";
            dgvSales.Columns["Customer"].HeaderText = "Customer";
            dgvSales.Columns["CashierName"].HeaderText = "Cashier";
            // These display positions follow the projection's property order, so the on-screen
            // order matches the column collection order that the export walks.
            dgvSales.Columns["OrderNumber"].DisplayIndex = 0;
            dgvSales.Columns["SaleDate"].DisplayIndex = 1;
            dgvSales.Columns["Items"].DisplayIndex = 2;
            dgvSales.Columns["Total"].DisplayIndex = 3;
            dgvSales.Columns["PaymentStatus"].DisplayIndex = 4;
            dgvSales.Columns["Payment"].DisplayIndex = 5;
            dgvSales.Columns["AmountPaid"].DisplayIndex = 6;
            dgvSales.Columns["Balance"].DisplayIndex = 7;
            dgvSales.Columns["Customer"].DisplayIndex = 8;
            dgvSales.Columns["CashierName"].DisplayIndex = 9;

            // Totals use the filtered list, so they match the visible rows. For example, take a
            // paid 1,000 sale and a 500 sale owing 200: PARTIAL shows TOTAL 500.00 and BALANCES
            // 200.00, while ALL SALES shows 1,500.00 and 200.00.
            decimal totalSum = sales.Sum(x => x.Total);
            decimal cashTotal = sales.Sum(x => x.CashAmount);
            decimal mpesaTotal = sales.Sum(x => x.MpesaAmount);
            decimal outstandingTotal = sales.Sum(x => x.Balance);
            lblTotal.Text = $"TOTAL: KES {totalSum:N2}";
            lblCashTotal.Text = $"CASH: KES {cashTotal:N2}";
            lblMpesaTotal.Text = $"M-PESA: KES {mpesaTotal:N2}";
            lblOutstandingTotal.Text = $"BALANCES: KES {outstandingTotal:N2}";
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // .Date drops any time of day the picker carries, so whole days are passed; the two
            // change handlers below make the same call.
            LoadSales(dtFrom.Value.Date, dtTo.Value.Date);
        }

        private void SalesDateFilter_ValueChanged(object? sender, EventArgs e)
        {
            LoadSales(dtFrom.Value.Date, dtTo.Value.Date);
        }

        private void cmbStatusFilter_SelectedIndexChanged(object? sender, EventArgs e)
        {
            LoadSales(dtFrom.Value.Date, dtTo.Value.Date);
        }

        /// <summary>
        /// Also fires when the binding changes, including on each reload; with no current row the
        /// sale is cleared and reprint and delete are disabled.
        /// </summary>
        private void dgvSales_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvSales.CurrentRow == null)
            {
                _selectedSale = null;
                btnReprint.Enabled = false;
                btnDelete.Enabled = false;
                return;
            }

            // The hidden SaleId cell is the only source of the id; the unboxing cast needs the
            // cell to hold an int.
            int saleId = (int)dgvSales.CurrentRow.Cells["SaleId"].Value;

            _selectedSale = new Sale
            {
                Id = saleId,
                Total = Convert.ToDecimal(dgvSales.CurrentRow.Cells["Total"].Value),
                CashierName = dgvSales.CurrentRow.Cells["CashierName"].Value?.ToString() ?? ""
            };

            btnReprint.Enabled = true;
            btnDelete.Enabled = true;
            btnManageSale.Enabled = true;
        }

        private void btnManagePartialSale_Click(object sender, EventArgs e)
        {
            if (dgvSales.CurrentRow == null) return;

            // The payments dialog is modal and is disposed when it closes; it receives the row's
            // sale id and the current user.
            int saleId = Convert.ToInt32(dgvSales.CurrentRow.Cells["SaleId"].Value);

            using PaymentsManagementForm managementForm = new PaymentsManagementForm(saleId, _currentUser);
            managementForm.ShowDialog(this);
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            if (dgvSales.CurrentRow == null) return;

            int saleId = (int)dgvSales.CurrentRow.Cells["SaleId"].Value;

            // The full sale is fetched again by id because the grid row lacks the subtotal,
            // discount and customer name that the receipt needs.
            var sale = SalesService.GetSaleById(saleId);
            if (sale == null) return;

            var items = SalesService.GetSaleItems(sale.Id);

            Customer? customer = null;

            // A customer is passed only when the sale has a name or a phone; otherwise the
            // printers receive null.
            if (!string.IsNullOrWhiteSpace(sale.CustomerName) ||
        !string.IsNullOrWhiteSpace(sale.CustomerPhone))
            {
                customer = new Customer
                {
                    Name = sale.CustomerName,
                    Phone = sale.CustomerPhone
                };
            }

            var checkoutData = new CheckoutResultData
            {
                Cart = items,
                SubTotal = sale.SubTotal,
                Discount = sale.Discount,
                GrandTotal = sale.Total,
                AmountPaid = sale.AmountPaid,
                OutstandingBalance = sale.Balance,
                CashAmount = sale.CashAmount,
                MpesaAmount = sale.MpesaAmount,
                PaymentMethod = sale.PaymentMethod
            };

            // A sale still owing prints a partial receipt. The last entry GetSalePayments returns
            // is taken as this instalment's amount, sale.AmountPaid as the running amount paid and
            // sale.Balance as the remainder. With no payments, a warning is shown and nothing
            // prints.
            // A missing printer is shown as at checkout: under Mono an exception left to the
            // message loop ends the program (Application.OnThreadException exits).
            try
            {
                if (sale.Balance > 0)
                {
                    var payments = SalesService.GetSalePayments(sale.Id);
                    var payment = payments.LastOrDefault();

                    if (payment == null)
                    {
                        CustomMessageBox.ShowBox(
                            "Payment History Unavailable",
                            "The partial sale has no payment history available, " +
                            "so the partial payment receipt cannot be reprinted.",
                            CustomMessageType.Warning);

                        return;
                    }

                    ReceiptPrinter.PrintPartialReceipt(
                        sale.Id,
                        checkoutData.Cart,
                        checkoutData.SubTotal,
                        checkoutData.Discount,
                        checkoutData.GrandTotal,
                        payment.AmountPaid,
                        sale.AmountPaid,
                        sale.Balance,
                        sale.CashierName,
                        customer);
                }
                else
                {
                    // Sales with a zero or negative balance print the standard receipt from the
                    // assembled checkout data.
                    ReceiptPrinter.PrintReceipt(
                        sale.Id,
                        checkoutData,
                        sale.CashierName,
                        customer);
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Printing Failed",
                    $"The receipt could not be printed.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // _selectedSale is set only by the selection handler, so this returns until a row has
            // been selected.
            if (_selectedSale == null) return;

            DialogResult result = CustomQuestionBox.ShowBox(
                "Delete Sale",
                $"Are you sure you want to delete Order Number #{_selectedSale.Id}?\n\n" +
                $"This action cannot be undone.");

            // Any answer other than Yes, including closing the box, cancels the delete.
            if (result != DialogResult.Yes)
                return;

            try
            {
                // The current user's Id goes with the sale id; any exception skips the reload and
                // shows its message, leaving the grid as it was.
                SalesService.DeleteSaleAtomic(_selectedSale.Id, _currentUser.Id);

                CustomMessageBox.ShowBox(
                    "Sale Deleted",
                    "The sale has been deleted successfully.\n\n" +
                    "Stock levels and sales reports have been updated automatically.",
                    CustomMessageType.Success);

                // The reload keeps the chosen dates and status filter; _selectedSale is cleared
                // only after it, so the value stored by the reload's own selection change does not
                // survive.
                LoadSales(dtFrom.Value.Date, dtTo.Value.Date);
                _selectedSale = null;
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Delete Sale",
                    $"The sale could not be deleted.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        private void btnExportPdf_Click(object sender, EventArgs e)
        {
            // Checked at click time as well as by the lock indicator; when the feature is not
            // allowed, the upgrade prompt replaces the export.
            if (!Services.DemoFeatureService.IsAllowed(Services.DemoFeature.PdfExport))
            {
                Services.DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            if (dgvSales.Rows.Count == 0)
            {
                CustomMessageBox.ShowBox(
                    "Nothing to Export",
                    "There are no sales available for the selected period. Please load sales data before exporting.",
                    CustomMessageType.Information);
                return;
            }

            try
            {
                // Headers and cells both come from visible columns in collection order, so each
                // row lines up with the headers and the hidden SaleId, Cash and Mpesa columns are
                // left out.
                var headers = dgvSales.Columns
                    .Cast<DataGridViewColumn>()
                    .Where(c => c.Visible)
                    .Select(c => c.HeaderText)
                    .ToList();

                // Cell values become text through ToString, so dates and amounts take the current
                // culture's default format; null cells become empty strings.
                var rows = dgvSales.Rows
                    .Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow)
                    .Select(r => dgvSales.Columns
                        .Cast<DataGridViewColumn>()
                        .Where(c => c.Visible)
                        .Select(c => r.Cells[c.Index].Value?.ToString() ?? "")
                        .ToList())
                    .ToList();

                using SaveFileDialog dlg = new SaveFileDialog
                {
                    Filter = "PDF Files (*.pdf)|*.pdf",
                    DefaultExt = "pdf",
                    AddExtension = true,
                    FileName = $"MySales_{DateTime.Now:yyyyMMdd_HHmmss}.pdf"
                };

                // Cancelling the dialog returns without writing anything.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                decimal total = 0;
                decimal cash = 0;
                decimal mpesa = 0;
                decimal outstanding = 0;

                // The sums are rebuilt from the bound rows, including the hidden Cash and Mpesa
                // cells, and a null cell counts as 0. They equal the on-screen labels because both
                // come from the same filtered sales.
                foreach (DataGridViewRow row in dgvSales.Rows)
                {
                    if (row.IsNewRow)
                        continue;

                    total += Convert.ToDecimal(row.Cells["Total"].Value ?? 0);
                    cash += Convert.ToDecimal(row.Cells["Cash"].Value ?? 0);
                    mpesa += Convert.ToDecimal(row.Cells["Mpesa"].Value ?? 0);
                    outstanding += Convert.ToDecimal(row.Cells["Balance"].Value ?? 0);
                }

                // headers.IndexOf("Amount") gives the position of the Total column among the
                // exported headers; it becomes -1 if that header text changes.
                Services.PdfExportService.ExportTable(
                    dlg.FileName,
                    "My Sales Report",
                    headers,
                    rows,
                    headers.IndexOf("Amount"),
                    "TOTAL SALES",
                    total,
                    cash,
                    mpesa,
                    0,
                    0,
                    outstanding);

                CustomMessageBox.ShowBox(
                    "Export Completed",
                    "The sales report has been exported successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Export Failed",
                    $"The sales report could not be exported.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        #region Designer

        /// <summary>
        /// Creates and places the controls. The grid is read-only with single full-row selection,
        /// and the three action buttons start disabled until a row is selected. The status items
        /// must keep "ALL SALES" first and spell "PAID" and "PARTIAL" as LoadSales compares them.
        /// The grid's Fill column mode set here is replaced by per-column settings on every load.
        /// </summary>
        private void InitializeComponent()
        {
            dgvSales = new DataGridView();
            btnReprint = new Button();
            btnDelete = new Button();
            btnManageSale = new Button();
            btnExportPdf = new Button();
            panelBottom = new Panel();
            lblOutstandingTotal = new Label();
            lblMpesaTotal = new Label();
            lblCashTotal = new Label();
            lblTotal = new Label();
            panelTop = new Panel();
            lblFrom = new Label();
            dtFrom = new DateTimePicker();
            lblTo = new Label();
            dtTo = new DateTimePicker();
            lblStatusFilter = new Label();
            cmbStatusFilter = new ComboBox();
            btnLoad = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvSales).BeginInit();
            panelBottom.SuspendLayout();
            panelTop.SuspendLayout();
            SuspendLayout();
            // 
            // dgvSales
            // 
            dgvSales.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSales.BackgroundColor = Color.White;
            dgvSales.Dock = DockStyle.Fill;
            dgvSales.Location = new Point(0, 50);
            dgvSales.MultiSelect = false;
            dgvSales.Name = "dgvSales";
            dgvSales.ReadOnly = true;
            dgvSales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSales.Size = new Size(884, 491);
            dgvSales.TabIndex = 0;
            dgvSales.SelectionChanged += dgvSales_SelectionChanged;
            // 
            // btnReprint
            // 
            btnReprint.BackColor = Color.Blue;
            btnReprint.Enabled = false;
            btnReprint.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnReprint.ForeColor = Color.White;
            btnReprint.Location = new Point(92, 20);
            btnReprint.Name = "btnReprint";
            btnReprint.Size = new Size(74, 33);
            btnReprint.TabIndex = 1;
            btnReprint.Text = "Print";
            btnReprint.UseVisualStyleBackColor = false;
            btnReprint.Click += btnReprint_Click;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = Color.IndianRed;
            btnDelete.Enabled = false;
            btnDelete.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnDelete.ForeColor = Color.White;
            btnDelete.Location = new Point(12, 20);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(74, 33);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnManageSale
            // 
            btnManageSale.BackColor = Color.Indigo;
            btnManageSale.Enabled = false;
            btnManageSale.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnManageSale.ForeColor = Color.White;
            btnManageSale.Location = new Point(271, 20);
            btnManageSale.Name = "btnManageSale";
            btnManageSale.Size = new Size(145, 33);
            btnManageSale.TabIndex = 6;
            btnManageSale.Text = "Manage Payments";
            btnManageSale.UseVisualStyleBackColor = false;
            btnManageSale.Click += btnManagePartialSale_Click;
            // 
            // btnExportPdf
            // 
            btnExportPdf.BackColor = Color.Green;
            btnExportPdf.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnExportPdf.ForeColor = Color.White;
            btnExportPdf.Location = new Point(172, 20);
            btnExportPdf.Name = "btnExportPdf";
            btnExportPdf.Size = new Size(93, 33);
            btnExportPdf.TabIndex = 5;
            btnExportPdf.Text = "Export";
            btnExportPdf.UseVisualStyleBackColor = false;
            btnExportPdf.Click += btnExportPdf_Click;
            // 
            // panelBottom
            // 
            panelBottom.BackColor = Color.Cyan;
            panelBottom.Controls.Add(lblOutstandingTotal);
            panelBottom.Controls.Add(lblMpesaTotal);
            panelBottom.Controls.Add(lblCashTotal);
            panelBottom.Controls.Add(lblTotal);
            panelBottom.Controls.Add(btnManageSale);
            panelBottom.Controls.Add(btnExportPdf);
            panelBottom.Controls.Add(btnReprint);
            panelBottom.Controls.Add(btnDelete);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 541);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(884, 70);
            panelBottom.TabIndex = 1;
            // 
            // lblOutstandingTotal
            // 
            lblOutstandingTotal.AutoSize = true;
            lblOutstandingTotal.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblOutstandingTotal.ForeColor = Color.Brown;
            lblOutstandingTotal.Location = new Point(486, 49);
            lblOutstandingTotal.Name = "lblOutstandingTotal";
            lblOutstandingTotal.Size = new Size(120, 15);
            lblOutstandingTotal.TabIndex = 5;
            lblOutstandingTotal.Text = "BALANCES: KES 0.00";
            // 
            // lblMpesaTotal
            // 
            lblMpesaTotal.AutoSize = true;
            lblMpesaTotal.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblMpesaTotal.ForeColor = Color.ForestGreen;
            lblMpesaTotal.Location = new Point(486, 27);
            lblMpesaTotal.Name = "lblMpesaTotal";
            lblMpesaTotal.Size = new Size(105, 15);
            lblMpesaTotal.TabIndex = 4;
            lblMpesaTotal.Text = "M-PESA: KES 0.00";
            // 
            // lblCashTotal
            // 
            lblCashTotal.AutoSize = true;
            lblCashTotal.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblCashTotal.Location = new Point(486, 6);
            lblCashTotal.Name = "lblCashTotal";
            lblCashTotal.Size = new Size(92, 15);
            lblCashTotal.TabIndex = 3;
            lblCashTotal.Text = "CASH: KES 0.00";
            // 
            // lblTotal
            // 
            lblTotal.Dock = DockStyle.Right;
            lblTotal.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblTotal.Location = new Point(612, 0);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(272, 70);
            lblTotal.TabIndex = 0;
            lblTotal.Text = "TOTAL: KES 0.00";
            lblTotal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelTop
            // 
            panelTop.BackColor = Color.Plum;
            panelTop.Controls.Add(lblFrom);
            panelTop.Controls.Add(dtFrom);
            panelTop.Controls.Add(lblTo);
            panelTop.Controls.Add(dtTo);
            panelTop.Controls.Add(lblStatusFilter);
            panelTop.Controls.Add(cmbStatusFilter);
            panelTop.Controls.Add(btnLoad);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(884, 50);
            panelTop.TabIndex = 2;
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.Location = new Point(10, 15);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(38, 15);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "From:";
            // 
            // dtFrom
            // 
            dtFrom.Format = DateTimePickerFormat.Short;
            dtFrom.Location = new Point(55, 12);
            dtFrom.Name = "dtFrom";
            dtFrom.Size = new Size(120, 23);
            dtFrom.TabIndex = 1;
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.Location = new Point(185, 15);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(23, 15);
            lblTo.TabIndex = 2;
            lblTo.Text = "To:";
            // 
            // dtTo
            // 
            dtTo.Format = DateTimePickerFormat.Short;
            dtTo.Location = new Point(215, 12);
            dtTo.Name = "dtTo";
            dtTo.Size = new Size(120, 23);
            dtTo.TabIndex = 3;
            // 
            // lblStatusFilter
            // 
            lblStatusFilter.AutoSize = true;
            lblStatusFilter.Location = new Point(350, 15);
            lblStatusFilter.Name = "lblStatusFilter";
            lblStatusFilter.Size = new Size(42, 15);
            lblStatusFilter.TabIndex = 4;
            lblStatusFilter.Text = "Status:";
            // 
            // cmbStatusFilter
            // 
            cmbStatusFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatusFilter.FormattingEnabled = true;
            cmbStatusFilter.Items.AddRange(new object[] { "ALL SALES", "PAID", "PARTIAL" });
            cmbStatusFilter.Location = new Point(397, 11);
            cmbStatusFilter.Name = "cmbStatusFilter";
            cmbStatusFilter.Size = new Size(120, 23);
            cmbStatusFilter.TabIndex = 5;
            // 
            // btnLoad
            // 
            btnLoad.BackColor = Color.Beige;
            btnLoad.Location = new Point(530, 9);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new Size(90, 32);
            btnLoad.TabIndex = 4;
            btnLoad.Text = "Load";
            btnLoad.UseVisualStyleBackColor = false;
            btnLoad.Click += btnLoad_Click;
            // 
            // MySalesForm
            // 
            BackColor = Color.Cyan;
            ClientSize = new Size(884, 611);
            Controls.Add(dgvSales);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(900, 650);
            Name = "MySalesForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "My Sales";
            ((System.ComponentModel.ISupportInitialize)dgvSales).EndInit();
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
