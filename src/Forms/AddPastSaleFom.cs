/*
 * Records a sale dated in the past by building an in-memory cart of stocked products and priced
 * services, then saving it either as a fully paid sale or as unpaid credit against a customer. The
 * _cart list is the shared state: the add handlers and the Delete key change it, RefreshCart
 * redraws the grid and total from it, and btnSave_Click reads it to save. Product choices and
 * their Stock values come from one load at construction, and both the add and the save steps check
 * quantities against those values. Saving takes either the paid path through a checkout dialog or
 * the unpaid path that needs a customer, and the form closes only after one of them succeeds.
 */
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public partial class AddPastSaleFom : Form
    {
        /// <summary>
        /// Used only for its Id, which is recorded as the user on whichever sale is saved.
        /// </summary>
        private readonly User _currentUser;
        /// <summary>
        /// Loaded once in LoadProducts; it is both the combo box's item list and the stock
        /// reference for btnAddProduct_Click and btnSave_Click, so stock is not refetched while the
        /// form is open.
        /// </summary>
        private List<Product> _products = new();
        /// <summary>
        /// Holds products and services in the order they were added; a product appears at most once
        /// because btnAddProduct_Click merges quantities, while every service add appends a new
        /// line.
        /// </summary>
        private List<SaleItem> _cart = new();
        /// <summary>
        /// Stays null until the customer dialog returns OK or checkout returns a customer; the
        /// unpaid path refuses to save while it is null.
        /// </summary>
        private Customer? _selectedCustomer = null;

        public AddPastSaleFom(User currentUser)
        {
            InitializeComponent();
            UI.DataGridViewTheme.Apply(dgvCart);
            _currentUser = currentUser;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Manual Sale";

            // Products load before the first RefreshCart, so the grid and total start from an
            // empty cart; the designer sets rbPaid.Checked to true, so UpdateSaveButtonText starts
            // at "Go to Payment".
            LoadProducts();
            RefreshCart();
            LoadServiceCategories();
            UpdateSaveButtonText();

            // Switching between the two radios raises CheckedChanged on both, and each handler
            // recomputes the text from rbPaid.Checked alone, so the order of the two events does
            // not matter.
            rbPaid.CheckedChanged += rbPaid_CheckedChanged;
            rbUnpaid.CheckedChanged += rbUnpaid_CheckedChanged;
            dgvCart.KeyDown += dgvCart_KeyDown;
        }

        private void dgvCart_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
                return;

            if (dgvCart.CurrentRow == null)
                return;

            // The row's bound item is the same SaleItem object held in _cart, because RefreshCart
            // binds a ToList copy that shares the item references, which lets Remove find it.
            var item = dgvCart.CurrentRow.DataBoundItem as SaleItem;

            if (item == null)
                return;

            var result = CustomQuestionBox.ShowBox(
                "Remove Item",
                $"Are you sure you want to remove '{item.ProductName}' from the cart?"
            );

            if (result != DialogResult.Yes)
                return;

            // Removing a product line frees its whole quantity for the stock check in
            // btnAddProduct_Click, since that check reads the cart.
            _cart.Remove(item);
            RefreshCart();
        }

        private void LoadProducts()
        {
            _products = SalesService.GetAllProducts();
            cmbProducts.DataSource = _products;
            cmbProducts.DisplayMember = "Name";
            cmbProducts.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbProducts.AutoCompleteSource = AutoCompleteSource.ListItems;

            var autoCompleteCollection = new AutoCompleteStringCollection();
            foreach (var product in _products)
            {
                autoCompleteCollection.Add(product.Name);
            }
            cmbProducts.AutoCompleteCustomSource = autoCompleteCollection;

            cmbProducts.SelectedIndex = -1; // ← prevents row 0 from being pre-selected
            cmbProducts.Text = "";
        }

        private void LoadServiceCategories()
        {
            var categories = ServiceCategoryService.GetAllCategories();

            // Clearing DataSource first forces the combo box to rebind even if the same list
            // instance is assigned again.
            cmbServiceCategory.DataSource = null;
            cmbServiceCategory.DataSource = categories;

            // With no category selected, btnAddService_Click rejects a service until the clerk
            // picks or types one; it reads the combo's Text, so typed text is accepted as well.
            cmbServiceCategory.SelectedIndex = -1;
            cmbServiceCategory.Text = "";
        }

        private void UpdateSaveButtonText()
        {
            btnSave.Text = rbPaid.Checked
                ? "Go to Payment"
                : "Save Unpaid Sale";
        }

        private void rbPaid_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateSaveButtonText();
        }

        private void rbUnpaid_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateSaveButtonText();
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            // Nothing is added unless an actual Product item is selected; text that has not
            // selected an item leaves SelectedItem null.
            if (cmbProducts.SelectedItem is not Product product)
                return;

            // A blank, non-numeric, zero or negative quantity silently becomes 1.
            if (!int.TryParse(txtQty.Text, out int entered) || entered <= 0)
                entered = 1;

            // Check how many of this product are already in the cart
            var existing = _cart.FirstOrDefault(x => x.ProductId == product.Id);
            int inCart = existing?.Quantity ?? 0;

            // Example: Stock 5 with 3 already in the cart; entering 4 gives requested 7, which is
            // above 5 and refused, while entering 2 gives 5 and the existing line is raised to 5.
            int requested = inCart + entered;

            if (requested > product.Stock)
            {
                CustomMessageBox.ShowBox(
                    "Stock Error",
                    $"Insufficient stock for '{product.Name}'.\n\n" +
                    $"Available: {product.Stock}\n" +
                    $"Already in cart: {inCart}\n" +
                    $"Requested: {entered}",
                    CustomMessageType.Warning
                );

                return;
            }

            // An existing line is updated in place, so the cart keeps one line per product and
            // keeps the price captured on the first add.
            if (existing != null)
                existing.Quantity = requested;
            else
            {
                // Price and BuyingPrice are copied from the product at this moment and stay fixed
                // on the line.
                _cart.Add(new SaleItem
                {
                    ProductId = product.Id,
                    ProductName = product.Name,
                    Quantity = entered,
                    Price = product.Price,
                    CostPrice = product.BuyingPrice
                });
            }

            // Inputs are reset only after a successful add; on a stock error they are kept so the
            // clerk can correct the quantity.
            cmbProducts.SelectedIndex = -1;
            cmbProducts.Text = "";
            txtQty.Text = "1";

            RefreshCart();
        }

        private void btnAddService_Click(object sender, EventArgs e)
        {
            var name = txtServiceName.Text.Trim();

            if (string.IsNullOrWhiteSpace(name))
            {
                CustomMessageBox.ShowBox(
                    "Service Name Required",
                    "Enter service name.",
                    CustomMessageType.Warning
                );

                return;
            }

            // The price must parse as a positive decimal under the current culture; zero, negative
            // and unparseable values are rejected.
            if (!decimal.TryParse(
                    txtServicePrice.Text,
                    out decimal price) || price <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Invalid Price",
                    "Enter valid price.",
                    CustomMessageType.Warning
                );

                return;
            }

            var category = cmbServiceCategory.Text;

            if (string.IsNullOrWhiteSpace(category))
            {
                CustomMessageBox.ShowBox(
                    "Service Category Required",
                    "Select service category.",
                    CustomMessageType.Warning
                );

                return;
            }

            // Services share the product quantity box, and an invalid entry becomes 1 here too.
            if (!int.TryParse(
                    txtQty.Text,
                    out int qty) || qty <= 0)
                qty = 1;

            // Every service becomes its own line with no ProductId and zero CostPrice; two adds
            // with the same name are not merged.
            _cart.Add(new SaleItem
            {
                ProductId = null,
                ProductName = name,
                Quantity = qty,
                Price = price,
                CostPrice = 0,

                IsService = true,

                ServiceCategory = category
            });

            // The quantity box is left as it is, unlike after a product add.
            txtServiceName.Text = "";
            txtServicePrice.Text = "";

            cmbServiceCategory.SelectedIndex = -1;

            RefreshCart();
        }

        private void RefreshCart()
        {
            // Binding a fresh ToList copy gives the grid a new list each time, so items added to
            // or removed from _cart show up; setting null first makes the grid regenerate its
            // columns.
            dgvCart.DataSource = null;
            dgvCart.DataSource = _cart.ToList();

            dgvCart.ClearSelection();

            foreach (DataGridViewColumn c in dgvCart.Columns)
            {
                c.Visible = false;
            }

            if (dgvCart.Columns.Contains("ProductName"))
            {
                dgvCart.Columns["ProductName"].Visible = true;
                dgvCart.Columns["ProductName"].HeaderText = "Product";
            }

            if (dgvCart.Columns.Contains("Quantity"))
            {
                dgvCart.Columns["Quantity"].Visible = true;
                dgvCart.Columns["Quantity"].HeaderText = "Quantity";
            }

            if (dgvCart.Columns.Contains("Price"))
            {
                dgvCart.Columns["Price"].Visible = true;
                dgvCart.Columns["Price"].HeaderText = "Price";
            }

            // LineTotal
            if (!dgvCart.Columns.Contains("LineTotal"))
            {
                // LineTotal is an unbound column, so it survives rebinding and is added only on
                // the first refresh; its cells must be filled by hand below after every bind.
                dgvCart.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "LineTotal",
                    HeaderText = "Total",
                    ReadOnly = true
                });

                dgvCart.Columns["LineTotal"].DisplayIndex = dgvCart.Columns.Count - 1;
            }

            // Calculate totals
            foreach (DataGridViewRow row in dgvCart.Rows)
            {
                // Example: Price 150 and Quantity 3 give 450, shown as "450.00"; N2 uses the
                // current culture's separators.
                var item = row.DataBoundItem as SaleItem;

                if (item != null)
                {
                    row.Cells["LineTotal"].Value =
                        (item.Price * item.Quantity).ToString("N2");
                }
            }

            // Column order
            if (dgvCart.Columns.Contains("ProductName"))
                dgvCart.Columns["ProductName"].DisplayIndex = 0;

            if (dgvCart.Columns.Contains("Quantity"))
                dgvCart.Columns["Quantity"].DisplayIndex = 1;

            if (dgvCart.Columns.Contains("Price"))
                dgvCart.Columns["Price"].DisplayIndex = 2;

            if (dgvCart.Columns.Contains("LineTotal"))
                dgvCart.Columns["LineTotal"].DisplayIndex = 3;

            // The label sums _cart rather than the grid cells, matching the total that
            // btnSave_Click computes the same way.
            lblTotal.Text = $"TOTAL: KES {_cart.Sum(x => x.Price * x.Quantity):N2}";
        }

        private void btnAddCustomer_Click(object sender, EventArgs e)
        {
            // The customer is set only when the dialog returns OK; cancelling keeps any earlier
            // choice.
            using var form = new AddCustomerForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                _selectedCustomer = CustomerService.SaveOrGetCustomer(form.CustomerName, form.Phone);
                lblCustomer.Text = "Customer: " + _selectedCustomer.Name;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty cart is refused before either path, so no sale can be saved without lines.
            if (_cart.Count == 0)
            {
                CustomMessageBox.ShowBox("Empty Cart", "Cart is empty.", CustomMessageType.Warning);
                return;
            }

            decimal total;
            // Re-checks each product line's quantity against the Stock values loaded when the form
            // opened; services and lines whose product is not in _products are skipped.
            foreach (var item in _cart)
            {
                if (item.IsService)
                    continue;

                var product = _products.FirstOrDefault(
                    p => p.Id == item.ProductId
                );

                if (product == null)
                    continue;

                if (item.Quantity > product.Stock)
                {
                    CustomMessageBox.ShowBox(
                        "Stock Error",
                        $"Insufficient stock for '{product.Name}'.\n\n" +
                        $"Available: {product.Stock}\n" +
                        $"Requested: {item.Quantity}",
                        CustomMessageType.Warning
                        );

                    return;
                }
            }

            // Example: a product at 2 × 150 plus a service at 1 × 500 gives a total of 800.
            total = _cart.Sum(x => x.Price * x.Quantity);

            // The picked date is passed to both save paths, so the sale is recorded under that
            // date.
            var saleDate = dtSaleDate.Value;

            if (rbPaid.Checked)
            {
                // Paid path: we need the cashier to collect payment via
                // CheckoutPaymentForm, first. Once that form returns with
                // Result == Paid, we save the sale through the same atomic
                // pipeline mainform uses, with the real amounts and date.

                using var frm = new CheckoutPaymentForm(
                    _cart.ToList(),
                    total,
                    0m,
                    total,
                    _currentUser.Id,
                    _selectedCustomer?.Id,
                    _selectedCustomer?.Name ?? string.Empty,
                    _selectedCustomer?.Phone ?? string.Empty,
                    false,
                    true
                );

                // Cancelling or closing checkout returns without saving and leaves the cart as it
                // was.
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;

                // A customer chosen inside checkout replaces the form's choice; otherwise the
                // earlier one stays.
                _selectedCustomer = frm.SelectedCustomer ?? _selectedCustomer;

                var checkoutData = frm.CheckoutData;

                if (checkoutData == null)
                {
                    CustomMessageBox.ShowBox(
                        "Payment Data Unavailable",
                        "The payment information could not be retrieved. The sale has not been saved.",
                        CustomMessageType.Error
                    );
                    return;
                }

                // Unlike the mainform, we only proceed if the payment is
                // FULLY settled. A sale recorded in the past as "Paid" must
                // not carry an outstanding balance — otherwise it would
                // distort CurrentDebt and report totals.
                if (checkoutData.Result != CheckoutPaymentForm.CheckoutResult.Paid)
                {
                    CustomMessageBox.ShowBox(
                        "Full Payment Required",
                        $"This manual sale is marked as Paid, but the payment is still short " +
                        $"by KES {checkoutData.OutstandingBalance:N2}.\n\n" +
                        $"Please complete the full payment or cancel the checkout.",
                        CustomMessageType.Warning
                    );
                    return;
                }

                // The customer id comes from checkoutData rather than _selectedCustomer, and the
                // cash and MpesaAmount split is passed as the checkout form reported it.
                SalesService.ProcessSaleAtomicManual(
                    saleDate,
                    _cart,
                    total,
                    0m,
                    total,
                    _currentUser.Id,
                    checkoutData.CustomerId,
                    checkoutData.PaymentMethod,
                    checkoutData.CashAmount,
                    checkoutData.MpesaAmount
                );

                CustomMessageBox.ShowBox(
                    "Sale Completed",
                    "Sale saved successfully.",
                    CustomMessageType.Success
                );
            }
            else
            {
                // Unpaid path: stock deducted, no payment recorded —
                // the full total becomes a customer debt, exactly like
                // mainform's unpaid save.
                if (_selectedCustomer == null)
                {
                    // Credit needs someone to owe it, so this check runs only on the unpaid path.
                    CustomMessageBox.ShowBox(
                        "Customer Required",
                        "A customer must be selected before saving a sale as unpaid credit.",
                        CustomMessageType.Warning
                    );
                    return;
                }

                // Header, lines and stock movements in one transaction, as MainForm's credit sale.
                UnpaidSalesService.CreateUnpaidSaleAtomic(_cart.ToList(), saleDate, total, 0m, total, _currentUser.Id, _selectedCustomer.Id);

                CustomMessageBox.ShowBox(
                    "Sale Saved",
                    "Sale saved as unpaid.",
                    CustomMessageType.Success
                );
            }

            // Reached only after one path has saved; every earlier return leaves the form open
            // with the cart intact.
            Close();
        }
    }
}
