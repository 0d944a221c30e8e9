/*
 * Shows a read-only summary of a credit sale and returns the caller's decision through
 * DialogResult. The constructor stores the cart, totals and customer, then fills the customer
 * labels, the item grid and the money labels. Only the customer can change here, through a picker
 * dialog, and each change refreshes the customer labels. Confirming closes with OK only when the
 * cart is non-empty and a customer is set, so the caller can then read SelectedCustomer.
 */
using DalriZo.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalriZo.Models;

namespace DalriZo.Forms
{
    public partial class CreditSaleCompleteForm : Form
    {
        private readonly List<SaleItem> _cart;
        private readonly decimal _subTotal;
        private readonly decimal _discount;
        private readonly decimal _grandTotal;

        /// <summary>
        /// Starts as the customer passed in, which may be null, and is replaced only by a customer
        /// returned from the picker.
        /// </summary>
        private Customer _selectedCustomer;

        public Customer SelectedCustomer => _selectedCustomer;

        public CreditSaleCompleteForm(
            List<SaleItem> cart,
            decimal subTotal,
            decimal discount,
            decimal grandTotal,
            Customer selectedCustomer)
        {
            // The controls must exist before the grid is themed, the click handlers are attached
            // and the labels are filled.
            InitializeComponent();
            DataGridViewTheme.Apply(dgvSaleItems);
            // A null cart becomes an empty list, so the grid loop and the Count check in the
            // confirm handler never see null.
            _cart = cart ?? new List<SaleItem>();
            _subTotal = subTotal;
            _discount = discount;
            _grandTotal = grandTotal;
            _selectedCustomer = selectedCustomer;

            btnCustomerAction.Click += btnCustomerAction_Click;
            btnCancel.Click += btnCancel_Click;
            btnConfirmCreditSale.Click += btnConfirmCreditSale_Click;

            LoadCustomerInformation();
            LoadSaleItems();
            LoadFinancialInformation();

            btnConfirmCreditSale.Focus();
        }

        private void LoadCustomerInformation()
        {
            UpdateCustomerDisplay();
        }

        private void UpdateCustomerDisplay()
        {
            // With no customer, the labels show the walk-in defaults and the button offers to add
            // one rather than change one.
            if (_selectedCustomer == null)
            {
                lblCustomerName.Text = "Walk-in Customer";
                lblCustomerPhone.Text = "N/A";
                btnCustomerAction.Text = "Add Customer";
            }
            else
            {
                lblCustomerName.Text = string.IsNullOrWhiteSpace(_selectedCustomer.Name)
                    ? "Customer"
                    : _selectedCustomer.Name;

                // A null, empty or whitespace phone number is shown as "N/A".
                lblCustomerPhone.Text = !string.IsNullOrWhiteSpace(_selectedCustomer.Phone)
                    ? _selectedCustomer.Phone ?? ""
                    : "N/A";

                btnCustomerAction.Text = "Change Customer";
            }
        }

        private void btnCustomerAction_Click(object sender, EventArgs e)
        {
            using (var frm = new AddCustomerForm())
            {
                // A cancelled picker, or one that returns no customer, leaves the current customer
                // and labels unchanged.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (frm.SelectedCustomer == null)
                {
                    return;
                }

                _selectedCustomer = frm.SelectedCustomer;
                UpdateCustomerDisplay();
            }
        }

        private void LoadSaleItems()
        {
            // The grid is cleared first so that it only ever shows the current cart.
            dgvSaleItems.Rows.Clear();

            foreach (var item in _cart)
            {
                if (item == null)
                {
                    continue;
                }

                string productName = item.IsService
                                            ? $"[SERVICE] {item.DisplayName}"
                                            : item.DisplayName;
                // The line total is worked out here rather than taken from the cart, e.g. price
                // 250.00 × quantity 3 gives 750.00.
                decimal itemTotal = item.Price * item.Quantity;

                dgvSaleItems.Rows.Add(
                    productName,
                    item.Quantity,
                    item.Price.ToString("N2"),
                    itemTotal.ToString("N2")
                );
            }
        }

        private void LoadFinancialInformation()
        {
            lblSubtotalValue.Text = $"KES {_subTotal:N2}";
            lblDiscountValue.Text = $"KES {_discount:N2}";
            lblGrandTotalValue.Text = $"KES {_grandTotal:N2}";
            // No payment is taken, so the balance equals the grand total, e.g. a total of 1200
            // shows KES 1,200.00 both as the credit total and as the balance due.
            lblAmountPaidValue.Text = "KES 0.00";
            lblBalanceValue.Text = $"KES {_grandTotal:N2}";
            lblStatusValue.Text = "UNPAID";
        }

        private void btnConfirmCreditSale_Click(object sender, EventArgs e)
        {
            // The cart is checked before the customer, so an empty cart with no customer only
            // reports the empty cart.
            if (_cart.Count == 0)
            {
                CustomMessageBox.ShowBox(
                    "Empty Sale",
                    "There are no items in the cart. Please add at least one item before completing the credit sale.",
                    CustomMessageType.Warning);
                return;
            }

            if (_selectedCustomer == null)
            {
                CustomMessageBox.ShowBox(
                    "Customer Required",
                    "A customer must be selected before completing a credit sale.",
                    CustomMessageType.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
