/*
 * Runs the checkout dialog for either a new cart or an existing sale that still has a balance. The
 * first constructor takes the cart and totals from the caller; the second loads them from
 * SalesService by sale id and refuses sales that are missing, already paid or have no items. Both
 * paths store the amount still due in _paymentBalance, fill the customer and sale sections, select
 * cash and refresh the payment summary. An STK Push passes ValidateStkRequest, is tracked by its
 * checkout request id and polled by a three-second timer, while SetStkState keeps the status
 * labels in step.
 */
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;
using System.Text.Json;

namespace DalriZo.Forms
{
    public partial class CheckoutPaymentForm : Form
    {
        /// <summary>
        /// Public results the caller reads once the dialog closes; all have private setters, so
        /// only this form changes them.
        /// </summary>
        public CheckoutResultData? CheckoutData { get; private set; }
        public Customer? SelectedCustomer { get; private set; }
        public decimal CashAmount { get; private set; }

        public decimal MpesaAmount { get; private set; }

        public string? MpesaCode { get; private set; }

        /// <summary>
        /// AmountPaid, OutstandingBalance and ChangeGiven are reset together by
        /// ResetMpesaPaymentState, which puts OutstandingBalance back to _paymentBalance and sets
        /// the other two to zero.
        /// </summary>
        public decimal AmountPaid { get; private set; }

        public decimal OutstandingBalance { get; private set; }

        public decimal ChangeGiven { get; private set; }

        /// <summary>
        /// Starts as Cancelled, so a dialog closed without any later assignment reports a cancelled
        /// checkout.
        /// </summary>
        public CheckoutResult Result { get; private set; } = CheckoutResult.Cancelled;

        /// <summary>
        /// Empty until a constructor or InitializePaymentSection assigns it; the cart constructor
        /// sets it to "Cash" before the sections load.
        /// </summary>
        public string PaymentMethod { get; private set; } = string.Empty;

        private decimal _subTotal;
        private decimal _discount;
        private decimal _grandTotal;
        private bool _isFromUnpaidSale;
        /// <summary>
        /// Only the sale-id constructor sets this to true, and it sets _isFromUnpaidSale to false
        /// at the same time, so the two flags are never both set by construction.
        /// </summary>
        private bool _isFromPartialSale;
        /// <summary>
        /// Assigned only by the cart constructor; the sale-id constructor leaves it false.
        /// </summary>
        private readonly bool _requireFullPayment;
        /// <summary>
        /// Has a value only when the form was opened for an existing sale; stays null for a new
        /// cart.
        /// </summary>
        private int? _existingSaleId;
        /// <summary>
        /// Amount still due when the dialog opened: the grand total for a new cart, or the stored
        /// balance for an existing sale. Resets restore OutstandingBalance to this value rather
        /// than to _grandTotal.
        /// </summary>
        private decimal _paymentBalance;
        /// <summary>
        /// A non-blank value marks an active STK session (see HasActiveStkSession); set by
        /// BeginStkSession and cleared by EndStkSession and ResetMpesaPaymentState.
        /// </summary>
        private string? _checkoutRequestId;
        /// <summary>
        /// Filled by ValidateStkRequest only after every earlier check passes, so it stays null
        /// until a push has been validated.
        /// </summary>
        private StkSettings? _stkSettings;
        private readonly System.Windows.Forms.Timer _stkTimer;
        /// <summary>
        /// Set to zero whenever a session begins or ends and by ResetMpesaPaymentState, so each new
        /// push starts counting from zero.
        /// </summary>
        private int _stkElapsedSeconds;
        private const int StkTimeoutSeconds = 60;
        private bool _stkPaymentCompleted;

