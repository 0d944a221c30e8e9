/*
 * Shows the stored figures and payment history of one sale and lets the cashier record another
 * payment against it. Every screen update reloads the sale by its id from SalesService instead of
 * keeping a sale object in memory. RefreshSaleData fills the labels and the grid, and only enables
 * the payment button while a balance is owed. The payment handler checks the sale again, collects
 * the payment in CheckoutPaymentForm, saves it through ProcessSalePayment, shows
 * CheckoutCompleteForm with a receipt built from the saved sale, and then refreshes the screen.
 */
#nullable enable

using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class PaymentsManagementForm : Form
    {
        /// <summary>
        /// The only key to the sale; every load, payment and item lookup goes through it.
        /// </summary>
        private readonly int _saleId;
        /// <summary>
        /// Its Id is passed to checkout and payment processing, and its Username to the receipt
        /// screen.
        /// </summary>
        private readonly User _currentUser;

        private Panel? pnlHeader;
        private Label? lblTitle;
        private Panel? pnlSaleInfo;
        private Label? lblOrderNumberCaption;
        private Label? lblOrderNumberValue;
        private Label? lblSaleDateCaption;
        private Label? lblSaleDateValue;
        private Label? lblCustomerCaption;
        private Label? lblCustomerValue;
        private Label? lblStatusCaption;
        private Label? lblStatusValue;
        private Panel? pnlFinancialSummary;
        private Panel? pnlTotal;
        private Label? lblTotalCaption;
        private Label? lblTotalValue;
        private Panel? pnlAmountPaid;
        private Label? lblAmountPaidCaption;
        private Label? lblAmountPaidValue;
        private Panel? pnlBalance;
        private Label? lblBalanceCaption;
        private Label? lblBalanceValue;
        private Label? lblPaymentHistory;
        private DataGridView? dgvPaymentHistory;
        private DataGridViewTextBoxColumn? colPaymentDate;
        private DataGridViewTextBoxColumn? colPaymentMethod;
        private DataGridViewTextBoxColumn? colCash;
        private DataGridViewTextBoxColumn? colMpesa;
        private DataGridViewTextBoxColumn? colAmount;
        private DataGridViewTextBoxColumn? colCashier;
        private Panel? pnlBottom;
        private Button? btnReceivePayment;
        private Button? btnClose;
        private Label? label1;
        private System.ComponentModel.IContainer? components = null;

        public PaymentsManagementForm(
            int saleId,
            User currentUser)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the grid is only created there.
            DataGridViewTheme.Apply(dgvPaymentHistory);

            _saleId = saleId;
            _currentUser = currentUser;

            // The fields are assigned first because RefreshSaleData reads _saleId.
            RefreshSaleData();
        }

        /// <summary>
        /// Reads the sale again and rewrites every value label, then the history grid; any
        /// exception, including one from LoadPaymentHistory, shows an error and closes the form.
        /// </summary>
        private void RefreshSaleData()
        {
            try
            {
                var sale = SalesService.GetSaleById(_saleId);

                if (sale == null)
                {
                    MessageBox.Show(
                        "The selected sale could not be found.",
                        "Sale Not Found",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    CloseWhenShown();
                    return;
                }

                // The order number is the sale id with a hash prefix, so id 42 shows as "#42".
                lblOrderNumberValue!.Text =
                    $"#{sale.Id}";

                lblSaleDateValue!.Text =
                    sale.SaleDate.ToString("dd MMM yyyy");

                // A blank or whitespace name is shown as a walk-in customer, not as an empty
                // label.
                lblCustomerValue!.Text =
                    string.IsNullOrWhiteSpace(sale.CustomerName)
                        ? "Walk-in Customer"
                        : sale.CustomerName;

                // Status is upper-cased for display, and a blank status shows as "-".
                lblStatusValue!.Text =
                    string.IsNullOrWhiteSpace(sale.Status)
                        ? "-"
                        : sale.Status.ToUpper();

                // N2 gives two decimals with group separators, so 1500 shows as "KES 1,500.00".
                lblTotalValue!.Text =
                    $"KES {sale.Total:N2}";

                lblAmountPaidValue!.Text =
                    $"KES {sale.AmountPaid:N2}";

                lblBalanceValue!.Text =
                    $"KES {sale.Balance:N2}";

                // Payment is allowed only while the balance is above zero; a balance of zero or
                // below disables the button.
                btnReceivePayment!.Enabled =
                    sale.Balance > 0;

                LoadPaymentHistory();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "The sale information could not be loaded.\n\n" +
                    ex.Message,
                    "Unable to Load Sale",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                CloseWhenShown();
            }
        }

        /// <summary>
        /// Close on a form that has never been shown disposes it, so before the caller shows it the
        /// close waits for Load.
        /// </summary>
        private void CloseWhenShown()
        {
            if (IsHandleCreated)
                Close();
            else
                Load += (s, e) => Close();
        }

        /// <summary>
        /// Clears the grid before filling it, so repeated refreshes never duplicate rows; the order
        /// of the values must match the column order: date, method, cash, M-Pesa, amount, cashier.
        /// </summary>
        private void LoadPaymentHistory()
        {
            var payments =
                SalesService.GetSalePayments(_saleId);

            dgvPaymentHistory!.Rows.Clear();

            foreach (var payment in payments)
            {
                dgvPaymentHistory.Rows.Add(
                    payment.PaymentDate
                        .ToString("dd MMM yyyy HH:mm"),

                    payment.PaymentMethod,

                    $"KES {payment.CashAmount:N2}",

                    $"KES {payment.MpesaAmount:N2}",

                    $"KES {payment.AmountPaid:N2}",

                    payment.CashierName
                );
            }
        }

        private void btnClose_Click(
            object? sender,
            EventArgs e)
        {
            Close();
        }

        private void btnReceivePayment_Click(
            object? sender,
            EventArgs e)
        {
            try
            {
                // The sale is fetched again instead of trusting the labels, because the stored
                // balance may have changed since the last refresh.
                Sale? sale =
                    SalesService.GetSaleById(_saleId);

                if (sale == null)
                {
                    CustomMessageBox.ShowBox(
                        "Sale Not Found",
                        "The selected sale could not be found.",
                        CustomMessageType.Warning);

                    RefreshSaleData();
                    return;
                }

                // Repeats the balance rule used to enable the button, since the button state can
                // be stale.
                if (sale.Balance <= 0)
                {
                    CustomMessageBox.ShowBox(
                        "Sale Already Paid",
                        "This sale has already been fully paid.",
                        CustomMessageType.Information);

                    RefreshSaleData();
                    return;
                }

                using var checkoutForm =
                    new CheckoutPaymentForm(
                        _saleId,
                        _currentUser.Id);

                // Any result other than OK returns without saving or refreshing.
                if (checkoutForm.ShowDialog(this)
                    != DialogResult.OK)
                    return;

                CheckoutResultData? checkoutData =
                    checkoutForm.CheckoutData;

                if (checkoutData == null)
                {
                    CustomMessageBox.ShowBox(
                        "Payment Data Unavailable",
                        "The payment information could not be retrieved.",
                        CustomMessageType.Error);

                    return;
                }

                // A cancelled result also leaves the sale untouched, without a message.
                if (checkoutData.Result
                    == CheckoutPaymentForm
                        .CheckoutResult.Cancelled)
                {
                    return;
                }

                // The returned sale carries the new balance and totals that the receipt below
                // depends on.
                Sale updatedSale =
                    SalesService.ProcessSalePayment(
                        _saleId,

                        _currentUser.Id,

                        checkoutData.PaymentMethod,

                        checkoutData.CashAmount,

                        checkoutData.MpesaAmount,

                        checkoutData.AmountPaid,

                        checkoutData.MpesaCode,

                        checkoutData.Notes);

                // Receipt values come from two sources. What was tendered (method, cash, M-Pesa,
                // code, change, notes) comes from the checkout entry, while AmountPaid,
                // OutstandingBalance and the totals come from the saved sale, so AmountPaid is the
                // sale's figure rather than checkoutData.AmountPaid. A saved balance of 0 marks it
                // Paid; a balance of 250 marks it Partial.
                CheckoutResultData receiptData =
                    new()
                    {
                        Result =
                            updatedSale.Balance <= 0
                                ? CheckoutPaymentForm
                                    .CheckoutResult.Paid

                                : CheckoutPaymentForm
                                    .CheckoutResult
                                    .Partial,

                        PaymentMethod =
                            checkoutData.PaymentMethod,

                        CashAmount =
                            checkoutData.CashAmount,

                        MpesaAmount =
                            checkoutData.MpesaAmount,

                        MpesaCode =
                            checkoutData.MpesaCode,

                        AmountPaid =
                            updatedSale.AmountPaid,

                        OutstandingBalance =
                            updatedSale.Balance,

                        ChangeGiven =
                            checkoutData.ChangeGiven,

                        DueDate =
                            updatedSale.DueDate,

                        Notes =
                            checkoutData.Notes,

                        UserId =
                            _currentUser.Id,

                        CustomerId =
                            checkoutData.CustomerId,

                        Cart =
                            SalesService.GetSaleItems(
                                _saleId),

                        SubTotal =
                            updatedSale.SubTotal,

                        Discount =
                            updatedSale.Discount,

                        GrandTotal =
                            updatedSale.Total
                    };

                // A customer is built only when the sale has a name or a phone, and only those two
                // fields are set; otherwise null is passed.
                Customer? customer = null;

                if (!string.IsNullOrWhiteSpace(
                        updatedSale.CustomerName)
                    ||
                    !string.IsNullOrWhiteSpace(
                        updatedSale.CustomerPhone))
                {
                    customer =
                        new Customer
                        {
                            Name =
                                updatedSale.CustomerName,

                            Phone =
                                updatedSale.CustomerPhone
                        };
                }

                using var completeForm =
                    new CheckoutCompleteForm(
                        _saleId,
                        receiptData,
                        _currentUser.Username,
                        customer);

                // The completion dialog's result is ignored; the reload below always follows it.
                completeForm.ShowDialog(this);

                // Confirms that the sale still exists after the payment; if it does,
                // RefreshSaleData fetches it once more to redraw the screen.
                Sale? refreshedSale =
                    SalesService.GetSaleById(_saleId);

                if (refreshedSale == null)
                {
                    CustomMessageBox.ShowBox(
                        "Sale Not Found",
                        "The sale could not be reloaded after the payment was completed.",
                        CustomMessageType.Warning);

                    Close();
                    return;
                }

                RefreshSaleData();
            }
            catch (Exception ex)
            {
                // Covers failures anywhere in the flow, including ProcessSalePayment, then reloads
                // so the screen matches what the service now returns.
                CustomMessageBox.ShowBox(
                    "Payment Could Not Be Received",
                    "The payment could not be processed.\n\n" +
                    ex.Message,
                    CustomMessageType.Error);

                RefreshSaleData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Top-docked panels are added to the form in reverse visual order,
        /// because WinForms docks the last-added control first; this stacks the header (60), sale
        /// info (100), summary (125) and history caption (35). The undocked grid is placed at y =
        /// 320, which is 60 + 100 + 125 + 35, so changing any of those heights means moving the
        /// grid by hand.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHeader = new Panel();
            label1 = new Label();
            lblTitle = new Label();
            pnlSaleInfo = new Panel();
            lblOrderNumberCaption = new Label();
            lblOrderNumberValue = new Label();
            lblSaleDateCaption = new Label();
            lblSaleDateValue = new Label();
            lblCustomerCaption = new Label();
            lblCustomerValue = new Label();
            lblStatusCaption = new Label();
            lblStatusValue = new Label();
            pnlFinancialSummary = new Panel();
            pnlTotal = new Panel();
            lblTotalCaption = new Label();
            lblTotalValue = new Label();
            pnlAmountPaid = new Panel();
            lblAmountPaidCaption = new Label();
            lblAmountPaidValue = new Label();
            pnlBalance = new Panel();
            lblBalanceCaption = new Label();
            lblBalanceValue = new Label();
            lblPaymentHistory = new Label();
            dgvPaymentHistory = new DataGridView();
            colPaymentDate = new DataGridViewTextBoxColumn();
            colPaymentMethod = new DataGridViewTextBoxColumn();
            colCash = new DataGridViewTextBoxColumn();
            colMpesa = new DataGridViewTextBoxColumn();
            colAmount = new DataGridViewTextBoxColumn();
            colCashier = new DataGridViewTextBoxColumn();
            pnlBottom = new Panel();
            btnReceivePayment = new Button();
            btnClose = new Button();
            pnlHeader.SuspendLayout();
            pnlSaleInfo.SuspendLayout();
            pnlFinancialSummary.SuspendLayout();
            pnlTotal.SuspendLayout();
            pnlAmountPaid.SuspendLayout();
            pnlBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPaymentHistory).BeginInit();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.Plum;
            pnlHeader.Controls.Add(label1);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(900, 60);
            pnlHeader.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(244, 32);
            label1.Name = "label1";
            label1.Size = new Size(406, 15);
            label1.TabIndex = 1;
            label1.Text = "View a sale payment history or receive payments for an oustanding balance.";
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(900, 60);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "MANAGE SALES PAYMENTS";
            lblTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // pnlSaleInfo
            // 
            pnlSaleInfo.BackColor = Color.White;
            pnlSaleInfo.Controls.Add(lblOrderNumberCaption);
            pnlSaleInfo.Controls.Add(lblOrderNumberValue);
            pnlSaleInfo.Controls.Add(lblSaleDateCaption);
            pnlSaleInfo.Controls.Add(lblSaleDateValue);
            pnlSaleInfo.Controls.Add(lblCustomerCaption);
            pnlSaleInfo.Controls.Add(lblCustomerValue);
            pnlSaleInfo.Controls.Add(lblStatusCaption);
            pnlSaleInfo.Controls.Add(lblStatusValue);
            pnlSaleInfo.Dock = DockStyle.Top;
            pnlSaleInfo.Location = new Point(0, 60);
            pnlSaleInfo.Name = "pnlSaleInfo";
            pnlSaleInfo.Size = new Size(900, 100);
            pnlSaleInfo.TabIndex = 1;
            // 
            // lblOrderNumberCaption
            // 
            lblOrderNumberCaption.AutoSize = true;
            lblOrderNumberCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblOrderNumberCaption.Location = new Point(25, 18);
            lblOrderNumberCaption.Name = "lblOrderNumberCaption";
            lblOrderNumberCaption.Size = new Size(92, 15);
            lblOrderNumberCaption.TabIndex = 0;
            lblOrderNumberCaption.Text = "Order Number:";
            // 
            // lblOrderNumberValue
            // 
            lblOrderNumberValue.AutoSize = true;
            lblOrderNumberValue.Font = new Font("Segoe UI", 10F);
            lblOrderNumberValue.Location = new Point(125, 16);
            lblOrderNumberValue.Name = "lblOrderNumberValue";
            lblOrderNumberValue.Size = new Size(15, 19);
            lblOrderNumberValue.TabIndex = 1;
            lblOrderNumberValue.Text = "-";
            // 
            // lblSaleDateCaption
            // 
            lblSaleDateCaption.AutoSize = true;
            lblSaleDateCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblSaleDateCaption.Location = new Point(25, 55);
            lblSaleDateCaption.Name = "lblSaleDateCaption";
            lblSaleDateCaption.Size = new Size(63, 15);
            lblSaleDateCaption.TabIndex = 2;
            lblSaleDateCaption.Text = "Sale Date:";
            // 
            // lblSaleDateValue
            // 
            lblSaleDateValue.AutoSize = true;
            lblSaleDateValue.Font = new Font("Segoe UI", 10F);
            lblSaleDateValue.Location = new Point(125, 53);
            lblSaleDateValue.Name = "lblSaleDateValue";
            lblSaleDateValue.Size = new Size(15, 19);
            lblSaleDateValue.TabIndex = 3;
            lblSaleDateValue.Text = "-";
            // 
            // lblCustomerCaption
            // 
            lblCustomerCaption.AutoSize = true;
            lblCustomerCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblCustomerCaption.Location = new Point(380, 18);
            lblCustomerCaption.Name = "lblCustomerCaption";
            lblCustomerCaption.Size = new Size(64, 15);
            lblCustomerCaption.TabIndex = 4;
            lblCustomerCaption.Text = "Customer:";
            // 
            // lblCustomerValue
            // 
            lblCustomerValue.AutoSize = true;
            lblCustomerValue.Font = new Font("Segoe UI", 10F);
            lblCustomerValue.Location = new Point(455, 16);
            lblCustomerValue.Name = "lblCustomerValue";
            lblCustomerValue.Size = new Size(15, 19);
            lblCustomerValue.TabIndex = 5;
            lblCustomerValue.Text = "-";
            // 
            // lblStatusCaption
            // 
            lblStatusCaption.AutoSize = true;
            lblStatusCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblStatusCaption.Location = new Point(380, 55);
            lblStatusCaption.Name = "lblStatusCaption";
            lblStatusCaption.Size = new Size(45, 15);
            lblStatusCaption.TabIndex = 6;
            lblStatusCaption.Text = "Status:";
            // 
            // lblStatusValue
            // 
            lblStatusValue.AutoSize = true;
            lblStatusValue.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblStatusValue.ForeColor = Color.DarkOrange;
            lblStatusValue.Location = new Point(455, 53);
            lblStatusValue.Name = "lblStatusValue";
            lblStatusValue.Size = new Size(15, 19);
            lblStatusValue.TabIndex = 7;
            lblStatusValue.Text = "-";
            // 
            // pnlFinancialSummary
            // 
            pnlFinancialSummary.BackColor = Color.White;
            pnlFinancialSummary.Controls.Add(pnlTotal);
            pnlFinancialSummary.Controls.Add(pnlAmountPaid);
            pnlFinancialSummary.Controls.Add(pnlBalance);
            pnlFinancialSummary.Dock = DockStyle.Top;
            pnlFinancialSummary.Location = new Point(0, 160);
            pnlFinancialSummary.Name = "pnlFinancialSummary";
            pnlFinancialSummary.Padding = new Padding(15);
            pnlFinancialSummary.Size = new Size(900, 125);
            pnlFinancialSummary.TabIndex = 2;
            // 
            // pnlTotal
            // 
            pnlTotal.BackColor = Color.White;
            pnlTotal.Controls.Add(lblTotalCaption);
            pnlTotal.Controls.Add(lblTotalValue);
            pnlTotal.Location = new Point(15, 15);
            pnlTotal.Name = "pnlTotal";
            pnlTotal.Size = new Size(270, 95);
            pnlTotal.TabIndex = 0;
            // 
            // lblTotalCaption
            // 
            lblTotalCaption.BackColor = Color.DodgerBlue;
            lblTotalCaption.Dock = DockStyle.Top;
            lblTotalCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblTotalCaption.ForeColor = Color.White;
            lblTotalCaption.Location = new Point(0, 0);
            lblTotalCaption.Name = "lblTotalCaption";
            lblTotalCaption.Size = new Size(270, 30);
            lblTotalCaption.TabIndex = 0;
            lblTotalCaption.Text = "SALE TOTAL";
            lblTotalCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTotalValue
            // 
            lblTotalValue.BackColor = Color.AliceBlue;
            lblTotalValue.Dock = DockStyle.Fill;
            lblTotalValue.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTotalValue.Location = new Point(0, 0);
            lblTotalValue.Name = "lblTotalValue";
            lblTotalValue.Size = new Size(270, 95);
            lblTotalValue.TabIndex = 1;
            lblTotalValue.Text = "KES 0.00";
            lblTotalValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlAmountPaid
            // 
            pnlAmountPaid.BackColor = Color.White;
            pnlAmountPaid.Controls.Add(lblAmountPaidCaption);
            pnlAmountPaid.Controls.Add(lblAmountPaidValue);
            pnlAmountPaid.Location = new Point(315, 15);
            pnlAmountPaid.Name = "pnlAmountPaid";
            pnlAmountPaid.Size = new Size(270, 95);
            pnlAmountPaid.TabIndex = 1;
            // 
            // lblAmountPaidCaption
            // 
            lblAmountPaidCaption.BackColor = Color.ForestGreen;
            lblAmountPaidCaption.Dock = DockStyle.Top;
            lblAmountPaidCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblAmountPaidCaption.ForeColor = Color.White;
            lblAmountPaidCaption.Location = new Point(0, 0);
            lblAmountPaidCaption.Name = "lblAmountPaidCaption";
            lblAmountPaidCaption.Size = new Size(270, 30);
            lblAmountPaidCaption.TabIndex = 0;
            lblAmountPaidCaption.Text = "AMOUNT PAID";
            lblAmountPaidCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAmountPaidValue
            // 
            lblAmountPaidValue.BackColor = Color.FromArgb(192, 255, 192);
            lblAmountPaidValue.Dock = DockStyle.Fill;
            lblAmountPaidValue.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblAmountPaidValue.ForeColor = Color.ForestGreen;
            lblAmountPaidValue.Location = new Point(0, 0);
            lblAmountPaidValue.Name = "lblAmountPaidValue";
            lblAmountPaidValue.Size = new Size(270, 95);
            lblAmountPaidValue.TabIndex = 1;
            lblAmountPaidValue.Text = "KES 0.00";
            lblAmountPaidValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlBalance
            // 
            pnlBalance.BackColor = Color.White;
            pnlBalance.Controls.Add(lblBalanceCaption);
            pnlBalance.Controls.Add(lblBalanceValue);
            pnlBalance.Location = new Point(615, 15);
            pnlBalance.Name = "pnlBalance";
            pnlBalance.Size = new Size(270, 95);
            pnlBalance.TabIndex = 2;
            // 
            // lblBalanceCaption
            // 
            lblBalanceCaption.BackColor = Color.IndianRed;
            lblBalanceCaption.Dock = DockStyle.Top;
            lblBalanceCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblBalanceCaption.ForeColor = Color.White;
            lblBalanceCaption.Location = new Point(0, 0);
            lblBalanceCaption.Name = "lblBalanceCaption";
            lblBalanceCaption.Size = new Size(270, 30);
            lblBalanceCaption.TabIndex = 0;
            lblBalanceCaption.Text = "BALANCE";
            lblBalanceCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblBalanceValue
            // 
            lblBalanceValue.BackColor = Color.FromArgb(255, 192, 192);
            lblBalanceValue.Dock = DockStyle.Fill;
            lblBalanceValue.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblBalanceValue.ForeColor = Color.Firebrick;
            lblBalanceValue.Location = new Point(0, 0);
            lblBalanceValue.Name = "lblBalanceValue";
            lblBalanceValue.Size = new Size(270, 95);
            lblBalanceValue.TabIndex = 1;
            lblBalanceValue.Text = "KES 0.00";
            lblBalanceValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPaymentHistory
            // 
            lblPaymentHistory.Dock = DockStyle.Top;
            lblPaymentHistory.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblPaymentHistory.Location = new Point(0, 285);
            lblPaymentHistory.Name = "lblPaymentHistory";
            lblPaymentHistory.Padding = new Padding(20, 8, 0, 0);
            lblPaymentHistory.Size = new Size(900, 35);
            lblPaymentHistory.TabIndex = 3;
            lblPaymentHistory.Text = "PAYMENT HISTORY";
            // 
            // dgvPaymentHistory
            // 
            dgvPaymentHistory.AllowUserToAddRows = false;
            dgvPaymentHistory.AllowUserToDeleteRows = false;
            dgvPaymentHistory.AllowUserToResizeRows = false;
            dgvPaymentHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvPaymentHistory.BackgroundColor = Color.White;
            dgvPaymentHistory.BorderStyle = BorderStyle.None;
            dgvPaymentHistory.ColumnHeadersHeight = 30;
            dgvPaymentHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPaymentHistory.Columns.AddRange(new DataGridViewColumn[] { colPaymentDate, colPaymentMethod, colCash, colMpesa, colAmount, colCashier });
            dgvPaymentHistory.Location = new Point(15, 320);
            dgvPaymentHistory.MultiSelect = false;
            dgvPaymentHistory.Name = "dgvPaymentHistory";
            dgvPaymentHistory.ReadOnly = true;
            dgvPaymentHistory.RowHeadersVisible = false;
            dgvPaymentHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPaymentHistory.Size = new Size(870, 244);
            dgvPaymentHistory.TabIndex = 4;
            // 
            // colPaymentDate
            // 
            colPaymentDate.HeaderText = "Date";
            colPaymentDate.Name = "colPaymentDate";
            colPaymentDate.ReadOnly = true;
            colPaymentDate.Width = 150;
            // 
            // colPaymentMethod
            // 
            colPaymentMethod.HeaderText = "Method";
            colPaymentMethod.Name = "colPaymentMethod";
            colPaymentMethod.ReadOnly = true;
            colPaymentMethod.Width = 120;
            // 
            // colCash
            // 
            colCash.HeaderText = "Cash";
            colCash.Name = "colCash";
            colCash.ReadOnly = true;
            colCash.Width = 120;
            // 
            // colMpesa
            // 
            colMpesa.HeaderText = "M-Pesa";
            colMpesa.Name = "colMpesa";
            colMpesa.ReadOnly = true;
            colMpesa.Width = 120;
            // 
            // colAmount
            // 
            colAmount.HeaderText = "Amount";
            colAmount.Name = "colAmount";
            colAmount.ReadOnly = true;
            colAmount.Width = 120;
            // 
            // colCashier
            // 
            colCashier.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCashier.HeaderText = "Cashier";
            colCashier.Name = "colCashier";
            colCashier.ReadOnly = true;
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = Color.FromArgb(192, 255, 255);
            pnlBottom.Controls.Add(btnReceivePayment);
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 570);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(900, 80);
            pnlBottom.TabIndex = 5;
            // 
            // btnReceivePayment
            // 
            btnReceivePayment.BackColor = Color.Green;
            btnReceivePayment.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnReceivePayment.ForeColor = Color.White;
            btnReceivePayment.Location = new Point(695, 18);
            btnReceivePayment.Name = "btnReceivePayment";
            btnReceivePayment.Size = new Size(190, 42);
            btnReceivePayment.TabIndex = 0;
            btnReceivePayment.Text = "RECEIVE PAYMENT";
            btnReceivePayment.UseVisualStyleBackColor = false;
            btnReceivePayment.Click += btnReceivePayment_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.Firebrick;
            btnClose.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(25, 18);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(120, 42);
            btnClose.TabIndex = 1;
            btnClose.Text = "CLOSE";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // PaymentsManagementForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(900, 650);
            Controls.Add(dgvPaymentHistory);
            Controls.Add(lblPaymentHistory);
            Controls.Add(pnlFinancialSummary);
            Controls.Add(pnlSaleInfo);
            Controls.Add(pnlHeader);
            Controls.Add(pnlBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PaymentsManagementForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sale Payments Management";
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlSaleInfo.ResumeLayout(false);
            pnlSaleInfo.PerformLayout();
            pnlFinancialSummary.ResumeLayout(false);
            pnlTotal.ResumeLayout(false);
            pnlAmountPaid.ResumeLayout(false);
            pnlBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPaymentHistory).EndInit();
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
