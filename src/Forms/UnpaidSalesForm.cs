/*
 * Lets an administrator filter unpaid credit invoices by date range and customer text, then
 * settle, delete or export the selected one. LoadData rebuilds the grid from the unpaid-sales and
 * item services. Every action reads the selected row's InvoiceNumber cell back as its key, so the
 * property names of the anonymous projection are what loading and the handlers share. Selection
 * changes toggle the three action buttons. Payment goes through the checkout dialog and is
 * accepted only with a zero outstanding balance before the atomic conversion runs.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public partial class UnpaidSalesForm : Form
    {
        /// <summary>
        /// Set once in the constructor: its Role gates the form, its Id is passed on conversion and
        /// deletion, and its Username goes to the receipt form.
        /// </summary>
        private readonly User _currentUser;

        public UnpaidSalesForm(User user)
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvUnpaidSales);
            _currentUser = user;

            // 🔐 ROLE GUARD
            if (_currentUser.Role != "Admin")
            {
                // Non-admins see the warning and the form closes as soon as it loads, so no
                // handlers are attached and LoadData never runs for them.
                CustomMessageBox.ShowBox(
                    "Access Denied",
                    "Only administrators are allowed to access unpaid sales.",
                    CustomMessageType.Warning);

                Load += (s, e) => Close();
                return;
            }
            // Both pickers start at today, so the first load lists only invoices dated today.
            dtFrom.Value = DateTime.Today;
            dtTo.Value = DateTime.Today;

            // Mark as Paid and Generate Invoice clicks are wired in the designer, while Delete,
            // selection and search are attached here, only after the role check passes.
            dgvUnpaidSales.SelectionChanged += dgvUnpaidSales_SelectionChanged;
            btnDelete.Click += btnDelete_Click;
            // Every keystroke in the search box reloads the whole list and queries both services
            // again.
            txtCustomer.TextChanged += (s, e) => LoadData();
            LoadData();

        }

        private void LoadData()
        {
            DateTime from = dtFrom.Value.Date;
            // The upper bound is exclusive and one day past the To date, so the whole To day
            // counts whatever its time part. With From = To = day D the filter is D 00:00 ≤
            // InvoiceDate < D+1 00:00, and an invoice at 23:59 on D still matches.
            DateTime to = dtTo.Value.Date.AddDays(1);
            // Trimmed and lower-cased so the filter below is a case-insensitive substring test on
            // name or phone. An empty box skips the customer filter, and a null name or phone
            // counts as an empty string.
            string q = txtCustomer.Text.Trim().ToLower();

            // 1️⃣ LOAD ALL UNPAID SALES (FILTERED BY DATE + SEARCH)
            var allSales = UnpaidSalesService.GetUnpaidSales()
                .Where(u =>
                    u.InvoiceDate >= from &&
                    u.InvoiceDate < to &&
                    (string.IsNullOrEmpty(q) ||
                     (u.CustomerName ?? "").ToLower().Contains(q) ||
                     (u.CustomerPhone ?? "").ToLower().Contains(q)))
                .ToList();

             
            // 2️⃣ BUILD FINAL VIEW MODELS WITH ITEMS
            var result = allSales
                .Select(sale =>
                {
                    // One items query runs per listed sale, so load time grows with the number of
                    // matching invoices.
                    var items = UnpaidSaleItemsService.GetItemsByUnpaidSaleId(sale.Id);

                    // Each item becomes one bullet line, joined by newlines, which is why the
                    // Items column wraps below. A sale with no items shows an empty cell.
                    string itemsText = string.Join(
                        Environment.NewLine,
                        items.Select(i => $"• {i.DisplayName}  x{i.Quantity}"));

                    // These property names become the grid column names that the ordering code and
                    // every handler look up by string, so renaming one breaks those lookups. A
                    // null customer name shows as "N/A".
                    return new
                    {
                        InvoiceNumber = sale.Id,
                        Customer = sale.CustomerName ?? "N/A",
                        Phone = sale.CustomerPhone ?? "",
                        Items = itemsText,                 // 🔥 MULTI-LINE ITEMS
                        Date = sale.InvoiceDate,
                        SubTotal = sale.SubTotal,
                        Discount = sale.Discount,
                        TotalAmount = sale.Total
                    };
                })
                .ToList();

            // Setting the source can raise SelectionChanged and make a row current, which is why
            // the selection is cleared at the end.
            dgvUnpaidSales.DataSource = result;

            // UI polishing
            dgvUnpaidSales.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.AllCells;

            // Grid-wide AllCells sizing replaces the designer's Fill mode, and only Items is set
            // back to Fill with wrapping. Rows grow to fit the multi-line item lists.
            if (dgvUnpaidSales.Columns["Items"] != null)
            {
                dgvUnpaidSales.Columns["Items"].DefaultCellStyle.WrapMode =
                    DataGridViewTriState.True;

                dgvUnpaidSales.AutoSizeRowsMode =
                    DataGridViewAutoSizeRowsMode.AllCells;

                dgvUnpaidSales.Columns["Items"].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.Fill;
            }
            // Column order
            if (dgvUnpaidSales.Columns["InvoiceNumber"] != null)
                dgvUnpaidSales.Columns["InvoiceNumber"].DisplayIndex = 0;

            if (dgvUnpaidSales.Columns["Customer"] != null)
                dgvUnpaidSales.Columns["Customer"].DisplayIndex = 1;

            if (dgvUnpaidSales.Columns["Phone"] != null)
                dgvUnpaidSales.Columns["Phone"].DisplayIndex = 2;

            if (dgvUnpaidSales.Columns["Items"] != null)
                dgvUnpaidSales.Columns["Items"].DisplayIndex = 3;

            if (dgvUnpaidSales.Columns["Date"] != null)
                dgvUnpaidSales.Columns["Date"].DisplayIndex = 4;

            if (dgvUnpaidSales.Columns["SubTotal"] != null)
                dgvUnpaidSales.Columns["SubTotal"].DisplayIndex = 5;

            if (dgvUnpaidSales.Columns["Discount"] != null)
                dgvUnpaidSales.Columns["Discount"].DisplayIndex = 6;

            if (dgvUnpaidSales.Columns["TotalAmount"] != null)
                dgvUnpaidSales.Columns["TotalAmount"].DisplayIndex = 7;

            // After each refresh Mark as Paid, Delete and Generate Invoice are disabled until
            // SelectionChanged enables them again.
            dgvUnpaidSales.ClearSelection();
            btnMarkPaid.Enabled = false;
            btnDelete.Enabled = false;
            btnGenerateInvoice.Enabled = false;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dgvUnpaidSales_SelectionChanged(object sender, EventArgs e)
        {
            // Uses CurrentRow, the same property every handler checks, so the buttons and the
            // actions agree on which invoice is targeted.
            bool hasSelection = dgvUnpaidSales.CurrentRow != null;

            btnMarkPaid.Enabled = hasSelection;
            btnDelete.Enabled = hasSelection;
            btnGenerateInvoice.Enabled = hasSelection;
        }

        private void btnMarkPaid_Click(object sender, EventArgs e)
        {
            if (dgvUnpaidSales.CurrentRow == null)
                return;

            // The cell holds sale.Id as an int from the projection, so the direct cast matches.
            int unpaidInvoiceId = (int)dgvUnpaidSales.CurrentRow.Cells["InvoiceNumber"].Value;

            try
            {
                // Re-reads the invoice from the service instead of using grid values, so totals
                // and customer come from current data. A null result means it is gone, and the
                // grid is refreshed to drop the row.
                var unpaidSale = UnpaidSalesService.GetUnpaidSaleById(unpaidInvoiceId);

                if (unpaidSale == null)
                {
                    CustomMessageBox.ShowBox(
                        "Invoice Not Found",
                        "The selected unpaid invoice could not be found or may already have been paid.",
                        CustomMessageType.Warning);

                    LoadData();
                    return;
                }

                var unpaidItems = UnpaidSaleItemsService.GetItemsByUnpaidSaleId(unpaidInvoiceId);

                // An invoice with no items is refused before the checkout dialog opens, since
                // there is nothing to turn into sale lines.
                if (unpaidItems == null || unpaidItems.Count == 0)
                {
                    CustomMessageBox.ShowBox(
                        "Invoice Has No Items",
                        "The selected unpaid invoice does not contain any items and cannot be converted to a paid sale.",
                        CustomMessageType.Warning);

                    return;
                }

                // Each unpaid item maps one-to-one to a SaleItem carrying product, name, quantity,
                // price and service fields, with CostPrice set to zero.
                var saleItems = unpaidItems
                    .Select(item => new SaleItem
                    {
                        ProductId = item.ProductId,
                        ProductName = item.DisplayName,
                        Quantity = item.Quantity,
                        Price = item.Price,
                        CostPrice = 0m,

                        IsService = item.IsService,
                        ServiceCategory = item.ServiceCategory
                    })
                    .ToList();

                // The dialog gets the stored subtotal, discount and total plus the cashier and
                // customer details, with the two trailing flags passed as true and false. The
                // receipt form is shown inside this using block.
                using (var payForm = new CheckoutPaymentForm(
                    saleItems,
                    unpaidSale.SubTotal,
                    unpaidSale.Discount,
                    unpaidSale.Total,
                    _currentUser.Id,
                    unpaidSale.CustomerId,
                    unpaidSale.CustomerName ?? string.Empty,
                    unpaidSale.CustomerPhone ?? string.Empty,
                    true,
                    false))
                {
                    // Cancelling or closing the dialog leaves the invoice untouched.
                    if (payForm.ShowDialog(this) != DialogResult.OK)
                        return;

                    var paymentData = payForm.CheckoutData;

                    if (paymentData == null)
                    {
                        CustomMessageBox.ShowBox(
                            "Payment Data Unavailable",
                            "The payment information could not be prepared. The unpaid invoice has not been converted.",
                            CustomMessageType.Error);

                        return;
                    }

                    // Safety guard.
                    if (paymentData.OutstandingBalance > 0)
                    {
                        // Partial payment is refused. With a total of 1,000 and 800 received,
                        // OutstandingBalance is 200, this shows KES 200.00 and nothing is
                        // converted.
                        CustomMessageBox.ShowBox(
                            "Full Payment Required",
                            $"This invoice still has an outstanding balance of KES {paymentData.OutstandingBalance:N2}.\n\n" +
                            "Please receive the full invoice amount before marking it as paid.",
                            CustomMessageType.Warning);

                        return;
                    }

                    var confirm = CustomQuestionBox.ShowBox(
                        "Convert Invoice",
                        "Are you sure you want to convert this unpaid invoice to a paid sale?\n\n" +
                        "• This action is irreversible\n" +
                        "• Stock will NOT be changed");

                    if (confirm != DialogResult.Yes)
                        return;

                    // Runs only after dialog OK, non-null payment data, a zero balance and a Yes.
                    // It records the cashier, the payment method and the cash and MpesaAmount
                    // split, and returns the new sale id used for the receipt.
                    int saleId = UnpaidSalesService.ConvertUnpaidToPaidAtomic(
                        unpaidInvoiceId,
                        _currentUser.Id,
                        paymentData.PaymentMethod,
                        paymentData.CashAmount,
                        paymentData.MpesaAmount);

                    Customer customerForReceipt = null;

                    // A receipt customer is looked up only when the invoice has a CustomerId.
                    // Otherwise the receipt form gets null.
                    if (unpaidSale.CustomerId.HasValue)
                    {
                        customerForReceipt = CustomerService.SaveOrGetCustomer(
                            unpaidSale.CustomerName,
                            unpaidSale.CustomerPhone);
                    }

                    using (var checkoutDone = new CheckoutCompleteForm(
                        saleId,
                        paymentData,
                        _currentUser.Username,
                        customerForReceipt))
                    {
                        checkoutDone.ShowDialog(this);

                        // The grid is reloaded only after the receipt dialog closes.
                        LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the dialogs, the conversion or the receipt ends
                // here. The grid is not reloaded on this path.
                CustomMessageBox.ShowBox(
                    "Payment Conversion Failed",
                    "The unpaid invoice could not be converted to a paid sale.\n\n" +
                    ex.Message,
                    CustomMessageType.Error);
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvUnpaidSales.CurrentRow == null) return;

            int id = (int)dgvUnpaidSales.CurrentRow.Cells["InvoiceNumber"].Value;

            var confirm = CustomQuestionBox.ShowBox(
                "Delete Invoice",
                 "Are you sure you want to delete this invoice?\n\n" +
                 "• Stock will be restored\n" +
                 "• Reports will be updated\n" +
                 "• This action cannot be undone.");

            if (confirm != DialogResult.Yes) return;

            try
            {
                // The user id goes with the delete, and the grid is refreshed only when the call
                // returns without throwing.
                UnpaidSalesService.DeleteUnpaidSaleAtomic(id, _currentUser.Id);               

                CustomMessageBox.ShowBox(
                    "Invoice Deleted",
                    "The unpaid invoice has been deleted successfully.",
                    CustomMessageType.Success);

                LoadData();
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Delete Invoice",
                    "The unpaid invoice could not be deleted.\n\n" +
                    ex.Message,
                    CustomMessageType.Error);
            }
        }

        private void btnGenerateInvoice_Click(object sender, EventArgs e)
        {
            if (dgvUnpaidSales.CurrentRow == null) return;

            try
            {
                using (var sfd = new SaveFileDialog())
                {
                    sfd.Filter = "PDF Files (*.pdf)|*.pdf";
                    // The default name carries the local time as yyyyMMdd_HHmmss, so exports made
                    // in different seconds get different names.
                    sfd.FileName = $"Invoice_{DateTime.Now:yyyyMMdd_HHmmss}.pdf";

                    if (sfd.ShowDialog() != DialogResult.OK) return;

                    // Values come from the grid row as it was loaded, not from the service, and
                    // only the total reaches the PDF, not the subtotal or discount. Customer
                    // already reads "N/A" when absent, so "Walk-in" applies only to a null cell.
                    var row = dgvUnpaidSales.CurrentRow;

                    PdfExportService.GenerateUnpaidInvoice(
                        sfd.FileName,
                        (int)row.Cells["InvoiceNumber"].Value,
                        row.Cells["Customer"].Value?.ToString() ?? "Walk-in",
                        row.Cells["Phone"].Value?.ToString() ?? "",
                        Convert.ToDateTime(row.Cells["Date"].Value),
                        Convert.ToDecimal(row.Cells["TotalAmount"].Value)
                    );

                    CustomMessageBox.ShowBox(
                        "Invoice Generated",
                        "The invoice PDF has been generated successfully.",
                        CustomMessageType.Success
                    );
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Invoice Generation Failed",
                    "The invoice PDF could not be generated.\n\n" + ex.Message,
                    CustomMessageType.Error
                );
            }
        }
    }
}