        private bool _checkoutLocked;
        private readonly int _userId;
        private readonly List<SaleItem> _cart;
        private int? _customerId;
        private string _customerName;
        private string _customerPhone;
        /// <summary>
        /// Largest corner radius in pixels; ApplyPaymentCardShape and PaymentCard_Paint both cap it
        /// at half the card's smaller side.
        /// </summary>
        private const int PaymentCardCornerRadius = 12;
        /// <summary>
        /// Read by PaymentCard_Paint to pick the hover border for the card under the pointer, when
        /// that card is not the selected one.
        /// </summary>
        private Panel? _hoveredPaymentCard;
        private readonly Color _paymentCardNormalBackColor = Color.White;
        private readonly Color _paymentCardHoverBackColor = Color.FromArgb(242, 252, 253);
        private readonly Color _paymentCardSelectedBackColor = Color.FromArgb(236, 251, 252);
        private readonly Color _paymentCardNormalBorderColor = Color.FromArgb(210, 220, 225);
        /// <summary>
        /// Hover and selected borders use the same color, so the border alone does not tell those
        /// two states apart.
        /// </summary>
        private readonly Color _paymentCardHoverBorderColor = Color.FromArgb(46, 196, 182);
        private readonly Color _paymentCardSelectedBorderColor = Color.FromArgb(46, 196, 182);
        /// <summary>
        /// Constructor for a new sale built from a cart whose totals the caller has already worked
        /// out.
        /// </summary>
        public CheckoutPaymentForm(
            List<SaleItem> cart,
            decimal subTotal,
            decimal discount,
            decimal grandTotal,
            int userId,
            int? customerId,
            string customerName,
            string customerPhone,
            bool isFromUnpaidSale = false,
            bool requireFullPayment = false)

        {
            InitializeComponent();

            // The theme and the card shapes are applied right after InitializeComponent, because
            // that is when the grid and the card panels exist.
            DataGridViewTheme.Apply(dgvSaleItems);

            InitializePaymentMethodCards();

            _cart = cart;
            _subTotal = subTotal;
            _discount = discount;
            _grandTotal = grandTotal;
            // Nothing has been paid on a new cart yet, so the whole grand total is the balance to
            // collect.
            _paymentBalance = grandTotal;
            _userId = userId;
            _customerId = customerId;
            _customerName = customerName;
            _customerPhone = customerPhone;
            _isFromUnpaidSale = isFromUnpaidSale;
            _requireFullPayment = requireFullPayment;
            _stkTimer = new System.Windows.Forms.Timer();
            // Interval of 3000 ms, so StkTimer_Tick fires about every three seconds while
            // BeginStkSession keeps the timer running.
            _stkTimer.Interval = 3000;

            PaymentMethod = "Cash";

            // Called after every field is assigned, so the customer, sale and payment sections it
            // loads see the values passed in rather than defaults.
            InitializeCheckout();
            // The customer button is wired only in this constructor; the sale-id constructor
            // disables it instead.
            btnCustomerAction.Click += btnCustomerAction_Click;
            _stkTimer.Tick += StkTimer_Tick;

        }
        /// <summary>
        /// Constructor for settling the balance of a sale that is already stored. It throws
        /// InvalidOperationException when the sale cannot be found, has no balance left or has no
        /// items, so callers must catch that instead of getting a half-built form.
        /// </summary>
        public CheckoutPaymentForm(int saleId, int userId)
        {
            InitializeComponent();

            // The customer stays fixed to the one recorded on the sale, so the customer action is
            // turned off for this path.
            btnCustomerAction.Enabled = false;

            DataGridViewTheme.Apply(dgvSaleItems);

            InitializePaymentMethodCards();

            _stkTimer = new System.Windows.Forms.Timer();
            _stkTimer.Interval = 3000;

            // Sale lookup and validation happen after the timer is created, so the readonly timer
            // field is assigned on every path that gets past the checks.
            var sale = SalesService.GetSaleById(saleId);

            if (sale == null)
            {
                throw new InvalidOperationException(
                    "The selected sale could not be found.");
            }

            // A balance of zero or less means the sale is already settled, and opening a payment
            // dialog for it is refused.
            if (sale.Balance <= 0)
            {
                throw new InvalidOperationException(
                    "This sale has already been fully paid.");
            }

            var items = SalesService.GetSaleItems(saleId);

            if (items == null || items.Count == 0)
            {
                throw new InvalidOperationException(
                    "The selected sale has no sale items.");
            }

            _existingSaleId = saleId;
            _isFromPartialSale = true;
            _isFromUnpaidSale = false;

            _userId = userId;
            _cart = items;
            // Only the name and phone come from the stored sale; the customer id is left null, and
            // empty strings replace null names or phones.
            _customerId = null;
            _customerName = sale.CustomerName ?? string.Empty;
            _customerPhone = sale.CustomerPhone ?? string.Empty;

            _subTotal = sale.SubTotal;
            _discount = sale.Discount;
            _grandTotal = sale.Total;
            // The balance, not the total, drives payment. For example, a Total of 1000 with a
            // Balance of 600 opens with OutstandingBalance 600 and AmountPaid 0.
            _paymentBalance = sale.Balance;

            // The sale is already partially paid.
            // Do not add an additional payment immediately after loading.
            AmountPaid = 0m;
            CashAmount = 0m;
            MpesaAmount = 0m;

            OutstandingBalance = _paymentBalance;
            ChangeGiven = 0m;

            // Runs the same loading steps as InitializeCheckout, one by one, but only after the
            // stored sale's values are in place.
            LoadCustomerInformation();
            LoadSaleSummary();

            SelectCashPayment();
            UpdatePaymentSummary();
            // The Tick handler is attached last, once the sale has passed all three checks.
            _stkTimer.Tick += StkTimer_Tick;
        }

