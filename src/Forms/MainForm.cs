/*
 * Runs the till screen. A cached product list feeds the name-search suggestions. Barcode entry and
 * suggestion picks both go through AddProductToCart, which rechecks stock with a fresh lookup
 * before it adds a cart line or merges into an existing one. The cart list, the selected customer
 * and the cart discount make up the shared sale state, and every change to them is followed by
 * RefreshCart or UpdateTotal, which rebuild the grid and the total labels from that state.
 * Checkout either records an unpaid credit sale or saves a paid sale through the payment dialog,
 * and only then resets the sale state. Two WinForms timers started in the constructor run auto
 * backups and installation syncing on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalriZo.Common;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    /// <summary>
    /// Holds one sale in progress per window. The grid only shows a copy of the cart, so nothing
    /// typed into the grid changes the sale. Every edit goes through the handlers below.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Set once in the constructor. Its Id is written onto saved and unpaid sales and sent with
        /// installation syncs, and its Username goes to the checkout-complete form.
        /// </summary>
        private readonly User _currentUser;

        /// <summary>
        /// This list is the cart itself, and the grid is bound to a ToList copy of it. Any change
        /// here must be followed by RefreshCart or the grid goes stale. Products are merged into
        /// one line per ProductId. Each added service is a separate line with a null ProductId.
        /// </summary>
        private readonly List<SaleItem> _cart = new List<SaleItem>();
        /// <summary>
        /// Snapshot of all products, reloaded in the constructor and on every Activated event. Its
        /// Stock values can be out of date, so adding to the cart always rereads stock with a
        /// barcode lookup.
        /// </summary>
        private List<Product> _products = new List<Product>();

        /// <summary>
        /// Null means no customer. It is reset to null after every completed sale and by Clear
        /// Cart.
        /// </summary>
        private Customer? _selectedCustomer;
        /// <summary>
        /// UpdateTotal and checkout read its CalculatedAmount. It is either replaced by the
        /// DiscountForm result or cleared in place.
        /// </summary>
        private CartDiscount _cartDiscount = new CartDiscount();

        private System.Windows.Forms.Timer? _autoBackupTimer;
        private System.Windows.Forms.Timer? _installationTrackingTimer;
        /// <summary>
        /// Guard for SyncInstallationTrackingAsync. A timer tick that fires while a sync is still
        /// awaiting returns at once instead of starting a second sync.
        /// </summary>
        private bool _installationTrackingInProgress;

        public MainForm(User currentUser)
        {
            // Must run first, because every handler attached below refers to controls that
            // InitializeComponent creates.
            InitializeComponent();
            // The closing handler stops and disposes only the installation-tracking timer.
            FormClosed += MainForm_FormClosed;

            ProEditionIcon.Visible = false;

            // Only marks the buttons. The click handlers check DemoFeatureService.IsAllowed
            // themselves before doing anything.
            DemoFeatureService.ApplyLockIndicator(btnAddManualSale, DemoFeature.AddPastSale);
            DemoFeatureService.ApplyLockIndicator(btnApplyDiscount, DemoFeature.ApplyDiscount);
            DemoFeatureService.ApplyLockIndicator(btnAddService, DemoFeature.AddService);

            // Replaces the title set by the designer.
            Text = ApplicationInfo.MainWindowTitle;

            DataGridViewTheme.Apply(dgvCart);

            _currentUser = currentUser;

            // Keeps the unbound LineTotal column last whenever the grid rebinds.
            dgvCart.DataBindingComplete += dgvCart_DataBindingComplete;

            // Loaded before any typing so that suggestions work from the first keystroke.
            LoadProductsCache();

            txtBarcode.KeyDown += txtBarcode_KeyDown;
            txtBarcode.TextChanged += txtBarcode_TextChanged;

            lstSuggestions.KeyDown += lstSuggestions_KeyDown;
            lstSuggestions.Click += lstSuggestions_Click;

            dgvCart.KeyDown += dgvCart_KeyDown;
            dgvCart.CellContentClick += dgvCart_CellContentClick;

            Activated += MainForm_Activated;

            _autoBackupTimer = new System.Windows.Forms.Timer();
            // Interval is in milliseconds, so 600000 is ten minutes. A WinForms timer ticks on the
            // UI thread, so each backup runs on that thread.
            _autoBackupTimer.Interval = 600000;
            _autoBackupTimer.Tick += (s, e) =>
            {
                BackupService.RunAutoBackup();
            };

            _autoBackupTimer.Start();

            // First sync is started without awaiting. SyncInstallationTrackingAsync swallows its
            // own exceptions, so nothing surfaces here.
            _ = SyncInstallationTrackingAsync();

            _installationTrackingTimer = new System.Windows.Forms.Timer();
            // 900000 ms is fifteen minutes. Because of the in-progress flag, a tick is skipped if
            // the previous sync has not finished yet.
            _installationTrackingTimer.Interval = 900000;
            _installationTrackingTimer.Tick += async (s, e) =>
            {
                await SyncInstallationTrackingAsync();
            };
            _installationTrackingTimer.Start();

            // First refresh creates the extra columns, shows the empty-cart label and sets every
            // total to zero.
            RefreshCart();
        }

        private void LoadProductsCache()
        {
            // Replaces the whole list, so Product objects held from before the reload no longer
            // come from the cache.
            _products = SalesService.GetAllProducts();
        }

        private void MainForm_Activated(object? sender, EventArgs e)
        {
            // Fires whenever the window becomes active again, for example after a modal dialog
            // closes. This picks up product changes made in those dialogs.
            LoadProductsCache();
        }

        private void txtBarcode_TextChanged(object? sender, EventArgs e)
        {
            var text = txtBarcode.Text.Trim();

            // Text made only of digits is treated as a barcode being scanned, so no suggestions
            // appear. For example "5012" hides the list while "cola" searches.
            if (string.IsNullOrWhiteSpace(text) ||
                text.All(char.IsDigit))
            {
                lstSuggestions.Visible = false;
                return;
            }

            // Ranks active products whose name contains the text, ignoring case. Names that start
            // with the text come first, then by how early the match appears, and only the top ten
            // are kept. For the text "ice": "Ice Cream" (starts with it) comes first, then "Rice"
            // (match at index 1), then "Juice" (match at index 2). OrderBy is stable, so ties keep
            // cache order.
            var matches = _products
                .Where(p => p.IsActive)
                .Where(p => p.Name.Contains(text, StringComparison.OrdinalIgnoreCase))
                .OrderBy(p => p.Name.StartsWith(text, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .ThenBy(p => p.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase))
                .Take(10)
                .ToList();

            if (matches.Count == 0)
            {
                lstSuggestions.Visible = false;
                return;
            }

            // Binds anonymous items. The suggestion handlers read the Product property back
            // through dynamic, so the Product property name must stay in step with those handlers.
            var displayList = matches.Select(p => new
            {
                Product = p,
                Display = $"{p.Name} (Stock: {p.Stock})"
            }).ToList();

            lstSuggestions.DataSource = displayList;
            lstSuggestions.DisplayMember = "Display";
            lstSuggestions.ValueMember = "Product";

            lstSuggestions.Visible = true;
        }

        private void txtBarcode_KeyDown(object? sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the visible suggestion list with the first entry
            // selected, so Enter there adds that product.
            if (e.KeyCode == Keys.Down && lstSuggestions.Visible)
            {
                lstSuggestions.Focus();
                lstSuggestions.SelectedIndex = 0;
                return;
            }

            if (e.KeyCode != Keys.Enter)
                return;

            var query = txtBarcode.Text.Trim();
            // The box is cleared before the lookup, so the next scan starts from empty text even
            // when this lookup fails.
            txtBarcode.Clear();
            lstSuggestions.Visible = false;

            if (string.IsNullOrWhiteSpace(query))
                return;

            // The whole query goes to the barcode lookup. A product name typed and confirmed with
            // Enter only succeeds if that lookup matches it; otherwise the cashier has to pick
            // from the suggestions.
            var exactProduct = SalesService.GetProductByBarcode(query);
            if (exactProduct == null)
            {
                CustomMessageBox.ShowBox(
                    "Product Not Found",
                    "No product matches the barcode or search value you entered.",
                    CustomMessageType.Warning);
                return;
            }

            if (!exactProduct.IsActive)
            {
                CustomMessageBox.ShowBox(
                    "Product Disabled",
                    $"'{exactProduct.Name}' is currently disabled and cannot be added to the cart.",
                    CustomMessageType.Warning);
                return;
            }

            // A scan always adds a quantity of one without asking.
            AddProductToCart(exactProduct, isScan: true);
        }

        private void lstSuggestions_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && lstSuggestions.SelectedItem != null)
            {
                // SelectedItem is the anonymous item bound in txtBarcode_TextChanged. If its shape
                // changes, this line fails at run time rather than at compile time.
                dynamic selectedItem = lstSuggestions.SelectedItem;
                Product product = selectedItem.Product;

                AddProductToCart(product, isScan: false);

                txtBarcode.Clear();
                txtBarcode.Focus();
                lstSuggestions.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape only closes the list and returns to the search box; the typed text is
                // kept.
                lstSuggestions.Visible = false;
                txtBarcode.Focus();
            }
        }

        private void lstSuggestions_Click(object? sender, EventArgs e)
        {
            // Mouse selection follows the same path as Enter on a suggestion.
            if (lstSuggestions.SelectedItem != null)
            {
                dynamic selectedItem = lstSuggestions.SelectedItem;
                Product product = selectedItem.Product;

                AddProductToCart(product, isScan: false);

                txtBarcode.Clear();
                txtBarcode.Focus();
                lstSuggestions.Visible = false;
            }
        }

        /// <summary>
        /// Every product reaches the cart through here. The steps are: check it is active, reread
        /// its stock, get a quantity, then check the merged total against stock. Any failure shows
        /// a warning and leaves the cart unchanged.
        /// </summary>
        private void AddProductToCart(Product product, bool isScan)
        {
            if (!product.IsActive)
            {
                CustomMessageBox.ShowBox(
                    "Product Disabled",
                    $"'{product.Name}' is currently disabled and cannot be added to the cart.",
                    CustomMessageType.Warning);
                return;
            }

            // The cached Product may be stale, so the current stock is read again through its
            // barcode.
            var freshProduct = SalesService.GetProductByBarcode(product.Barcode);
            if (freshProduct == null)
            {
                CustomMessageBox.ShowBox(
                    "Product Unavailable",
                    "The selected product is no longer available. Please refresh the product list and try again.",
                    CustomMessageType.Warning);
                return;
            }

            // Writes the fresh stock back into the cached object, so suggestion text and later
            // checks see the new value.
            product.Stock = freshProduct.Stock;

            if (product.Stock <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Out of Stock",
                    $"'{product.Name}' is currently out of stock and cannot be added to the cart.",
                    CustomMessageType.Warning);
                return;
            }

            int quantityToAdd;

            if (isScan)
            {
                quantityToAdd = 1;
            }
            else
            {
                // The prompt receives the current stock. Cancelling it aborts the add.
                using var quantityForm = new QuantityPromptForm(product.Name, product.Price, product.Stock, product.UnitOfMeasure);

                if (quantityForm.ShowDialog(this) != DialogResult.OK)
                    return;

                quantityToAdd = quantityForm.SelectedQuantity;
            }

            var existingCartItem = _cart.FirstOrDefault(x => x.ProductId == product.Id);
            int currentQtyInCart = existingCartItem?.Quantity ?? 0;
            // Stock is checked against the total that would be in the cart, not just the amount
            // being added. Example: stock 5 with 3 already in the cart; adding 3 gives 6, which is
            // more than 5, so it is rejected.
            int newTotalQty = currentQtyInCart + quantityToAdd;

            if (newTotalQty > product.Stock)
            {
                CustomMessageBox.ShowBox(
                    "Insufficient Stock",
                    $"Only {product.Stock} item(s) are available.\n\nYou already have {currentQtyInCart} item(s) in the cart.",
                    CustomMessageType.Warning);
                return;
            }

            if (existingCartItem != null)
            {
                existingCartItem.Quantity = newTotalQty;
            }
            else
            {
                // Name, price and cost are copied at the moment of adding. Later price edits do
                // not change a line that is already in the cart.
                _cart.Add(new SaleItem
                {
                    ProductId = product.Id,
                    ProductName = product.Name,
                    Quantity = quantityToAdd,
                    Price = product.Price,
                    CostPrice = product.BuyingPrice
                });
            }

            RefreshCart();
        }

        private void RefreshCart()
        {
            dgvCart.DataSource = null;
            dgvCart.DataSource = _cart.ToList();

            // Each Contains check guards against a column that auto-generation did not create.
            // These hide internal SaleItem properties and rename the visible ones.
            if (dgvCart.Columns.Contains("Id"))
                dgvCart.Columns["Id"].Visible = false;

            if (dgvCart.Columns.Contains("SaleId"))
                dgvCart.Columns["SaleId"].Visible = false;

            if (dgvCart.Columns.Contains("ServiceCategory"))
                dgvCart.Columns["ServiceCategory"].Visible = false;

            if (dgvCart.Columns.Contains("DisplayName"))
                dgvCart.Columns["DisplayName"].Visible = false;

            if (dgvCart.Columns.Contains("ProductId"))
                dgvCart.Columns["ProductId"].Visible = false;

            if (dgvCart.Columns.Contains("CostPrice"))
                dgvCart.Columns["CostPrice"].Visible = false;

            if (dgvCart.Columns.Contains("ProductName"))
                dgvCart.Columns["ProductName"].HeaderText = "Product";

            if (dgvCart.Columns.Contains("Quantity"))
                dgvCart.Columns["Quantity"].HeaderText = "Qty";

            if (dgvCart.Columns.Contains("Price"))
                dgvCart.Columns["Price"].HeaderText = "Price";

            if (dgvCart.Columns.Contains("IsService"))
            {
                dgvCart.Columns["IsService"].HeaderText = "Charge as Service";
            }

            // LineTotal is unbound and added only once. It survives rebinding, but its cell values
            // are lost each time, so the loop below fills them again.
            if (!dgvCart.Columns.Contains("LineTotal"))
            {
                var lineTotalCol = new DataGridViewTextBoxColumn
                {
                    Name = "LineTotal",
                    HeaderText = "Total",
                    ReadOnly = true
                };

                dgvCart.Columns.Add(lineTotalCol);
                lineTotalCol.DisplayIndex = dgvCart.Columns.Count - 1;
            }

            foreach (DataGridViewRow row in dgvCart.Rows)
            {
                if (row.DataBoundItem is SaleItem item)
                {
                    // Example: price 150 and quantity 2 show as "300.00".
                    row.Cells["LineTotal"].Value = (item.Price * item.Quantity).ToString("N2");
                }
            }

            if (!dgvCart.Columns.Contains("RemoveAction"))
            {
                var btnCol = new DataGridViewButtonColumn
                {
                    Name = "RemoveAction",
                    HeaderText = "Action",
                    Text = "Remove",
                    UseColumnTextForButtonValue = true,
                    ReadOnly = true
                };

                dgvCart.Columns.Add(btnCol);
            }

            // Set on every refresh, after LineTotal has been placed by DataBindingComplete, so the
            // grid ends with Total and then the Remove button.
            dgvCart.Columns["RemoveAction"].DisplayIndex = dgvCart.Columns.Count - 1;

            lblEmpty.Visible = _cart.Count == 0;
            lblCustomer.Text = _selectedCustomer == null
                ? "Customer: None"
                : $"Customer: {(_selectedCustomer.Name ?? "N/A")} | {_selectedCustomer.Phone}";

            UpdateTotal();
        }

        /// <summary>
        /// Rebinding drops the selection. This finds the row for the same product again and makes
        /// it current, so repeated +/- keys keep acting on that line. Service lines have no
        /// ProductId and never match.
        /// </summary>
        private void RestoreCartSelection(int productId)
        {
            foreach (DataGridViewRow row in dgvCart.Rows)
            {
                if (row.DataBoundItem is SaleItem item && item.ProductId.HasValue && item.ProductId.Value == productId)
                {
                    row.Selected = true;
                    dgvCart.CurrentCell = row.Cells[0];
                    break;
                }
            }
        }

        private void UpdateTotal()
        {
            decimal subTotal = _cart.Sum(x => x.Price * x.Quantity);
            decimal discountAmount = _cartDiscount.CalculatedAmount;
            // The grand total is floored at zero. Example: subtotal 500 with a discount of 600
            // shows a total of 0.00.
            decimal grandTotal = Math.Max(0, subTotal - discountAmount);

            lblSubtotalValue.Text = $"KES {subTotal:N2}";
            lblDiscountValue.Text = discountAmount > 0 ? $"-KES {discountAmount:N2}" : "KES 0.00";
            // The remove link only shows while a discount above zero is in effect.
            lnkRemoveDiscount.Visible = discountAmount > 0;

            lblTotal.Text = $"TOTAL: KES {grandTotal:N2}";
        }

        private void dgvCart_CellContentClick(object? sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row reports index -1.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex < 0)
                return;

            // Only the Remove button column acts. Clicks on other cells are ignored.
            if (dgvCart.Columns[e.ColumnIndex].Name != "RemoveAction")
                return;

            var row = dgvCart.Rows[e.RowIndex];

            if (row.DataBoundItem is not SaleItem item)
                return;

            var confirm = CustomQuestionBox.ShowBox(
                "Remove Item",
                $"Are you sure you want to remove '{item.ProductName}' from the cart?");

            if (confirm != DialogResult.Yes)
                return;

            // The bound row holds the same SaleItem reference as the cart, so Remove finds and
            // removes it from the cart.
            _cart.Remove(item);
            RefreshCart();
        }

        private void dgvCart_KeyDown(object? sender, KeyEventArgs e)
        {
            if (dgvCart.CurrentRow == null)
                return;

            if (dgvCart.CurrentRow.DataBoundItem is not SaleItem item)
                return;

            // Services have no ProductId and get 0 here. The value is used only to reselect the
            // row.
            int productId = item.ProductId ?? 0;

            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
            {
                // Service lines cannot be incremented with the keyboard.
                if (item.IsService) return;

                // The cache is used only to get a barcode; the stock check uses the fresh lookup.
                // Example: stock 4 with quantity 4 in the cart means the increment is rejected.
                var productFromCache = _products.FirstOrDefault(p => p.Id == item.ProductId!.Value);
                if (productFromCache == null)
                    return;

                var freshProduct = SalesService.GetProductByBarcode(productFromCache.Barcode);
                if (freshProduct == null)
                    return;

                if (item.Quantity + 1 > freshProduct.Stock)
                {
                    CustomMessageBox.ShowBox(
                        "Insufficient Stock",
                        $"Only {freshProduct.Stock} item(s) are currently available in stock.",
                        CustomMessageType.Warning);
                    return;
                }

                // Changes the shared SaleItem in place, then rebinds so the line total is
                // recalculated.
                item.Quantity++;
                RefreshCart();
                RestoreCartSelection(productId);
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                // Minus stops at one. Removing a line needs Delete or the Remove button.
                if (item.Quantity > 1)
                {
                    item.Quantity--;
                    RefreshCart();
                    RestoreCartSelection(productId);
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                var confirm = CustomQuestionBox.ShowBox(
                    "Remove Item",
                    $"Are you sure you want to remove '{item.ProductName}' from the cart?");

                if (confirm != DialogResult.Yes)
                    return;

                _cart.Remove(item);
                RefreshCart();
            }
        }

        private void dgvCart_DataBindingComplete(object? sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgvCart.Columns.Contains("LineTotal"))
            {
                // Runs during each rebind so the Total column stays at the end, just before the
                // Remove column.
                dgvCart.Columns["LineTotal"].DisplayIndex = dgvCart.Columns.Count - 1;
            }
        }

        private void btnPayment_Click(object? sender, EventArgs e)
        {
            if (_cart.Count == 0)
            {
                CustomMessageBox.ShowBox(
                    "Cart Is Empty",
                    "Add one or more items to the cart before proceeding to payment.",
                    CustomMessageType.Warning);
                return;
            }

            // Same calculation as UpdateTotal, so the amount charged matches the total on screen.
            var subTotal = _cart.Sum(x => x.Price * x.Quantity);
            var total = Math.Max(0, subTotal - _cartDiscount.CalculatedAmount);

            using var checkoutOptions = new CheckoutOptionsForm();
            if (checkoutOptions.ShowDialog(this) != DialogResult.OK)
                return;

            // Credit sale branch. It is recorded as unpaid; nothing is paid now.
            if (checkoutOptions.SelectedOption == CheckoutOption.CreditSale)
            {
                using var creditCheckout = new CreditSaleCompleteForm(_cart.ToList(), subTotal, _cartDiscount.CalculatedAmount, total, _selectedCustomer);
                if (creditCheckout.ShowDialog(this) != DialogResult.OK)
                    return;

                // The customer may be chosen or changed inside the credit dialog, and
                // ProcessCreditSale reads this field, so the assignment must come first.
                _selectedCustomer = creditCheckout.SelectedCustomer;

                int unpaidSaleId;
                try
                {
                    unpaidSaleId = ProcessCreditSale(subTotal, total);
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox(
                        "Sale Could Not Be Completed",
                        $"An error occurred while processing the sale.\n\n{ex.Message}",
                        CustomMessageType.Error);
                    return;
                }

                // Built only for the completion form. Nothing is paid, so the outstanding balance
                // equals the full total.
                var creditCheckoutData = new CheckoutResultData
                {
                    Result = CheckoutPaymentForm.CheckoutResult.Unpaid,
                    PaymentMethod = "Credit",
                    CashAmount = 0,
                    MpesaAmount = 0,
                    AmountPaid = 0,
                    OutstandingBalance = total,
                    ChangeGiven = 0,
                    MpesaCode = null,
                    DueDate = null,
                    Notes = null,
                    UserId = _currentUser.Id,
                    CustomerId = _selectedCustomer?.Id,
                    Cart = _cart.ToList(),
                    SubTotal = subTotal,
                    Discount = _cartDiscount.CalculatedAmount,
                    GrandTotal = total
                };

                try
                {
                    using (var done = new CheckoutCompleteForm(unpaidSaleId, creditCheckoutData, _currentUser.Username, _selectedCustomer, isUnpaidSale: true))
                    {
                        done.ShowDialog(this);
                    }
                }
                finally
                {
                    // The sale state is reset only after the completion form closes, or fails,
                    // since the sale is already saved.
                    ResetSale();
                }
                return;
            }

            using var checkoutForm = new CheckoutPaymentForm(
                _cart.ToList(),
                subTotal,
                _cartDiscount.CalculatedAmount,
                total,
                _currentUser.Id,
                _selectedCustomer?.Id,
                _selectedCustomer?.Name ?? string.Empty,
                _selectedCustomer?.Phone ?? string.Empty);

            if (checkoutForm.ShowDialog(this) != DialogResult.OK)
                return;

            // Keeps the existing customer when the payment form returns none.
            _selectedCustomer = checkoutForm.SelectedCustomer ?? _selectedCustomer;

            var checkoutData = checkoutForm.CheckoutData;

            // Only Paid or Partial results are saved. Any other result leaves the cart as it is.
            if (checkoutData.Result == CheckoutPaymentForm.CheckoutResult.Paid ||
                checkoutData.Result == CheckoutPaymentForm.CheckoutResult.Partial)
            {
                try
                {
                    // Saves the whole sale in one call and returns its id for the completion form.
                    int saleId = SalesService.ProcessSaleAtomic(checkoutData);

                    try
                    {
                        using (var done = new CheckoutCompleteForm(saleId, checkoutData, _currentUser.Username, _selectedCustomer))
                        {
                            done.ShowDialog(this);
                        }
                    }
                    finally
                    {
                        ResetSale();
                    }
                }
                catch (Exception ex)
                {
                    // If the save fails, the cart, customer and discount are kept, so the cashier
                    // can retry.
                    CustomMessageBox.ShowBox(
                        "Sale Could Not Be Completed",
                        $"An error occurred while processing the sale.\n\n{ex.Message}",
                        CustomMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Reads the cart, discount, user and customer from fields, and stamps the sale with the
        /// local time.
        /// </summary>
        private int ProcessCreditSale(decimal subTotal, decimal total)
        {
            int unpaidSaleId = UnpaidSalesService.CreateUnpaidSaleAtomic(
                _cart.ToList(),
                DateTime.Now,
                subTotal,
                _cartDiscount.CalculatedAmount,
                total,
                _currentUser.Id,
                _selectedCustomer?.Id);

            return unpaidSaleId;
        }

        private void btnMySales_Click(object? sender, EventArgs e)
        {
            using var myForm = new MySalesForm(_currentUser);
            myForm.ShowDialog(this);
        }

        private void btnAddExpense_Click(object? sender, EventArgs e)
        {
            using var expenseForm = new ExpenseForm(_currentUser);
            expenseForm.ShowDialog(this);
        }

        private void btnExpensesReport_Click(object? sender, EventArgs e)
        {
            using var report = new ExpensesReportForm(_currentUser);
            report.ShowDialog(this);
        }

        private void btnAddCustomer_Click(object? sender, EventArgs e)
        {
            using var form = new AddCustomerForm();

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Returns the matching customer or a new one from the entered name and phone.
                // RefreshCart then updates the customer label.
                _selectedCustomer = CustomerService.SaveOrGetCustomer(
                    form.CustomerName,
                    form.Phone);

                RefreshCart();
            }
        }

        private void btnClearSale_Click(object? sender, EventArgs e)
        {
            ResetSale();
        }

        /// <summary>
        /// Resets all three parts of the sale state without asking, then returns focus to
        /// scanning.
        /// </summary>
        private void ResetSale()
        {
            _cart.Clear();
            _selectedCustomer = null;
            _cartDiscount.Clear();
            RefreshCart();
            txtBarcode.Focus();
        }

        private async void btnCheckUpdates_Click(object? sender, EventArgs e)
        {
            try
            {
                // true marks the check as user-started. Failures are shown to the user, unlike the
                // silent check at startup.
                await UpdateService.CheckForUpdates(true);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Update Check Failed",
                    $"The application could not check for updates at this time.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        private void btnAddManualSale_Click(object? sender, EventArgs e)
        {
            // The same gate as the lock indicator set in the constructor; a blocked feature shows
            // the upgrade prompt instead.
            if (!DemoFeatureService.IsAllowed(DemoFeature.AddPastSale))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using var form = new AddPastSaleFom(_currentUser);
            form.ShowDialog(this);
        }

        private void btnAddService_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.AddService))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            using var selectForm = new ServiceSelectionForm();
            if (selectForm.ShowDialog(this) != DialogResult.OK)
                return;

            var service = selectForm.SelectedService;
            if (service == null)
                return;

            // A service line has no ProductId and no cost, always starts at quantity one, and is
            // never merged. Adding the same service twice gives two lines.
            var item = new SaleItem
            {
                ProductId = null,
                ProductName = service.Name,
                Quantity = 1,
                Price = service.Price,
                CostPrice = 0,
                IsService = true,
                ServiceCategory = service.CategoryName
            };

            _cart.Add(item);
            RefreshCart();
        }

        /// <summary>
        /// Also wired to the About button in the designer.
        /// </summary>
        private void Mypos_logo_Click(object? sender, EventArgs e)
        {
            using var form = new AboutForm();
            form.ShowDialog(this);
        }

        private async System.Threading.Tasks.Task CheckForUpdateSilentlyAsync()
        {
            try
            {
                // false asks for a silent check. When an update exists, only the button's look
                // changes.
                bool updateAvailable = await UpdateService.CheckForUpdates(false);

                if (updateAvailable)
                {
                    btnCheckUpdates.Text = "Update Available";
                    btnCheckUpdates.BackColor = Color.MediumSeaGreen;
                    btnCheckUpdates.ForeColor = Color.White;
                }
            }
            catch
            {
            }
        }

        private void MainForm_Load(object? sender, EventArgs e)
        {
            // What's New is shown modally first; the update check is then started without waiting
            // for it.
            ShowWhatsNewIfNeeded();
            _ = CheckForUpdateSilentlyAsync();
        }

        private void ShowWhatsNewIfNeeded()
        {
            var lastSeen = SettingsService.Get("LastSeenVersion");

            // Shows What's New only when the stored value differs from this fixed string. The
            // setting is written only after the dialog closes, so it appears once for each new
            // value.
            if (string.Equals(lastSeen, "15.6.0", System.StringComparison.OrdinalIgnoreCase))
                return;

            using var whatsNew = new WhatsNewForm();
            whatsNew.ShowDialog(this);

            SettingsService.Set("LastSeenVersion", "15.6.0");
        }

        private void btnManagementPreview_Click(object? sender, EventArgs e)
        {
            using var form = new ManagementForm(_currentUser);
            form.ShowDialog(this);
        }

        private void btnRecordExpenses_Click(object? sender, EventArgs e)
        {
            using var form = new ExpenseForm(_currentUser);
            form.ShowDialog(this);
        }

        private void btnApplyDiscount_Click(object? sender, EventArgs e)
        {
            if (!DemoFeatureService.IsAllowed(DemoFeature.ApplyDiscount))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }

            // A discount needs a positive subtotal to work against.
            var subTotal = _cart.Sum(x => x.Price * x.Quantity);
            if (subTotal <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Cannot Apply Discount",
                    "Add at least one item to the cart before applying a discount.",
                    CustomMessageType.Information);
                return;
            }

            // Receives the current discount so it can be edited.
            using var form = new DiscountForm(subTotal, _cartDiscount);

            if (form.ShowDialog(this) != DialogResult.OK)
                return;

            // A missing result becomes an empty discount. Only the totals are recalculated,
            // because the cart lines have not changed.
            _cartDiscount = form.SelectedDiscount ?? new CartDiscount();
            UpdateTotal();
        }

        private void lnkRemoveDiscount_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            var confirm = CustomQuestionBox.ShowBox(
                "Remove Discount",
                "Are you sure you want to remove the current discount?");

            if (confirm != DialogResult.Yes)
                return;

            // Clears the existing object in place, so the next UpdateTotal reads zero.
            _cartDiscount.Clear();
            UpdateTotal();
        }

        private async System.Threading.Tasks.Task SyncInstallationTrackingAsync()
        {
            // Both callers run on the UI thread, and the flag is read and set before the first
            // await.
            if (_installationTrackingInProgress)
                return;

            _installationTrackingInProgress = true;

            try
            {
                await InstallationTrackingService.SyncAsync(_currentUser);
            }
            catch
            {
            }
            finally
            {
                _installationTrackingInProgress = false;
            }
        }

        private void MainForm_FormClosed(object? sender, FormClosedEventArgs e)
        {
            // Stops and releases the fifteen-minute timer when the window closes.
            if (_installationTrackingTimer != null)
            {
                _installationTrackingTimer.Stop();
                _installationTrackingTimer.Dispose();
                _installationTrackingTimer = null;
            }
        }

        /// <summary>
        /// Designer container. Nothing in InitializeComponent adds to it, so it stays null unless
        /// set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Controls added later dock first, so the right and bottom panels take
        /// their edges, then the search box and suggestion list take the top, and the grid and the
        /// empty label share the rest. The grid is read-only with full-row selection and no user
        /// add or delete, so cart edits only happen through the handlers above. Images come from
        /// the form's resources, and the button click handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            dgvCart = new DataGridView();
            txtBarcode = new TextBox();
            lstSuggestions = new ListBox();
            lblEmpty = new Label();
            lblTotal = new Label();
            lblCustomer = new Label();
            lblSubtotalCaption = new Label();
            lblSubtotalValue = new Label();
            lblDiscountCaption = new Label();
            lblDiscountValue = new Label();
            lblDivider = new Label();
            lnkRemoveDiscount = new LinkLabel();
            btnApplyDiscount = new Button();
            panelRight = new Panel();
            ProEditionIcon = new PictureBox();
            pictureBox1 = new PictureBox();
            btnAboutSoftware = new Button();
            btnCheckUpdates = new Button();
            Mypos_logo = new PictureBox();
            pnlActionButtons = new Panel();
            tblActionButtons = new TableLayoutPanel();
            btnManagementPreview = new Button();
            btnAddManualSale = new Button();
            btnRecordExpenses = new Button();
            btnPayment = new Button();
            btnClearSale = new Button();
            btnAddCustomer = new Button();
            btnAddService = new Button();
            btnMySales = new Button();
            panelBottom = new Panel();
            tblTotals = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)dgvCart).BeginInit();
            panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ProEditionIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Mypos_logo).BeginInit();
            pnlActionButtons.SuspendLayout();
            tblActionButtons.SuspendLayout();
            panelBottom.SuspendLayout();
            tblTotals.SuspendLayout();
            SuspendLayout();
            // 
            // dgvCart
            // 
            dgvCart.AllowUserToAddRows = false;
            dgvCart.AllowUserToDeleteRows = false;
            dgvCart.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCart.BackgroundColor = Color.LightCyan;
            dgvCart.Dock = DockStyle.Fill;
            dgvCart.Location = new Point(0, 172);
            dgvCart.MultiSelect = false;
            dgvCart.Name = "dgvCart";
            dgvCart.ReadOnly = true;
            dgvCart.RowHeadersVisible = false;
            dgvCart.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCart.Size = new Size(934, 479);
            dgvCart.TabIndex = 0;
            // 
            // txtBarcode
            // 
            txtBarcode.BackColor = Color.Violet;
            txtBarcode.Dock = DockStyle.Top;
            txtBarcode.ForeColor = Color.Black;
            txtBarcode.Location = new Point(0, 0);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.PlaceholderText = "Scan barcode or type product name";
            txtBarcode.Size = new Size(934, 23);
            txtBarcode.TabIndex = 3;
            // 
            // lstSuggestions
            // 
            lstSuggestions.BackColor = Color.Violet;
            lstSuggestions.BorderStyle = BorderStyle.FixedSingle;
            lstSuggestions.Dock = DockStyle.Top;
            lstSuggestions.Font = new Font("Segoe UI", 12F);
            lstSuggestions.ForeColor = Color.Black;
            lstSuggestions.Location = new Point(0, 23);
            lstSuggestions.Name = "lstSuggestions";
            lstSuggestions.Size = new Size(934, 149);
            lstSuggestions.TabIndex = 2;
            lstSuggestions.Visible = false;
            // 
            // lblEmpty
            // 
            lblEmpty.Dock = DockStyle.Fill;
            lblEmpty.ForeColor = Color.Gray;
            lblEmpty.Location = new Point(0, 172);
            lblEmpty.Name = "lblEmpty";
            lblEmpty.Size = new Size(934, 479);
            lblEmpty.TabIndex = 1;
            lblEmpty.Text = "No items\nAdd products using barcode or search";
            lblEmpty.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTotal
            // 
            tblTotals.SetColumnSpan(lblTotal, 2);
            lblTotal.Dock = DockStyle.Fill;
            lblTotal.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblTotal.Location = new Point(0, 62);
            lblTotal.Margin = new Padding(0);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(280, 33);
            lblTotal.TabIndex = 0;
            lblTotal.Text = "TOTAL: KES 0.00";
            lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCustomer
            // 
            lblCustomer.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblCustomer.Location = new Point(15, 8);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new Size(320, 32);
            lblCustomer.TabIndex = 1;
            lblCustomer.Text = "Customer: None";
            lblCustomer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSubtotalCaption
            // 
            lblSubtotalCaption.Anchor = AnchorStyles.Left;
            lblSubtotalCaption.AutoSize = true;
            lblSubtotalCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblSubtotalCaption.Location = new Point(0, 2);
            lblSubtotalCaption.Margin = new Padding(0);
            lblSubtotalCaption.Name = "lblSubtotalCaption";
            lblSubtotalCaption.Size = new Size(60, 15);
            lblSubtotalCaption.TabIndex = 5;
            lblSubtotalCaption.Text = "Subtotal :";
            // 
            // lblSubtotalValue
            // 
            lblSubtotalValue.Dock = DockStyle.Fill;
            lblSubtotalValue.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblSubtotalValue.Location = new Point(90, 0);
            lblSubtotalValue.Margin = new Padding(0);
            lblSubtotalValue.Name = "lblSubtotalValue";
            lblSubtotalValue.Size = new Size(190, 20);
            lblSubtotalValue.TabIndex = 4;
            lblSubtotalValue.Text = "KES 0.00";
            lblSubtotalValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDiscountCaption
            // 
            lblDiscountCaption.Anchor = AnchorStyles.Left;
            lblDiscountCaption.AutoSize = true;
            lblDiscountCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblDiscountCaption.Location = new Point(0, 22);
            lblDiscountCaption.Margin = new Padding(0);
            lblDiscountCaption.Name = "lblDiscountCaption";
            lblDiscountCaption.Size = new Size(62, 15);
            lblDiscountCaption.TabIndex = 3;
            lblDiscountCaption.Text = "Discount :";
            // 
            // lblDiscountValue
            // 
            lblDiscountValue.Dock = DockStyle.Fill;
            lblDiscountValue.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblDiscountValue.ForeColor = Color.DarkRed;
            lblDiscountValue.Location = new Point(90, 20);
            lblDiscountValue.Margin = new Padding(0);
            lblDiscountValue.Name = "lblDiscountValue";
            lblDiscountValue.Size = new Size(190, 20);
            lblDiscountValue.TabIndex = 2;
            lblDiscountValue.Text = "-KES 0.00";
            lblDiscountValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDivider
            // 
            lblDivider.BorderStyle = BorderStyle.Fixed3D;
            tblTotals.SetColumnSpan(lblDivider, 2);
            lblDivider.Dock = DockStyle.Fill;
            lblDivider.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblDivider.Location = new Point(0, 60);
            lblDivider.Margin = new Padding(0, 2, 0, 2);
            lblDivider.Name = "lblDivider";
            lblDivider.Size = new Size(280, 1);
            lblDivider.TabIndex = 1;
            lblDivider.Text = "-----------------------------";
            // 
            // lnkRemoveDiscount
            // 
            lnkRemoveDiscount.ActiveLinkColor = Color.Red;
            lnkRemoveDiscount.Anchor = AnchorStyles.Right;
            lnkRemoveDiscount.AutoSize = true;
            lnkRemoveDiscount.Font = new Font("Segoe UI", 8F);
            lnkRemoveDiscount.LinkColor = Color.Blue;
            lnkRemoveDiscount.Location = new Point(184, 42);
            lnkRemoveDiscount.Margin = new Padding(0);
            lnkRemoveDiscount.Name = "lnkRemoveDiscount";
            lnkRemoveDiscount.Size = new Size(96, 13);
            lnkRemoveDiscount.TabIndex = 0;
            lnkRemoveDiscount.TabStop = true;
            lnkRemoveDiscount.Text = "Remove Discount";
            lnkRemoveDiscount.Visible = false;
            lnkRemoveDiscount.LinkClicked += lnkRemoveDiscount_LinkClicked;
            // 
            // btnApplyDiscount
            // 
            btnApplyDiscount.BackColor = Color.HotPink;
            btnApplyDiscount.Dock = DockStyle.Fill;
            btnApplyDiscount.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnApplyDiscount.ForeColor = Color.Black;
            btnApplyDiscount.Image = (Image)resources.GetObject("btnApplyDiscount.Image");
            btnApplyDiscount.Location = new Point(125, 60);
            btnApplyDiscount.Margin = new Padding(0);
            btnApplyDiscount.Name = "btnApplyDiscount";
            btnApplyDiscount.Size = new Size(125, 60);
            btnApplyDiscount.TabIndex = 16;
            btnApplyDiscount.Text = "Apply Discount";
            btnApplyDiscount.UseVisualStyleBackColor = false;
            btnApplyDiscount.TextAlign = ContentAlignment.MiddleCenter;
            btnApplyDiscount.TextImageRelation = TextImageRelation.ImageAboveText;
            btnApplyDiscount.ImageAlign = ContentAlignment.MiddleCenter;
            btnApplyDiscount.Click += btnApplyDiscount_Click;
            // 
            // panelRight
            // 
            panelRight.BackColor = Color.Violet;
            panelRight.Controls.Add(ProEditionIcon);
            panelRight.Controls.Add(pictureBox1);
            panelRight.Controls.Add(btnAboutSoftware);
            panelRight.Controls.Add(btnCheckUpdates);
            panelRight.Controls.Add(Mypos_logo);
            panelRight.Controls.Add(pnlActionButtons);
            panelRight.Dock = DockStyle.Right;
            panelRight.Location = new Point(934, 0);
            panelRight.Name = "panelRight";
            panelRight.Size = new Size(250, 761);
            panelRight.TabIndex = 5;
            // 
            // ProEditionIcon
            // 
            ProEditionIcon.Image = (Image)resources.GetObject("ProEditionIcon.Image");
            ProEditionIcon.Location = new Point(88, 193);
            ProEditionIcon.Name = "ProEditionIcon";
            ProEditionIcon.Size = new Size(77, 54);
            ProEditionIcon.SizeMode = PictureBoxSizeMode.Zoom;
            ProEditionIcon.TabIndex = 21;
            ProEditionIcon.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.White;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(63, 168);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(15, 15);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 13;
            pictureBox1.TabStop = false;
            // 
            // btnAboutSoftware
            // 
            btnAboutSoftware.BackColor = Color.Teal;
            btnAboutSoftware.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnAboutSoftware.Location = new Point(57, 125);
            btnAboutSoftware.Name = "btnAboutSoftware";
            btnAboutSoftware.Size = new Size(134, 30);
            btnAboutSoftware.TabIndex = 11;
            btnAboutSoftware.Text = "About Software";
            btnAboutSoftware.UseVisualStyleBackColor = false;
            btnAboutSoftware.Click += Mypos_logo_Click;
            // 
            // btnCheckUpdates
            // 
            btnCheckUpdates.BackColor = Color.DodgerBlue;
            btnCheckUpdates.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            btnCheckUpdates.ForeColor = Color.White;
            btnCheckUpdates.Location = new Point(57, 161);
            btnCheckUpdates.Name = "btnCheckUpdates";
            btnCheckUpdates.Size = new Size(134, 30);
            btnCheckUpdates.TabIndex = 12;
            btnCheckUpdates.Text = "Check For Updates";
            btnCheckUpdates.TextAlign = ContentAlignment.MiddleRight;
            btnCheckUpdates.UseVisualStyleBackColor = false;
            btnCheckUpdates.Click += btnCheckUpdates_Click;
            // 
            // Mypos_logo
            // 
            Mypos_logo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Mypos_logo.Cursor = Cursors.Hand;
            Mypos_logo.Image = (Image)resources.GetObject("Mypos_logo.Image");
            Mypos_logo.Location = new Point(32, 12);
            Mypos_logo.Name = "Mypos_logo";
            Mypos_logo.Size = new Size(185, 129);
            Mypos_logo.SizeMode = PictureBoxSizeMode.Zoom;
            Mypos_logo.TabIndex = 7;
            Mypos_logo.TabStop = false;
            Mypos_logo.Click += Mypos_logo_Click;
            // 
            // pnlActionButtons
            // 
            pnlActionButtons.Controls.Add(tblActionButtons);
            pnlActionButtons.Dock = DockStyle.Bottom;
            pnlActionButtons.Location = new Point(0, 411);
            pnlActionButtons.Margin = new Padding(0);
            pnlActionButtons.Name = "pnlActionButtons";
            pnlActionButtons.Size = new Size(250, 350);
            pnlActionButtons.TabIndex = 22;
            // 
            // tblActionButtons
            // 
            tblActionButtons.ColumnCount = 2;
            tblActionButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblActionButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblActionButtons.Controls.Add(btnManagementPreview, 0, 0);
            tblActionButtons.Controls.Add(btnAddManualSale, 1, 0);
            tblActionButtons.Controls.Add(btnRecordExpenses, 0, 1);
            tblActionButtons.Controls.Add(btnApplyDiscount, 1, 1);
            tblActionButtons.Controls.Add(btnPayment, 0, 2);
            tblActionButtons.Controls.Add(btnClearSale, 0, 3);
            tblActionButtons.Controls.Add(btnAddCustomer, 1, 3);
            tblActionButtons.Controls.Add(btnAddService, 0, 4);
            tblActionButtons.Controls.Add(btnMySales, 1, 4);
            tblActionButtons.Dock = DockStyle.Fill;
            tblActionButtons.Location = new Point(0, 0);
            tblActionButtons.Margin = new Padding(0);
            tblActionButtons.Name = "tblActionButtons";
            tblActionButtons.RowCount = 5;
            tblActionButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblActionButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblActionButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            tblActionButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblActionButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblActionButtons.Size = new Size(250, 350);
            tblActionButtons.TabIndex = 0;
            // 
            // btnManagementPreview
            // 
            btnManagementPreview.BackColor = Color.MidnightBlue;
            btnManagementPreview.Dock = DockStyle.Fill;
            btnManagementPreview.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnManagementPreview.ForeColor = Color.White;
            btnManagementPreview.Image = (Image)resources.GetObject("btnManagementPreview.Image");
            btnManagementPreview.Location = new Point(0, 0);
            btnManagementPreview.Margin = new Padding(0);
            btnManagementPreview.Name = "btnManagementPreview";
            btnManagementPreview.Size = new Size(125, 60);
            btnManagementPreview.TabIndex = 0;
            btnManagementPreview.Text = "Management";
            btnManagementPreview.TextAlign = ContentAlignment.MiddleCenter;
            btnManagementPreview.TextImageRelation = TextImageRelation.ImageAboveText;
            btnManagementPreview.ImageAlign = ContentAlignment.MiddleCenter;
            btnManagementPreview.UseVisualStyleBackColor = false;
            btnManagementPreview.Click += btnManagementPreview_Click;
            // 
            // btnAddManualSale
            // 
            btnAddManualSale.BackColor = Color.Lavender;
            btnAddManualSale.Dock = DockStyle.Fill;
            btnAddManualSale.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnAddManualSale.ForeColor = Color.Black;
            btnAddManualSale.Image = (Image)resources.GetObject("btnAddManualSale.Image");
            btnAddManualSale.Location = new Point(125, 0);
            btnAddManualSale.Margin = new Padding(0);
            btnAddManualSale.Name = "btnAddManualSale";
            btnAddManualSale.Size = new Size(125, 60);
            btnAddManualSale.TabIndex = 14;
            btnAddManualSale.Text = "Add Past Sale";
            btnAddManualSale.TextAlign = ContentAlignment.MiddleCenter;
            btnAddManualSale.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAddManualSale.ImageAlign = ContentAlignment.MiddleCenter;
            btnAddManualSale.UseVisualStyleBackColor = false;
            btnAddManualSale.Click += btnAddManualSale_Click;
            // 
            // btnRecordExpenses
            // 
            btnRecordExpenses.BackColor = Color.LightCoral;
            btnRecordExpenses.Dock = DockStyle.Fill;
            btnRecordExpenses.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnRecordExpenses.ForeColor = Color.Black;
            btnRecordExpenses.Image = (Image)resources.GetObject("btnRecordExpenses.Image");
            btnRecordExpenses.Location = new Point(0, 60);
            btnRecordExpenses.Margin = new Padding(0);
            btnRecordExpenses.Name = "btnRecordExpenses";
            btnRecordExpenses.Size = new Size(125, 60);
            btnRecordExpenses.TabIndex = 15;
            btnRecordExpenses.Text = "Record Expenses";
            btnRecordExpenses.TextAlign = ContentAlignment.MiddleCenter;
            btnRecordExpenses.TextImageRelation = TextImageRelation.ImageAboveText;
            btnRecordExpenses.ImageAlign = ContentAlignment.MiddleCenter;
            btnRecordExpenses.UseVisualStyleBackColor = false;
            btnRecordExpenses.Click += btnRecordExpenses_Click;
            // 
            // btnPayment
            // 
            btnPayment.BackColor = Color.LimeGreen;
            tblActionButtons.SetColumnSpan(btnPayment, 2);
            btnPayment.Dock = DockStyle.Fill;
            btnPayment.Font = new Font("Segoe UI Black", 9F, FontStyle.Bold);
            btnPayment.ForeColor = Color.Black;
            btnPayment.Image = (Image)resources.GetObject("btnPayment.Image");
            btnPayment.Location = new Point(0, 120);
            btnPayment.Margin = new Padding(0);
            btnPayment.Name = "btnPayment";
            btnPayment.Size = new Size(250, 90);
            btnPayment.TabIndex = 1;
            btnPayment.Text = "CHECKOUT";
            btnPayment.TextAlign = ContentAlignment.MiddleCenter;
            btnPayment.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPayment.ImageAlign = ContentAlignment.MiddleCenter;
            btnPayment.UseVisualStyleBackColor = false;
            btnPayment.Click += btnPayment_Click;
            // 
            // btnClearSale
            // 
            btnClearSale.BackColor = Color.LightSalmon;
            btnClearSale.Dock = DockStyle.Fill;
            btnClearSale.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnClearSale.ForeColor = Color.Black;
            btnClearSale.Image = (Image)resources.GetObject("btnClearSale.Image");
            btnClearSale.Location = new Point(0, 210);
            btnClearSale.Margin = new Padding(0);
            btnClearSale.Name = "btnClearSale";
            btnClearSale.Size = new Size(125, 60);
            btnClearSale.TabIndex = 2;
            btnClearSale.Text = "Clear Cart";
            btnClearSale.TextAlign = ContentAlignment.MiddleCenter;
            btnClearSale.TextImageRelation = TextImageRelation.ImageAboveText;
            btnClearSale.ImageAlign = ContentAlignment.MiddleCenter;
            btnClearSale.UseVisualStyleBackColor = false;
            btnClearSale.Click += btnClearSale_Click;
            // 
            // btnAddCustomer
            // 
            btnAddCustomer.BackColor = Color.Aquamarine;
            btnAddCustomer.Dock = DockStyle.Fill;
            btnAddCustomer.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnAddCustomer.ForeColor = Color.Black;
            btnAddCustomer.Image = (Image)resources.GetObject("btnAddCustomer.Image");
            btnAddCustomer.Location = new Point(125, 210);
            btnAddCustomer.Margin = new Padding(0);
            btnAddCustomer.Name = "btnAddCustomer";
            btnAddCustomer.Size = new Size(125, 60);
            btnAddCustomer.TabIndex = 3;
            btnAddCustomer.Text = "Add Customer";
            btnAddCustomer.TextAlign = ContentAlignment.MiddleCenter;
            btnAddCustomer.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAddCustomer.ImageAlign = ContentAlignment.MiddleCenter;
            btnAddCustomer.UseVisualStyleBackColor = false;
            btnAddCustomer.Click += btnAddCustomer_Click;
            // 
            // btnAddService
            // 
            btnAddService.BackColor = Color.Gold;
            btnAddService.Dock = DockStyle.Fill;
            btnAddService.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnAddService.ForeColor = Color.Black;
            btnAddService.Image = (Image)resources.GetObject("btnAddService.Image");
            btnAddService.Location = new Point(0, 270);
            btnAddService.Margin = new Padding(0);
            btnAddService.Name = "btnAddService";
            btnAddService.Size = new Size(125, 80);
            btnAddService.TabIndex = 20;
            btnAddService.Text = "Add Service";
            btnAddService.TextAlign = ContentAlignment.MiddleCenter;
            btnAddService.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAddService.ImageAlign = ContentAlignment.MiddleCenter;
            btnAddService.UseVisualStyleBackColor = false;
            btnAddService.Click += btnAddService_Click;
            // 
            // btnMySales
            // 
            btnMySales.BackColor = Color.YellowGreen;
            btnMySales.Dock = DockStyle.Fill;
            btnMySales.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnMySales.ForeColor = Color.Black;
            btnMySales.Image = (Image)resources.GetObject("btnMySales.Image");
            btnMySales.Location = new Point(125, 270);
            btnMySales.Margin = new Padding(0);
            btnMySales.Name = "btnMySales";
            btnMySales.Size = new Size(125, 80);
            btnMySales.TabIndex = 6;
            btnMySales.Text = "My Sales";
            btnMySales.TextAlign = ContentAlignment.MiddleCenter;
            btnMySales.TextImageRelation = TextImageRelation.ImageAboveText;
            btnMySales.ImageAlign = ContentAlignment.MiddleCenter;
            btnMySales.UseVisualStyleBackColor = false;
            btnMySales.Click += btnMySales_Click;
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(tblTotals);
            panelBottom.Controls.Add(lblCustomer);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 651);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(934, 110);
            panelBottom.TabIndex = 4;
            // 
            // tblTotals
            // 
            tblTotals.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tblTotals.ColumnCount = 2;
            tblTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblTotals.Controls.Add(lblSubtotalCaption, 0, 0);
            tblTotals.Controls.Add(lblSubtotalValue, 1, 0);
            tblTotals.Controls.Add(lblDiscountCaption, 0, 1);
            tblTotals.Controls.Add(lblDiscountValue, 1, 1);
            tblTotals.Controls.Add(lnkRemoveDiscount, 1, 2);
            tblTotals.Controls.Add(lblDivider, 0, 3);
            tblTotals.Controls.Add(lblTotal, 0, 4);
            tblTotals.Location = new Point(650, 6);
            tblTotals.Margin = new Padding(0);
            tblTotals.Name = "tblTotals";
            tblTotals.RowCount = 5;
            tblTotals.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblTotals.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblTotals.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            tblTotals.RowStyles.Add(new RowStyle(SizeType.Absolute, 4F));
            tblTotals.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblTotals.Size = new Size(280, 95);
            tblTotals.TabIndex = 0;
            // 
            // MainForm
            // 
            BackColor = Color.Violet;
            ClientSize = new Size(1184, 761);
            Controls.Add(dgvCart);
            Controls.Add(lblEmpty);
            Controls.Add(lstSuggestions);
            Controls.Add(txtBarcode);
            Controls.Add(panelBottom);
            Controls.Add(panelRight);
            ForeColor = Color.Black;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DalriZo PRO Version";
            WindowState = FormWindowState.Maximized;
            Load += MainForm_Load;
            ((System.ComponentModel.ISupportInitialize)dgvCart).EndInit();
            panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ProEditionIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Mypos_logo).EndInit();
            pnlActionButtons.ResumeLayout(false);
            tblActionButtons.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            tblTotals.ResumeLayout(false);
            tblTotals.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Assigned in InitializeComponent; the null! initialiser only satisfies nullable checks
        /// until then.
        /// </summary>
        private DataGridView dgvCart = null!;
        private TextBox txtBarcode = null!;
        private ListBox lstSuggestions = null!;
        private Label lblEmpty = null!;
        private Label lblTotal = null!;
        private Label lblSubtotalCaption = null!;
        private Label lblSubtotalValue = null!;
        private Label lblDiscountCaption = null!;
        private Label lblDiscountValue = null!;
        private Label lblDivider = null!;
        private LinkLabel lnkRemoveDiscount = null!;
        private Button btnApplyDiscount = null!;
        private Label lblCustomer = null!;
        private Panel panelRight = null!;
        private Panel panelBottom = null!;
        private TableLayoutPanel tblTotals = null!;
        private Panel pnlActionButtons = null!;
        private TableLayoutPanel tblActionButtons = null!;
        private Button btnPayment = null!;
        private Button btnManagementPreview = null!;
        private Button btnRecordExpenses = null!;
        private Button btnMySales = null!;
        private Button btnAddCustomer = null!;
        private Button btnClearSale = null!;
        private Button btnAddService = null!;
        private PictureBox Mypos_logo = null!;
        private Button btnAboutSoftware = null!;
        private Button btnCheckUpdates = null!;
        private PictureBox pictureBox1 = null!;
        private Button btnAddManualSale = null!;
        private PictureBox ProEditionIcon = null!;
    }
}