        /// <summary>
        /// Order matters: customer, then sale, then payment, so the payment summary is worked out
        /// after the sale totals are shown.
        /// </summary>
        private void InitializeCheckout()
        {
            InitializeCustomerSection();
            InitializeSaleSection();
            InitializePaymentSection();
        }

        // ── Customer ───────────────────────────────────

        private void InitializeCustomerSection()
        {
            LoadCustomerInformation();
        }

        // ── Sale ───────────────────────────────────────

        private void InitializeSaleSection()
        {
            LoadSaleSummary();
        }

        // ── Payment ────────────────────────────────────

        private void InitializePaymentSection()
        {
            // Cash is the default method whenever the payment section is initialized.
            PaymentMethod = "Cash";

            SelectCashPayment();
            UpdatePaymentSummary();
        }

        /// <summary>
        /// Each of the three method panels gets the same rounded shape, custom border painting,
        /// resize handling and hover tracking.
        /// </summary>
        private void InitializePaymentMethodCards()
        {
            ConfigurePaymentMethodCard(pnlCashMethod);
            ConfigurePaymentMethodCard(pnlMpesaMethod);
            ConfigurePaymentMethodCard(pnlMixedMethod);
        }

        private void ConfigurePaymentMethodCard(Panel panel)
        {
            panel.BorderStyle = BorderStyle.None;
            panel.Cursor = Cursors.Hand;

            ApplyPaymentCardShape(panel);
            // Removing each handler before adding it means a card that is configured twice still
            // gets only one Paint and one Resize handler.
            panel.Paint -= PaymentCard_Paint;
            panel.Paint += PaymentCard_Paint;

            panel.Resize -= PaymentCard_Resize;
            panel.Resize += PaymentCard_Resize;

            AttachPaymentCardMouseEvents(panel, panel);
        }

        /// <summary>
        /// Clips the panel to a rounded rectangle through its Region. For a 200 by 60 panel the
        /// radius is min(12, 60 / 2) = 12; for a 200 by 20 panel it becomes min(12, 10) = 10, so
        /// the short ends turn into full half-circles. A panel with no width or height is left
        /// unchanged.
        /// </summary>
        private void ApplyPaymentCardShape(Panel panel)
        {
            if (panel.Width <= 0 ||
                panel.Height <= 0)
                return;

            int radius = Math.Min(
                PaymentCardCornerRadius,
                Math.Min(panel.Width, panel.Height) / 2);

            using (var path = CreateRoundedRectanglePath(
                new Rectangle(
                    0,
                    0,
                    panel.Width,
                    panel.Height),
                radius))
            {
                // The region keeps its own copy of the path, so the path can be disposed as soon
                // as the using block ends.
                panel.Region = new Region(path);
            }
        }

        /// <summary>
        /// Builds the outline from four quarter arcs of size 2 × radius, placed clockwise: top-left
        /// from 180°, top-right from 270°, bottom-right from 0°, bottom-left from 90°. CloseFigure
        /// then joins the arcs with straight edges. With a 200 by 60 rectangle and radius 12, the
        /// right-hand arcs sit at X = 200 − 24 = 176 and the lower arcs at Y = 60 − 24 = 36.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CreateRoundedRectanglePath(
            Rectangle bounds,
            int radius)
        {
            var path =
                new System.Drawing.Drawing2D.GraphicsPath();

            int diameter = radius * 2;

            var arcRect =
                new Rectangle(
                    bounds.X,
                    bounds.Y,
                    diameter,
                    diameter);

            path.AddArc(
                arcRect,
                180f,
                90f);

            // arcRect is moved in place between arcs, so each step depends on the X or Y left by
            // the step before it.
            arcRect.X = bounds.Right - diameter;

            path.AddArc(
                arcRect,
                270f,
                90f);

            arcRect.Y = bounds.Bottom - diameter;

            path.AddArc(
                arcRect,
                0f,
                90f);

            arcRect.X = bounds.X;

            path.AddArc(
                arcRect,
                90f,
                90f);

            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// A Region does not grow with the control, so the shape is rebuilt on every resize;
        /// without this a larger card would stay clipped to its old outline. Invalidate then
        /// repaints the border at the new size.
        /// </summary>
        private void PaymentCard_Resize(object? sender, EventArgs e)
        {
            if (sender is not Panel panel)
                return;

            ApplyPaymentCardShape(panel);
            panel.Invalidate();
        }

        /// <summary>
        /// Draws the card border, using the selected color first, then the hover color, then the
        /// normal one, so a selected card keeps its selected border even while the pointer is over
        /// it.
        /// </summary>
        private void PaymentCard_Paint(object? sender, PaintEventArgs e)
        {
            if (sender is not Panel panel)
                return;

            // Cards one pixel wide or high are skipped, because the inset rectangle below would
            // have no width or height.
            if (panel.Width <= 1 ||
                panel.Height <= 1)
                return;

            e.Graphics.SmoothingMode =
                System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Color borderColor;

            if (IsSelectedPaymentCard(panel))
            {
                borderColor = _paymentCardSelectedBorderColor;
            }
            else if (_hoveredPaymentCard == panel)
            {
                borderColor = _paymentCardHoverBorderColor;
            }
            else
            {
                borderColor = _paymentCardNormalBorderColor;
            }

            using (var pen = new Pen(borderColor, 1.5f))
            {
                int radius = Math.Min(
                    PaymentCardCornerRadius,
                    Math.Min(
                        panel.Width,
                        panel.Height) / 2);

                // The outline is inset by one pixel on each side. The 1.5-pixel pen straddles the
                // path, so drawing on the outer edge would lose part of the stroke to the region
                // clip.
                using (var path = CreateRoundedRectanglePath(
                    new Rectangle(
                        1,
                        1,
                        panel.Width - 2,
                        panel.Height - 2),
                    radius))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        /// <summary>
        /// Walks down through every nested child so that the enter and leave handlers also fire
        /// when the pointer is over a card's picture or labels, not just over bare panel. The same
        /// remove-then-add pattern stops duplicate handlers.
        /// </summary>
        private void AttachPaymentCardMouseEvents(
    Control control,
    Panel paymentCard)
        {
            control.MouseEnter -= PaymentCard_MouseEnter;
            control.MouseEnter += PaymentCard_MouseEnter;

            control.MouseLeave -= PaymentCard_MouseLeave;
            control.MouseLeave += PaymentCard_MouseLeave;

            foreach (Control child in control.Controls)
            {
                AttachPaymentCardMouseEvents(
                    child,
                    paymentCard);
            }
        }

        private void InitializeCashPayment()
        {
            ResetCashPaymentState();
            UpdateCashPaymentControls();
            UpdatePaymentSummary();
        }

        private void InitializeMpesaPayment()
        {
            ResetMpesaPaymentState();
            UpdateMpesaPaymentControls();
            UpdatePaymentSummary();
        }

        /// <summary>
        /// Clears every payment amount, including cash, so switching to M-PESA starts from nothing
        /// paid, with OutstandingBalance back at _paymentBalance. Clearing the request id makes
        /// HasActiveStkSession false. When the checkout is locked, every value is kept as it is.
        /// </summary>
        private void ResetMpesaPaymentState()
        {
            if (IsCheckoutLocked())
            {
                return;
            }

            CashAmount = 0m;
            MpesaAmount = 0m;
            MpesaCode = null;

            AmountPaid = 0m;
            OutstandingBalance = _paymentBalance;
            ChangeGiven = 0m;
            _checkoutRequestId = null;
            _stkElapsedSeconds = 0;
        }

        /// <summary>
        /// Puts the M-PESA inputs back to their starting state and shows the Ready status, so the
        /// labels match the state that was just reset.
        /// </summary>
        private void UpdateMpesaPaymentControls()
        {
            txtMpesaAmount.Text = "0";
            txtmpesaCode.Clear();

            SetStkState(StkState.Ready);
        }

        /// <summary>
        /// Each state sets all four status labels together. A state not listed here leaves whatever
        /// the labels last showed.
        /// </summary>
        private void SetStkState(StkState state)
        {
            switch (state)
            {
                case StkState.Ready:
                    lblTransactionStatusValue.Text =
                        "Waiting to Send";

                    lblPushStatusTitle.Text =
                        "Ready";

                    lblPushStatusMessage.Text =
                        "Send an STK Push to begin the M-PESA payment.";

                    lblPushInformation.Text =
                        "The customer will receive an M-PESA prompt after the request is sent.";
                    break;

                case StkState.Sending:
                    lblTransactionStatusValue.Text =
                        "Sending";

                    lblPushStatusTitle.Text =
                        "Sending Request";

                    lblPushStatusMessage.Text =
                        "Contacting Safaricom. Please wait...";

                    lblPushInformation.Text =
                        "Sending the payment request to Safaricom. Please wait...";
                    break;

                case StkState.Waiting:
                    lblTransactionStatusValue.Text =
                        "Pending";

                    lblPushStatusTitle.Text =
                        "Waiting for PIN";

                    lblPushStatusMessage.Text =
                        "Ask the customer to complete the payment prompt on their phone.";

                    lblPushInformation.Text =
                        "The customer should enter their M-PESA PIN on their phone to authorize payment.";
                    break;

                case StkState.Success:
                    lblTransactionStatusValue.Text =
                        "Successful";

                    lblPushStatusTitle.Text =
                        "Payment Received";

                    lblPushStatusMessage.Text =
                        "The M-PESA payment was received successfully.";

                    lblPushInformation.Text =
                        "Payment has been confirmed successfully. You may now complete the sale.";
                    break;

                case StkState.Failed:
                    lblTransactionStatusValue.Text =
                        "Failed";

                    lblPushStatusTitle.Text =
                        "Transaction Failed";

                    lblPushStatusMessage.Text =
                        "The customer cancelled the request or the payment failed.";

                    lblPushInformation.Text =
                        "The payment request failed. Verify the phone number and try again.";
                    break;

                case StkState.TimedOut:
                    lblTransactionStatusValue.Text =
                        "Timed Out";

                    lblPushStatusTitle.Text =
                        "Request Expired";

                    lblPushStatusMessage.Text =
                        "No response was received before the request timed out.";

                    lblPushInformation.Text =
                        "The customer did not respond before the request expired. Send another STK Push if necessary.";
                    break;

                case StkState.Cancelled:
                    lblTransactionStatusValue.Text =
                        "Cancelled";

                    lblPushStatusTitle.Text =
                        "Monitoring Stopped";

                    lblPushStatusMessage.Text =
                        "STK Push monitoring has been cancelled.";

                    lblPushInformation.Text =
                        "The STK Push monitoring has been cancelled. You may send a new request at any time.";
                    break;
            }
        }

        /// <summary>
        /// Stopping before starting restarts the three-second countdown, so a new request never
        /// gets an early tick left over from an earlier one. The id and elapsed count are set
        /// before the timer runs.
        /// </summary>
        private void BeginStkSession(string checkoutRequestId)
        {
            _stkTimer.Stop();

            _checkoutRequestId = checkoutRequestId;
            _stkElapsedSeconds = 0;

            _stkTimer.Start();
        }

        /// <summary>
        /// Stops polling and clears the id, which makes HasActiveStkSession false and lets
        /// ValidateStkRequest accept a new push.
        /// </summary>
        private void EndStkSession()
        {
            _stkTimer.Stop();

            _checkoutRequestId = null;
            _stkElapsedSeconds = 0;
        }

        /// <summary>
        /// Whether a session is active depends only on a non-blank checkout request id, not on
        /// whether the timer is running.
        /// </summary>
        private bool HasActiveStkSession()
        {
            return !string.IsNullOrWhiteSpace(_checkoutRequestId);
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure, showing one warning and
        /// returning false. It reads OutstandingBalance, so the payment summary must be current
        /// when it is called. The phone is normalized here only as a test, and the result is
        /// discarded. Settings are loaded into _stkSettings only once every earlier check has
        /// passed.
        /// </summary>
        private bool ValidateStkRequest()
        {
            if (HasActiveStkSession())
            {
                CustomMessageBox.ShowBox(
                    "STK Push Already Active",
                    "An STK Push request is already in progress. Please wait for it to complete or cancel it before sending another request.",
                    CustomMessageType.Warning);

                return false;
            }

            if (OutstandingBalance <= 0)
            {
                CustomMessageBox.ShowBox(
                    "No Outstanding Balance",
                    "The sale has already been fully paid. There is no remaining balance for an STK Push.",
                    CustomMessageType.Warning);

                return false;
            }

            if (string.IsNullOrWhiteSpace(
                _customerPhone))
            {
                CustomMessageBox.ShowBox(
                    "Customer Phone Required",
                    "Please choose a customer before sending payment to customer's phone.",
                    CustomMessageType.Warning);

                return false;
            }

            if (NormalizePhoneNumber(
                _customerPhone) == null)
            {
                CustomMessageBox.ShowBox(
                    "Invalid Phone Number",
                    "The customer's phone number is not in a valid format for M-PESA STK Push.",
                    CustomMessageType.Warning);

                return false;
            }

            // IsConfigured can pass while GetSettings still returns null, so both are checked
            // before settings are used.
            if (!StkSettingsService.IsConfigured())
            {
                CustomMessageBox.ShowBox(
                    "STK Push Not Configured",
                    "Please configure M-PESA STK Push settings before sending an STK Push request.",
                    CustomMessageType.Warning);

                return false;
            }

            _stkSettings =
                StkSettingsService.GetSettings();

            if (_stkSettings == null)
            {
                CustomMessageBox.ShowBox(
                    "STK Settings Unavailable",
                    "The M-PESA STK Push settings could not be loaded. Please Setup the STK configuration.",
                    CustomMessageType.Warning);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a twelve-character number starting with 254, or null. After trimming, a leading
        /// 0 is replaced by 254, so a ten-character entry becomes 254 plus its last nine
        /// characters; a leading 7 gets 254 added in front; anything else is kept as typed. A
        /// number with a leading plus sign or inner spaces fails the length or prefix test.
        /// Characters are not checked to be digits.
        /// </summary>
        private string? NormalizePhoneNumber(
    string? phoneNumber)
        {
            if (string.IsNullOrWhiteSpace(
                phoneNumber))
            {
                return null;
            }

            phoneNumber =
                phoneNumber.Trim();

            if (phoneNumber.StartsWith("0"))
            {
                phoneNumber =
                    "254"
                    + phoneNumber.Substring(1);
            }
            else if (
                phoneNumber.StartsWith("7"))
            {
                phoneNumber =
                    "254" + phoneNumber;
            }

            if (phoneNumber.Length != 12
                || !phoneNumber.StartsWith("254"))
            {
                return null;
            }

            return phoneNumber;
        }

        /// <summary>
        /// These control fields are only usable after InitializeComponent has run, which is why
        /// both constructors call it before anything else.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        private Panel pnlHeader;
        private Panel pnlContent;
        private Panel pnlFooter;
        private TableLayoutPanel tblFooter;
        private Panel pnlFooterLeft;
        private Panel pnlFooterRight;
        private TableLayoutPanel tblFooterButtons;
        private Button btnCancelSale;
        private Button btnCompleteSale;
        private TableLayoutPanel tblHeader;
        private Panel pnlHeaderLeft;
        private Panel pnlHeaderCenter;
        private Panel pnlHeaderRight;
        private TableLayoutPanel tblHeaderLeft;
        private Panel pnlHeaderIcon;
        private PictureBox picHeaderIcon;
        private Panel pnlHeaderTitle;
        private Label lblHeaderTitle;
        private Label lblHeaderSubtitle;
        private TableLayoutPanel tblHeaderRight;
        private Panel pnlOrderInfo;
        private Panel pnlDateTimeInfo;
        private TableLayoutPanel tblMainContent;
        private Panel pnlLeftColumn;
        private TableLayoutPanel tblLeftColumn;
        private Panel pnlCenterColumn;
        private Panel pnlCustomerCard;
        private Panel pnlPaymentCard;
        private Panel pnlCustomerHeader;
        private Panel pnlCustomerBody;
        private Panel pnlPaymentHeader;
        private TableLayoutPanel tblPaymentHeader;
        private Panel pnlPaymentHeaderIcon;
        private Panel pnlPaymentHeaderTitle;
        private PictureBox picPaymentHeaderIcon;
        private Label lblPaymentHeader;
        private Panel pnlPaymentBody;
        private TableLayoutPanel tblPaymentBody;
        private Panel pnlPaymentMethods;
        private Panel pnlPaymentMethodsHeader;
        private Panel pnlPaymentMethodsBody;
        private TableLayoutPanel tblPaymentMethods;
        /// <summary>
        /// The three method cards that InitializePaymentMethodCards shapes and borders, and that
        /// PaymentCard_Paint paints.
        /// </summary>
        private Panel pnlCashMethod;
        private Panel pnlMpesaMethod;
        private Panel pnlMixedMethod;
        private TableLayoutPanel tblCashMethod;
        private TableLayoutPanel tblMpesaMethod;
        private TableLayoutPanel tblMixedMethod;
        private PictureBox picCashMethod;
        private PictureBox picMpesaMethod;
        private PictureBox picMixedMethod;
        private Label lblCashMethod;
        private Label lblMpesaMethod;
        private Label lblMixedMethod;
        private Label lblCashDescription;
        private Label lblMpesaDescription;
        private Label lblMixedDescription;
        private Label lblPaymentMethodsHeader;
        private Panel pnlAmountEntry;
        private Panel pnlAmountEntryHeader;
        private Panel pnlAmountEntryBody;
        private Panel pnlCashEntry;
        private Panel pnlMpesaEntry;
        private Panel pnlSplitEntry;
        private TableLayoutPanel tblCashEntry;
        private TableLayoutPanel tblAmountRow;
        private Panel pnlCashAmount;
        private Panel pnlMpesaAmount;
        private Label lblCashAmount;
        private TextBox txtCashAmount;
        private Label lblMpesaAmount;
        /// <summary>
        /// UpdateMpesaPaymentControls resets this box to "0" and clears txtmpesaCode whenever
        /// M-PESA payment is initialized.
        /// </summary>
        private TextBox txtMpesaAmount;
        private Panel pnlReferenceRow;
        private Label lblmpesaCode;
        private TextBox txtmpesaCode;
        private Panel pnlChangePanel;
        private TableLayoutPanel tblChangePanel;
        private Label lblChangeCaption;
        private Label lblChangeAmount;
        private Panel pnlInformationRow;
        private PictureBox picInformation;
        private Label lblInformation;
        private Label lblAmountEntryHeader;
        private Panel pnlRightColumn;
        private TableLayoutPanel tblRightColumn;
        private Panel pnlPaymentSummaryCard;
        private Panel pnlPaymentSummaryHeader;
        private Panel pnlPaymentSummaryBody;
        private TableLayoutPanel tblPaymentSummaryHeader;
        private Panel pnlPaymentSummaryHeaderIcon;
        private Panel pnlPaymentSummaryHeaderTitle;
        private PictureBox picPaymentSummaryHeaderIcon;
        private Label lblPaymentSummaryHeader;
        private TableLayoutPanel tblPaymentSummaryBody;
        private TableLayoutPanel tblBalanceRow;
        private Label lblBalanceCaption;
        private Label lblBalanceValue;
        private TableLayoutPanel tblAmountPaidRow;
        private Label lblAmountPaidCaption;
        private Label lblAmountPaidValue;
        private TableLayoutPanel tblSaleStatusRow;
        private Label lblSaleStatusCaption;
        private Label lblSaleStatusValue;
        private TableLayoutPanel tblPaymentMethodRow;
        private Label lblPaymentMethodCaption;
        private Label lblPaymentMethodValue;
        private Panel pnlMpesaExpressCard;
        private Panel pnlMpesaExpressHeader;
        private Panel pnlMpesaExpressBody;
        private TableLayoutPanel tblMpesaExpressHeader;
        private Panel pnlMpesaExpressHeaderIcon;
        private Panel pnlMpesaExpressHeaderTitle;
        private PictureBox picMpesaExpressHeaderIcon;
        private Label lblMpesaExpressHeader;
        private TableLayoutPanel tblMpesaExpressBody;
        private Panel pnlPhoneNumber;
        private Panel pnlPushStatus;
        private Panel pnlPushActions;
        private TableLayoutPanel tblPushActions;
        private Button btnSendPush;
        private Button btnCancelPush;
        private Panel pnlPushInformation;
        private TableLayoutPanel tblPhoneNumber;
        private Panel pnlMpesaLogo;
        private Panel pnlPhoneDetails;
        private PictureBox picMpesaLogo;
        private TableLayoutPanel tblPhoneDetails;
        private Label lblPhoneNumberCaption;
        private Label lblPhoneNumberValue;
        private Label lblTransactionStatusCaption;
        /// <summary>
        /// This label and the three push-status labels below are written only by SetStkState, one
        /// set of texts per state.
        /// </summary>
        private Label lblTransactionStatusValue;
        private TableLayoutPanel tblPushStatus;
        private PictureBox picPushStatus;
        private Label lblPushStatusTitle;
        private Label lblPushStatusMessage;
        private Panel pnlAdditionalInformationCard;
        private Panel pnlAdditionalInformationHeader;
        private Panel pnlAdditionalInformationBody;
        private TableLayoutPanel tblAdditionalInformationHeader;
        private Panel pnlAdditionalInformationHeaderIcon;
        private Panel pnlAdditionalInformationHeaderTitle;
        private PictureBox picAdditionalInformationHeaderIcon;
        private Label lblAdditionalInformationHeader;
        private TableLayoutPanel tblAdditionalInformationBody;
        private Panel pnlDueDate;
        private Panel pnlNotes;
        private TableLayoutPanel tblDueDate;
        private TableLayoutPanel tblNotes;
        private Label lblDueDate;
        private DateTimePicker dtpDueDate;
        private Label lblNotes;
        private TextBox txtNotes;
        private TableLayoutPanel tblCustomerHeader;
        private Panel pnlCustomerHeaderIcon;
        private Panel pnlCustomerHeaderTitle;
        private Panel pnlCustomerHeaderAction;
        private Panel pnlCustomerProfile;
        private Panel pnlSaleSummaryCard;
        /// <summary>
        /// Styled by DataGridViewTheme.Apply in both constructors, right after InitializeComponent.
        /// </summary>
        private DataGridView dgvSaleItems;
        private Panel pnlSaleSummaryHeader;
        private Panel pnlSaleSummaryBody;
        private TableLayoutPanel tblSaleSummaryBody;
        private TableLayoutPanel tblSubtotalRow;
        private Label lblSubtotalCaption;
        private Label lblSubtotalValue;
        private TableLayoutPanel tblDiscountRow;
        private Label lblDiscountCaption;
        private Label lblDiscountValue;
        private TableLayoutPanel tblGrandTotalRow;
        private Label lblGrandTotalCaption;
        private Label lblGrandTotalValue;
        private PictureBox picCustomerAvatar;
        private TableLayoutPanel tblCustomerProfile;
        private Panel pnlAvatar;
        private Panel pnlCustomerInfo;
        private TableLayoutPanel tblCustomerInfo;
        private Panel pnlCustomerName;
        private Panel pnlCustomerPhone;
        private Panel pnlCustomerStatus;
        private Label lblCustomerName;
        private Label lblCustomerNameCaption;
        private Label lblCustomerPhone;
        private Label lblCustomerPhoneCaption;
        private Label lblCustomerStatus;
        private Label lblCustomerTypeCaption;
        private Label lblCustomerActive;
        private Label lblCustomerHeader;
        private PictureBox picCustomerHeaderIcon;
        /// <summary>
        /// Enabled and wired to btnCustomerAction_Click only on the cart path; disabled on the
        /// existing-sale path.
        /// </summary>
        private Button btnCustomerAction;
        private TableLayoutPanel tblSaleSummaryHeader;
        private Panel pnlSaleSummaryHeaderIcon;
        private Panel pnlSaleSummaryHeaderTitle;
        private PictureBox picSaleSummaryHeaderIcon;
        private Label lblSaleSummaryHeader;
        private Label lblPushInformation;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
