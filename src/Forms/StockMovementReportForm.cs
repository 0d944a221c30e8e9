/*
 * Shows a read-only history of stock movements with filters, a running stock level on each row and
 * four summary cards. The constructor builds the controls, lays out the cards, fills the movement
 * type list, styles the grid and caches the product list before it wires any events, so setup does
 * not start early reloads. Every filter change ends in LoadReport. LoadReport refreshes the
 * reconciliation label, then GetMovementRows reads every movement since the activation date,
 * replays them to get stock per product and filters them in memory. The same filtered rows feed
 * both BindMovementGrid and UpdateKpis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Dapper;
using DalriZo.Data;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class StockMovementReportForm : Form
    {
        private Label lblTitle;
        private Label lblReconciliation;
        private Label lblFromDate;
        private DateTimePicker dtpFromDate;
        private Label lblToDate;
        private DateTimePicker dtpToDate;
        private Label lblMovementType;
        private ComboBox cboMovementType;
        private Label lblSearchProduct;
        private TextBox txtSearchProduct;
        private Button btnApply;
        private Button btnClear;

        private Panel pnlTotalMovements;
        private Label lblTotalMovementsTitle;
        private Label lblTotalMovementsValue;

        private Panel pnlStockIn;
        private Label lblStockInTitle;
        private Label lblStockInValue;

        private Panel pnlStockOut;
        private Label lblStockOutTitle;
        private Label lblStockOutValue;

        private Panel pnlAverageMovement;
        private Label lblAverageMovementTitle;
        private Label lblAverageMovementValue;

        private Label lblMovementHistory;
        private DataGridView dgvMovements;

        private Button btnClose;

        /// <summary>
        /// Cache of every product's id, name and barcode, used to turn the search text into a set
        /// of product ids. It is filled once in the constructor, so products added while the form
        /// is open cannot be found by the search.
        /// </summary>
        private List<ProductSearchItem> _products =
            new();

        /// <summary>
        /// Maps stored movement type codes to the text shown in the grid. Lookups use the default
        /// case-sensitive comparer, and UpdateKpis relies on "OPENING_BALANCE" mapping to exactly
        /// "Opening Balance".
        /// </summary>
        private readonly Dictionary<string, string> _movementTypeNames =
            new()
            {
                { "ALL", "All Movement Types" },
                { "OPENING_BALANCE", "Opening Balance" },
                { "PURCHASE", "Purchase" },
                { "SALE", "Sale" },
                { "SALE_REVERSAL", "Sale Reversal" },
                { "IMPORT", "Import" },
                { "PURCHASE_REVERSAL", "Purchase Reversal" },
                { "PURCHASE_ADJUSTMENT", "Purchase Adjustment" },
                { "ADJUSTMENT_IN", "Adjustment In" },
                { "ADJUSTMENT_OUT", "Adjustment Out" }
            };

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row shape Dapper fills from the Products query; the property names must match the
        /// selected column names.
        /// </summary>
        private sealed class ProductSearchItem
        {
            public int Id { get; set; }
            public string Name { get; set; } = "";
            public string? Barcode { get; set; }
        }

        /// <summary>
        /// Combo box entry that pairs a stored code with its label; ToString supplies the text the
        /// combo box displays.
        /// </summary>
        private sealed class MovementTypeItem
        {
            public string Value { get; }
            public string DisplayName { get; }

            public MovementTypeItem(
                string value,
                string displayName)
            {
                Value = value;
                DisplayName = displayName;
            }

            public override string ToString()
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Raw row from the movements query, mapped by column name or alias. MovementDate stays as
        /// text here and is parsed per row in GetMovementRows, where rows that fail to parse are
        /// skipped.
        /// </summary>
        private sealed class MovementDatabaseRow
        {
            public int Id { get; set; }

            public int ProductId { get; set; }

            public string ProductName { get; set; } = "";

            public int QuantityChange { get; set; }

            public string MovementType { get; set; } = "";

            public int? PurchaseId { get; set; }

            public int? SaleId { get; set; }

            public int? UnpaidSaleId { get; set; }

            public string? ReferenceNumber { get; set; }

            public int UserId { get; set; }

            public string Username { get; set; } = "";

            public string MovementDate { get; set; } = "";

            public string? Remarks { get; set; }
        }

        /// <summary>
        /// One displayed movement after filtering. StockAfter holds the product's stock level right
        /// after this movement, counted from the activation date.
        /// </summary>
        private sealed class MovementReportRow
        {
            public DateTime MovementDate { get; set; }

            public string ProductName { get; set; } = "";

            public string MovementType { get; set; } = "";

            public int Quantity { get; set; }

            public int StockAfter { get; set; }

            public string Reference { get; set; } = "";

            public string Username { get; set; } = "";

            public string Remarks { get; set; } = "";
        }

        public StockMovementReportForm()
        {
            InitializeComponent();

            // The card layout runs before anything else because the label sizes depend on the card
            // width it sets.
            ApplyKpiCardLayout();
            // The movement list is filled and index 0 is selected before the SelectedIndexChanged
            // handler is attached, so this selection does not start a report load.
            ConfigureMovementTypes();
            ConfigureGrid();
            LoadProducts();

            txtSearchProduct.TextChanged +=
                txtSearchProduct_TextChanged;

            cboMovementType.SelectedIndexChanged +=
                cboMovementType_SelectedIndexChanged;

            dtpFromDate.ValueChanged +=
                Filter_ValueChanged;

            dtpToDate.ValueChanged +=
                Filter_ValueChanged;

            btnApply.Click +=
                btnApply_Click;

            btnClear.Click +=
                btnClear_Click;

            btnClose.Click +=
                btnClose_Click;

            // The handlers are already attached here, so moving the From date can fire
            // Filter_ValueChanged and load the report once. The explicit LoadReport that follows
            // makes sure a load happens even if no date actually changed.
            LoadInitialDates();
            LoadReport();
        }

        /// <summary>
        /// Centres the four cards across the client width. With width 1165, four cards of 210 and
        /// three gaps of 16 give 888, so startX is (1165 - 888) / 2 = 138 and the cards sit at x =
        /// 138, 364, 590 and 816.
        /// </summary>
        private void ApplyKpiCardLayout()
        {
            var cards = new[]
            {
                pnlTotalMovements,
                pnlStockIn,
                pnlStockOut,
                pnlAverageMovement
            };

            int cardWidth = 210;
            int gap = 16;
            int cardHeight = 82;

            int totalWidth =
                cardWidth * cards.Length +
                gap * (cards.Length - 1);

            int startX =
                (ClientSize.Width - totalWidth) / 2;

            for (int i = 0; i < cards.Length; i++)
            {
                var card = cards[i];

                card.Size = new Size(
                    cardWidth,
                    cardHeight);

                // Only X is recomputed; each card keeps the Y position from InitializeComponent.
                card.Location = new Point(
                    startX + (i * (cardWidth + gap)),
                    card.Location.Y);

                // Clips each card's painting and mouse hits to a rounded rectangle with a 12 pixel
                // corner radius. The region is built from the new size, so it must come after the
                // Size assignment.
                card.Region =
                    CreateRoundedRegion(
                        card.Size,
                        12);
            }

            ConfigureKpiLabel(
                pnlTotalMovements,
                lblTotalMovementsTitle,
                lblTotalMovementsValue);

            ConfigureKpiLabel(
                pnlStockIn,
                lblStockInTitle,
                lblStockInValue);

            ConfigureKpiLabel(
                pnlStockOut,
                lblStockOutTitle,
                lblStockOutValue);

            ConfigureKpiLabel(
                pnlAverageMovement,
                lblAverageMovementTitle,
                lblAverageMovementValue);
        }

        /// <summary>
        /// Turns off AutoSize and stretches both labels across the full card width so their text is
        /// centred horizontally. The title takes y 9 to 31 and the value y 34 to 72, which fits
        /// inside the 82 pixel card height. It reads card.Width, so it has to run after the card is
        /// resized.
        /// </summary>
        private static void ConfigureKpiLabel(
            Panel card,
            Label title,
            Label value)
        {
            title.AutoSize = false;
            title.Dock = DockStyle.None;
            title.Location = new Point(0, 9);
            title.Size = new Size(card.Width, 22);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Margin = new Padding(0);

            value.AutoSize = false;
            value.Dock = DockStyle.None;
            value.Location = new Point(0, 34);
            value.Size = new Size(card.Width, 38);
            value.TextAlign = ContentAlignment.MiddleCenter;
            value.Margin = new Padding(0);
        }

        /// <summary>
        /// Traces the outline clockwise from the top-left corner: a 90 degree arc of diameter 2 ×
        /// radius at each corner, starting at 180, 270, 0 and 90 degrees. CloseFigure then joins
        /// the last arc back to the first. With radius 12, each arc sits in a 24 by 24 box in its
        /// corner.
        /// </summary>
        private static Region CreateRoundedRegion(
            Size size,
            int radius)
        {
            using var path =
                new GraphicsPath();

            int diameter =
                radius * 2;

            path.AddArc(
                0,
                0,
                diameter,
                diameter,
                180,
                90);

            path.AddArc(
                size.Width - diameter,
                0,
                diameter,
                diameter,
                270,
                90);

            path.AddArc(
                size.Width - diameter,
                size.Height - diameter,
                diameter,
                diameter,
                0,
                90);

            path.AddArc(
                0,
                size.Height - diameter,
                diameter,
                diameter,
                90,
                90);

            path.CloseFigure();

            return new Region(path);
        }

        /// <summary>
        /// Sets the default range to run from the day stock tracking began to today. If the setting
        /// is missing or cannot be parsed, From falls back to today. If the database call throws,
        /// both dates fall back to today.
        /// </summary>
        private void LoadInitialDates()
        {
            try
            {
                using var con =
                    Database.GetConnection();

                string? activationDateText =
                    con.ExecuteScalar<string>(
                        @"
                        SELECT Value
                        FROM Settings
                        WHERE Key = @Key;
                        ",
                        new
                        {
                            Key =
                                "StockMovement.ActivationDate"
                        });

                if (
                    DateTime.TryParse(
                        activationDateText,
                        out DateTime activationDate))
                {
                    // The time of day is dropped so the range starts at midnight of the activation
                    // day.
                    dtpFromDate.Value =
                        activationDate.Date;
                }
                else
                {
                    dtpFromDate.Value =
                        DateTime.Today;
                }

                dtpToDate.Value =
                    DateTime.Today;
            }
            catch
            {
                dtpFromDate.Value =
                    DateTime.Today;

                dtpToDate.Value =
                    DateTime.Today;
            }
        }

        /// <summary>
        /// Loads every product once, in name order, so search filtering is done in memory. There is
        /// no try block here, so a database error propagates to the caller.
        /// </summary>
        private void LoadProducts()
        {
            using var con =
                Database.GetConnection();

            _products =
                con.Query<ProductSearchItem>(
                    @"
                    SELECT
                        Id,
                        Name,
                        Barcode
                    FROM Products
                    ORDER BY Name;
                    ").ToList();
        }

        /// <summary>
        /// Each Value must equal a stored movement type code, because GetMovementRows compares it
        /// with the MovementType column. "ALL" is a special value that GetMovementRows reads as no
        /// type filter.
        /// </summary>
        private void ConfigureMovementTypes()
        {
            cboMovementType.Items.Clear();

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "ALL",
                    "All Movement Types"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "OPENING_BALANCE",
                    "Opening Balance"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "PURCHASE",
                    "Purchase"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "SALE",
                    "Sale"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "SALE_REVERSAL",
                    "Sale Reversal"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "IMPORT",
                    "Import"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "PURCHASE_REVERSAL",
                    "Purchase Reversal"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "PURCHASE_ADJUSTMENT",
                    "Purchase Adjustment"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "ADJUSTMENT_IN",
                    "Adjustment In"));

            cboMovementType.Items.Add(
                new MovementTypeItem(
                    "ADJUSTMENT_OUT",
                    "Adjustment Out"));

            cboMovementType.SelectedIndex = 0;
        }

        /// <summary>
        /// Applies the shared grid theme first, then sets read-only, non-editable behaviour and
        /// fill-width columns on top of it.
        /// </summary>
        private void ConfigureGrid()
        {
            DataGridViewTheme.Apply(
                dgvMovements);

            dgvMovements.ReadOnly = true;
            dgvMovements.AllowUserToAddRows = false;
            dgvMovements.AllowUserToDeleteRows = false;
            dgvMovements.AllowUserToResizeRows = false;

            dgvMovements.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;

            dgvMovements.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /// <summary>
        /// Reloads on every keystroke, so each character typed triggers a database read.
        /// </summary>
        private void txtSearchProduct_TextChanged(object? sender, EventArgs e)
        {
            LoadReport();
        }

        private void cboMovementType_SelectedIndexChanged(object? sender, EventArgs e)
        {
            LoadReport();
        }

        /// <summary>
        /// Shared by both date pickers. While From is after To, nothing reloads and no warning
        /// appears; the warning comes only from the Apply button.
        /// </summary>
        private void Filter_ValueChanged(object? sender, EventArgs e)
        {
            if (dtpFromDate.Value.Date > dtpToDate.Value.Date)
                return;

            LoadReport();
        }

        private void btnApply_Click(object? sender, EventArgs e)
        {
            if (!ValidateDates())
                return;

            LoadReport();
        }

        /// <summary>
        /// Each reset can fire its own change handler and reload. The final LoadReport makes sure a
        /// reload happens even when none of the resets changed a value.
        /// </summary>
        private void btnClear_Click(object? sender, EventArgs e)
        {
            txtSearchProduct.Clear();
            cboMovementType.SelectedIndex = 0;

            LoadInitialDates();
            LoadReport();
        }

        private bool ValidateDates()
        {
            if (dtpFromDate.Value.Date >
                dtpToDate.Value.Date)
            {
                MessageBox.Show(
                    "The From Date cannot be later than the To Date.",
                    "Stock Movement Report",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                dtpFromDate.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Repeats the date range check because it is reached from several handlers. Any error in
        /// reading or binding rows, such as the engine not being activated, is shown in a message
        /// box and leaves the grid and cards as they were.
        /// </summary>
        private void LoadReport()
        {
            if (dtpFromDate.Value.Date > dtpToDate.Value.Date)
                return;

            try
            {
                // Runs before the rows are read and has its own catch, so a reconciliation failure
                // only changes the label and does not stop the grid from loading.
                UpdateReconciliationStatus();

                var rows =
                    GetMovementRows();

                BindMovementGrid(rows);
                UpdateKpis(rows);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.Message,
                    "Stock Movement Report",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts products whose Difference, converted to an int, is not zero. The label is green
        /// when none differ, red with the count otherwise, and orange when ReconcileStock throws.
        /// </summary>
        private void UpdateReconciliationStatus()
        {
            try
            {
                var reconciliation =
                    StockMovementService.ReconcileStock();

                int discrepancyCount =
                    reconciliation
                        .Count(x =>
                            Convert.ToInt32(
                                ((dynamic)x).Difference) != 0);

                if (discrepancyCount == 0)
                {
                    lblReconciliation.Text =
                        "Stock Reconciliation: ✓ All Stock Reconciled";

                    lblReconciliation.ForeColor =
                        Color.DarkGreen;
                }
                else
                {
                    lblReconciliation.Text =
                        $"Stock Reconciliation: ⚠ {discrepancyCount} Products Have Discrepancies";

                    lblReconciliation.ForeColor =
                        Color.DarkRed;
                }
            }
            catch
            {
                lblReconciliation.Text =
                    "Stock Reconciliation: Not Available";

                lblReconciliation.ForeColor =
                    Color.DarkOrange;
            }
        }

        /// <summary>
        /// Reads the activation date again on every call and throws if it cannot be parsed, which
        /// LoadReport turns into an error message.
        /// </summary>
        private List<MovementReportRow> GetMovementRows()
        {
            using var con =
                Database.GetConnection();

            string? activationDateText =
                con.ExecuteScalar<string>(
                    @"
                    SELECT Value
                    FROM Settings
                    WHERE Key = @Key;
                    ",
                    new
                    {
                        Key =
                            "StockMovement.ActivationDate"
                    });

            if (
                !DateTime.TryParse(
                    activationDateText,
                    out DateTime activationDate))
            {
                throw new InvalidOperationException(
                    "Stock Movement Engine has not been activated.");
            }

            string searchText =
                txtSearchProduct.Text.Trim();

            List<int>? allowedProductIds = null;

            // The trimmed search text is matched case-insensitively as a substring of either the
            // name or the barcode. For example, "cola" matches a product named "Coca-Cola". Blank
            // search text leaves allowedProductIds null, which means every product is kept.
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                allowedProductIds =
                    _products
                        .Where(p =>
                            (
                                !string.IsNullOrWhiteSpace(
                                    p.Name) &&
                                p.Name.Contains(
                                    searchText,
                                    StringComparison
                                        .OrdinalIgnoreCase)
                            )
                            ||
                            (
                                !string.IsNullOrWhiteSpace(
                                    p.Barcode) &&
                                p.Barcode.Contains(
                                    searchText,
                                    StringComparison
                                        .OrdinalIgnoreCase)
                            ))
                        .Select(p => p.Id)
                        .ToList();

                // When no product matches, the result is an empty list without any database read,
                // so the grid shows no rows and every card shows zero.
                if (allowedProductIds.Count == 0)
                    return new List<MovementReportRow>();
            }

            string selectedMovementType =
                "ALL";

            if (cboMovementType.SelectedItem
                is MovementTypeItem
                selectedMovementTypeItem)
            {
                selectedMovementType =
                    selectedMovementTypeItem.Value;
            }

            DateTime reportFromDate =
                dtpFromDate.Value.Date;

            // The upper bound is exclusive and set to midnight after the To day, so a To date of
            // day D includes a movement at 23:59 on D.
            DateTime reportToDate =
                dtpToDate.Value.Date.AddDays(1);

            // Every movement since activation is read, not just those in the range, because the
            // running stock must count movements before From Date. Rows are ordered by date, with
            // Id breaking ties so movements in the same second are replayed in insert order. The
            // activation date is passed as text in the yyyy-MM-dd HH:mm:ss layout, so the >=
            // comparison is made against that text form.
            var databaseRows =
                con.Query<MovementDatabaseRow>(
                    @"
                    SELECT
                        sm.Id,
                        sm.ProductId,
                        p.Name AS ProductName,
                        sm.QuantityChange,
                        sm.MovementType,
                        sm.PurchaseId,
                        sm.SaleId,
                        sm.UnpaidSaleId,
                        sm.ReferenceNumber,
                        sm.UserId,
                        COALESCE(u.Username, '') AS Username,
                        sm.MovementDate,
                        sm.Remarks
                    FROM StockMovements sm

                    INNER JOIN Products p
                        ON p.Id = sm.ProductId

                    LEFT JOIN Users u
                        ON u.Id = sm.UserId

                    WHERE
                        sm.MovementDate >= @ActivationDate

                    ORDER BY
                        sm.MovementDate,
                        sm.Id;
                    ",
                    new
                    {
                        ActivationDate =
                            activationDate.ToString(
                                "yyyy-MM-dd HH:mm:ss")
                    })
                .ToList();

            var runningStocks =
                new Dictionary<int, int>();

            var resultRows =
                new List<MovementReportRow>();

            foreach (var movement in databaseRows)
            {
                if (!runningStocks.ContainsKey(
                    movement.ProductId))
                {
                    runningStocks[
                        movement.ProductId
                    ] = 0;
                }

                // The running total is updated before any filter is applied, so hidden movements
                // still move the stock level. For example, with +10 opening, -3 sale and +5
                // purchase, and only the purchase inside the range, the single row shows +5 with
                // Stock After 12.
                runningStocks[
                    movement.ProductId
                ] +=
                    movement.QuantityChange;

                // A row whose date cannot be parsed still counts toward its product's running
                // stock but is never shown.
                if (
                    !DateTime.TryParse(
                        movement.MovementDate,
                        out DateTime movementDate))
                {
                    continue;
                }

                if (movementDate < reportFromDate ||
                    movementDate >= reportToDate)
                {
                    continue;
                }

                if (allowedProductIds != null &&
                    !allowedProductIds.Contains(
                        movement.ProductId))
                {
                    continue;
                }

                // Opening balance rows are left out of "ALL" and appear only when Opening Balance
                // is chosen on its own. Both type checks ignore case.
                if (selectedMovementType == "ALL" &&
                    string.Equals(
                        movement.MovementType,
                        "OPENING_BALANCE",
                        StringComparison
                            .OrdinalIgnoreCase))
                {
                    continue;
                }

                if (selectedMovementType != "ALL" &&
                    !string.Equals(
                        movement.MovementType,
                        selectedMovementType,
                        StringComparison
                            .OrdinalIgnoreCase))
                {
                    continue;
                }

                resultRows.Add(
                    new MovementReportRow
                    {
                        MovementDate =
                            movementDate,

                        ProductName =
                            movement.ProductName,

                        MovementType =
                            GetMovementTypeDisplayName(
                                movement.MovementType),

                        Quantity =
                            movement.QuantityChange,

                        StockAfter =
                            runningStocks[
                                movement.ProductId
                            ],

                        Reference =
                            FormatReference(
                                movement),

                        Username =
                            movement.Username,

                        Remarks =
                            movement.Remarks ?? ""
                    });
            }

            // Newest rows come first. OrderByDescending is stable, so movements with the same
            // timestamp keep their ascending Id order.
            return resultRows
                .OrderByDescending(
                    x => x.MovementDate)
                .ToList();
        }

        /// <summary>
        /// Returns the code unchanged when it has no entry in the map, so unknown types still show
        /// something readable.
        /// </summary>
        private string GetMovementTypeDisplayName(string movementType)
        {
            if (_movementTypeNames.TryGetValue(
                movementType,
                out string? displayName))
            {
                return displayName;
            }

            return movementType;
        }

        /// <summary>
        /// A stored reference number wins over the linked ids. For a sale, "1042" becomes "Order
        /// #1042" while "Order #1042" stays as it is. For purchases, anything that already starts
        /// with "Purchase" in any case, such as "PURCHASE-7", stays as it is; otherwise "Purchase
        /// #" is added in front. The type checks here use == and are case-sensitive, unlike the
        /// filter.
        /// </summary>
        private string FormatReference(MovementDatabaseRow movement)
        {
            if (!string.IsNullOrWhiteSpace(
                movement.ReferenceNumber))
            {
                string refNumber =
                    movement.ReferenceNumber.Trim();

                // Add context based on movement type if not already present
                if (movement.MovementType == "SALE" || 
                    movement.MovementType == "SALE_REVERSAL")
                {
                    if (refNumber.StartsWith("Order #", 
                        StringComparison.OrdinalIgnoreCase))
                    {
                        return refNumber;
                    }
                    return "Order #" + refNumber;
                }

                if (movement.MovementType == "PURCHASE" || 
                    movement.MovementType == "PURCHASE_REVERSAL" || 
                    movement.MovementType == "PURCHASE_ADJUSTMENT")
                {
                    if (refNumber.StartsWith("Purchase", 
                        StringComparison.OrdinalIgnoreCase))
                    {
                        return refNumber;
                    }
                    return "Purchase #" + refNumber;
                }

                return refNumber;
            }

            // Without a reference number, sales and sale reversals fall back to the SaleId, and
            // the three purchase types fall back to the PurchaseId. Any other case gives an empty
            // reference.
            if (movement.MovementType == "SALE" &&
                movement.SaleId.HasValue)
            {
                return $"Order #{movement.SaleId.Value}";
            }

            if (movement.MovementType == "SALE_REVERSAL" &&
                movement.SaleId.HasValue)
            {
                return $"Order #{movement.SaleId.Value}";
            }

            if (movement.MovementType == "PURCHASE" &&
                movement.PurchaseId.HasValue)
            {
                return $"Purchase #{movement.PurchaseId.Value}";
            }

            if (movement.MovementType == "PURCHASE_REVERSAL" &&
                movement.PurchaseId.HasValue)
            {
                return $"Purchase #{movement.PurchaseId.Value}";
            }

            if (movement.MovementType == "PURCHASE_ADJUSTMENT" &&
                movement.PurchaseId.HasValue)
            {
                return $"Purchase #{movement.PurchaseId.Value}";
            }

            return "";
        }

        /// <summary>
        /// The DataSource is set to null first so the grid drops the old columns and builds new
        /// ones from the anonymous type. The property names here become the column names that
        /// ConfigureGridColumns looks up. A quantity of zero gets a plus sign ("+0"), and N0 adds
        /// group separators from the current culture, for example "+1,200".
        /// </summary>
        private void BindMovementGrid(List<MovementReportRow> rows)
        {
            dgvMovements.DataSource = null;

            dgvMovements.DataSource =
                rows
                    .Select(r => new
                    {
                        Date =
                            r.MovementDate.ToString(
                                "dd/MM/yyyy HH:mm"),

                        Product =
                            r.ProductName,

                        Movement =
                            r.MovementType,

                        Quantity =
                            r.Quantity >= 0
                                ? "+" +
                                  r.Quantity.ToString("N0")
                                : r.Quantity.ToString("N0"),

                        StockAfter =
                            r.StockAfter.ToString("N0"),

                        Reference =
                            r.Reference,

                        User =
                            r.Username,

                        Remarks =
                            r.Remarks
                    })
                    .ToList();

            ConfigureGridColumns();

            // Clears the selection that binding sets on the first row, so no row starts out
            // highlighted.
            dgvMovements.ClearSelection();
        }

        /// <summary>
        /// Every lookup is guarded in case a column with that name was not generated. The fill
        /// weights add up to 1000, so each weight is a share of the grid width in tenths of a
        /// percent; Remarks takes about 24.5% and Quantity about 7%.
        /// </summary>
        private void ConfigureGridColumns()
        {
            if (dgvMovements.Columns["Date"] != null)
            {
                dgvMovements.Columns["Date"].HeaderText = "Date";
            }

            if (dgvMovements.Columns["Product"] != null)
            {
                dgvMovements.Columns["Product"].HeaderText = "Product";
            }

            if (dgvMovements.Columns["Movement"] != null)
            {
                dgvMovements.Columns["Movement"].HeaderText = "Movement";
            }

            if (dgvMovements.Columns["Quantity"] != null)
            {
                dgvMovements.Columns["Quantity"].HeaderText = "Quantity";
            }

            if (dgvMovements.Columns["StockAfter"] != null)
            {
                dgvMovements.Columns["StockAfter"].HeaderText = "Stock After";
            }

            if (dgvMovements.Columns["Reference"] != null)
            {
                dgvMovements.Columns["Reference"].HeaderText = "Reference";
            }

            if (dgvMovements.Columns["User"] != null)
            {
                dgvMovements.Columns["User"].HeaderText = "User";
            }

            if (dgvMovements.Columns["Remarks"] != null)
            {
                dgvMovements.Columns["Remarks"].HeaderText = "Remarks";
            }

            if (dgvMovements.Columns["Date"] != null)
            {
                dgvMovements.Columns["Date"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            if (dgvMovements.Columns["Quantity"] != null)
            {
                dgvMovements.Columns["Quantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            if (dgvMovements.Columns["StockAfter"] != null)
            {
                dgvMovements.Columns["StockAfter"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            if (dgvMovements.Columns["Date"] != null)
            {
                dgvMovements.Columns["Date"].FillWeight = 110F;
            }

            if (dgvMovements.Columns["Product"] != null)
            {
                dgvMovements.Columns["Product"].FillWeight = 180F;
            }

            if (dgvMovements.Columns["Movement"] != null)
            {
                dgvMovements.Columns["Movement"].FillWeight = 125F;
            }

            if (dgvMovements.Columns["Quantity"] != null)
            {
                dgvMovements.Columns["Quantity"].FillWeight = 70F;
            }

            if (dgvMovements.Columns["StockAfter"] != null)
            {
                dgvMovements.Columns["StockAfter"].FillWeight = 80F;
            }

            if (dgvMovements.Columns["Reference"] != null)
            {
                dgvMovements.Columns["Reference"].FillWeight = 115F;
            }

            if (dgvMovements.Columns["User"] != null)
            {
                dgvMovements.Columns["User"].FillWeight = 75F;
            }

            if (dgvMovements.Columns["Remarks"] != null)
            {
                dgvMovements.Columns["Remarks"].FillWeight = 245F;
            }
        }

        /// <summary>
        /// Leaves out opening balances by matching their display name, so this depends on
        /// GetMovementTypeDisplayName returning exactly "Opening Balance". For rows +5, -3 and -2:
        /// total 3, in 5, out 5, and average (5 + 3 + 2) / 3 = 3.33. Zero-quantity rows count
        /// toward the total and the average but toward neither in nor out. With no rows, the
        /// average is set to 0 so nothing is divided by zero.
        /// </summary>
        private void UpdateKpis(List<MovementReportRow> rows)
        {
            var actualMovements =
                rows
                    .Where(x =>
                        !string.Equals(
                            x.MovementType,
                            "Opening Balance",
                            StringComparison
                                .OrdinalIgnoreCase))
                    .ToList();

            int totalMovements =
                actualMovements.Count;

            int stockIn =
                actualMovements
                    .Where(x => x.Quantity > 0)
                    .Sum(x => x.Quantity);

            int stockOut =
                actualMovements
                    .Where(x => x.Quantity < 0)
                    .Sum(x => Math.Abs(x.Quantity));

            decimal averageMovement =
                totalMovements == 0
                    ? 0M
                    : actualMovements.Sum(x =>
                        Math.Abs(Convert.ToDecimal(
                            x.Quantity))) / totalMovements;

            lblTotalMovementsValue.Text =
                totalMovements.ToString("N0");

            // The custom format gives positive values a plus sign and shows zero as a plain "0",
            // for example "+1,200". Stock out is already positive and is shown without a sign.
            lblStockInValue.Text =
                stockIn.ToString("+#,##0;-#,##0;0");

            lblStockOutValue.Text =
                stockOut.ToString("N0");

            lblAverageMovementValue.Text =
                averageMovement.ToString("N2");
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(
            bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control. The card positions and sizes set here are replaced
        /// later by ApplyKpiCardLayout and ConfigureKpiLabel, which run after this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblReconciliation = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblMovementType = new System.Windows.Forms.Label();
            this.cboMovementType = new System.Windows.Forms.ComboBox();
            this.lblSearchProduct = new System.Windows.Forms.Label();
            this.txtSearchProduct = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();

            this.pnlTotalMovements = new System.Windows.Forms.Panel();
            this.lblTotalMovementsTitle = new System.Windows.Forms.Label();
            this.lblTotalMovementsValue = new System.Windows.Forms.Label();

            this.pnlStockIn = new System.Windows.Forms.Panel();
            this.lblStockInTitle = new System.Windows.Forms.Label();
            this.lblStockInValue = new System.Windows.Forms.Label();

            this.pnlStockOut = new System.Windows.Forms.Panel();
            this.lblStockOutTitle = new System.Windows.Forms.Label();
            this.lblStockOutValue = new System.Windows.Forms.Label();

            this.pnlAverageMovement = new System.Windows.Forms.Panel();
            this.lblAverageMovementTitle = new System.Windows.Forms.Label();
            this.lblAverageMovementValue = new System.Windows.Forms.Label();

            this.lblMovementHistory = new System.Windows.Forms.Label();
            this.dgvMovements = new System.Windows.Forms.DataGridView();

            this.btnClose = new System.Windows.Forms.Button();

            this.pnlTotalMovements.SuspendLayout();
            this.pnlStockIn.SuspendLayout();
            this.pnlStockOut.SuspendLayout();
            this.pnlAverageMovement.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.dgvMovements)).BeginInit();

            this.SuspendLayout();

            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(243, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Stock Movement Report";

            // lblReconciliation
            this.lblReconciliation.AutoSize = true;
            this.lblReconciliation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblReconciliation.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblReconciliation.Location = new System.Drawing.Point(20, 52);
            this.lblReconciliation.Name = "lblReconciliation";
            this.lblReconciliation.Size = new System.Drawing.Size(186, 15);
            this.lblReconciliation.TabIndex = 1;
            this.lblReconciliation.Text = "Stock Reconciliation: Checking...";

            // lblFromDate
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(20, 88);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(62, 15);
            this.lblFromDate.TabIndex = 2;
            this.lblFromDate.Text = "From Date";

            // dtpFromDate
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(20, 108);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(125, 23);
            this.dtpFromDate.TabIndex = 3;

            // lblToDate
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(165, 88);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(47, 15);
            this.lblToDate.TabIndex = 4;
            this.lblToDate.Text = "To Date";

            // dtpToDate
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(165, 108);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(125, 23);
            this.dtpToDate.TabIndex = 5;

            // lblMovementType
            this.lblMovementType.AutoSize = true;
            this.lblMovementType.Location = new System.Drawing.Point(315, 88);
            this.lblMovementType.Name = "lblMovementType";
            this.lblMovementType.Size = new System.Drawing.Size(93, 15);
            this.lblMovementType.TabIndex = 6;
            this.lblMovementType.Text = "Movement Type";

            // cboMovementType
            this.cboMovementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMovementType.FormattingEnabled = true;
            this.cboMovementType.Location = new System.Drawing.Point(315, 108);
            this.cboMovementType.Name = "cboMovementType";
            this.cboMovementType.Size = new System.Drawing.Size(205, 23);
            this.cboMovementType.TabIndex = 7;

            // lblSearchProduct
            this.lblSearchProduct.AutoSize = true;
            this.lblSearchProduct.Location = new System.Drawing.Point(545, 88);
            this.lblSearchProduct.Name = "lblSearchProduct";
            this.lblSearchProduct.Size = new System.Drawing.Size(87, 15);
            this.lblSearchProduct.TabIndex = 8;
            this.lblSearchProduct.Text = "Search Product";

            // txtSearchProduct
            this.txtSearchProduct.Location = new System.Drawing.Point(545, 108);
            this.txtSearchProduct.Name = "txtSearchProduct";
            this.txtSearchProduct.Size = new System.Drawing.Size(390, 23);
            this.txtSearchProduct.TabIndex = 9;

            // btnApply
            this.btnApply.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnApply.Location = new System.Drawing.Point(955, 107);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 26);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;

            // btnClear
            this.btnClear.BackColor = System.Drawing.Color.IndianRed;
            this.btnClear.Location = new System.Drawing.Point(1055, 107);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 26);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;

            // pnlTotalMovements
            this.pnlTotalMovements.BackColor = System.Drawing.Color.FromArgb(142,12,152);
            this.pnlTotalMovements.Controls.Add(this.lblTotalMovementsTitle);
            this.pnlTotalMovements.Controls.Add(this.lblTotalMovementsValue);
            this.pnlTotalMovements.Location = new System.Drawing.Point(20,150);
            this.pnlTotalMovements.Name = "pnlTotalMovements";
            this.pnlTotalMovements.Size = new System.Drawing.Size(270,78);
            this.pnlTotalMovements.TabIndex = 12;

            // lblTotalMovementsTitle
            this.lblTotalMovementsTitle.AutoSize = true;
            this.lblTotalMovementsTitle.Font = new System.Drawing.Font("Segoe UI",9F,System.Drawing.FontStyle.Bold);
            this.lblTotalMovementsTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalMovementsTitle.Location = new System.Drawing.Point(15,12);
            this.lblTotalMovementsTitle.Name = "lblTotalMovementsTitle";
            this.lblTotalMovementsTitle.Size = new System.Drawing.Size(120,15);
            this.lblTotalMovementsTitle.TabIndex = 0;
            this.lblTotalMovementsTitle.Text = "TOTAL MOVEMENTS";

            // lblTotalMovementsValue
            this.lblTotalMovementsValue.AutoSize = true;
            this.lblTotalMovementsValue.Font = new System.Drawing.Font("Segoe UI",18F,System.Drawing.FontStyle.Bold);
            this.lblTotalMovementsValue.ForeColor = System.Drawing.Color.White;
            this.lblTotalMovementsValue.Location = new System.Drawing.Point(15,32);
            this.lblTotalMovementsValue.Name = "lblTotalMovementsValue";
            this.lblTotalMovementsValue.Size = new System.Drawing.Size(28,32);
            this.lblTotalMovementsValue.TabIndex = 1;
            this.lblTotalMovementsValue.Text = "0";

            // pnlStockIn
            this.pnlStockIn.BackColor = System.Drawing.Color.FromArgb(37,174,166);
            this.pnlStockIn.Controls.Add(this.lblStockInTitle);
            this.pnlStockIn.Controls.Add(this.lblStockInValue);
            this.pnlStockIn.Location = new System.Drawing.Point(305,150);
            this.pnlStockIn.Name = "pnlStockIn";
            this.pnlStockIn.Size = new System.Drawing.Size(270,78);
            this.pnlStockIn.TabIndex = 13;

            // lblStockInTitle
            this.lblStockInTitle.AutoSize = true;
            this.lblStockInTitle.Font = new System.Drawing.Font("Segoe UI",9F,System.Drawing.FontStyle.Bold);
            this.lblStockInTitle.ForeColor = System.Drawing.Color.White;
            this.lblStockInTitle.Location = new System.Drawing.Point(15,12);
            this.lblStockInTitle.Name = "lblStockInTitle";
            this.lblStockInTitle.Size = new System.Drawing.Size(61,15);
            this.lblStockInTitle.TabIndex = 0;
            this.lblStockInTitle.Text = "STOCK IN";

            // lblStockInValue
            this.lblStockInValue.AutoSize = true;
            this.lblStockInValue.Font = new System.Drawing.Font("Segoe UI",18F,System.Drawing.FontStyle.Bold);
            this.lblStockInValue.ForeColor = System.Drawing.Color.White;
            this.lblStockInValue.Location = new System.Drawing.Point(15,32);
            this.lblStockInValue.Name = "lblStockInValue";
            this.lblStockInValue.Size = new System.Drawing.Size(28,32);
            this.lblStockInValue.TabIndex = 1;
            this.lblStockInValue.Text = "0";

            // pnlStockOut
            this.pnlStockOut.BackColor = System.Drawing.Color.FromArgb(198,40,40);
            this.pnlStockOut.Controls.Add(this.lblStockOutTitle);
            this.pnlStockOut.Controls.Add(this.lblStockOutValue);
            this.pnlStockOut.Location = new System.Drawing.Point(590,150);
            this.pnlStockOut.Name = "pnlStockOut";
            this.pnlStockOut.Size = new System.Drawing.Size(270,78);
            this.pnlStockOut.TabIndex = 14;

            // lblStockOutTitle
            this.lblStockOutTitle.AutoSize = true;
            this.lblStockOutTitle.Font = new System.Drawing.Font("Segoe UI",9F,System.Drawing.FontStyle.Bold);
            this.lblStockOutTitle.ForeColor = System.Drawing.Color.White;
            this.lblStockOutTitle.Location = new System.Drawing.Point(15,12);
            this.lblStockOutTitle.Name = "lblStockOutTitle";
            this.lblStockOutTitle.Size = new System.Drawing.Size(73,15);
            this.lblStockOutTitle.TabIndex = 0;
            this.lblStockOutTitle.Text = "STOCK OUT";

            // lblStockOutValue
            this.lblStockOutValue.AutoSize = true;
            this.lblStockOutValue.Font = new System.Drawing.Font("Segoe UI",18F,System.Drawing.FontStyle.Bold);
            this.lblStockOutValue.ForeColor = System.Drawing.Color.White;
            this.lblStockOutValue.Location = new System.Drawing.Point(15,32);
            this.lblStockOutValue.Name = "lblStockOutValue";
            this.lblStockOutValue.Size = new System.Drawing.Size(28,32);
            this.lblStockOutValue.TabIndex = 1;
            this.lblStockOutValue.Text = "0";

            // pnlAverageMovement
            this.pnlAverageMovement.BackColor = System.Drawing.Color.FromArgb(123,31,162);
            this.pnlAverageMovement.Controls.Add(this.lblAverageMovementTitle);
            this.pnlAverageMovement.Controls.Add(this.lblAverageMovementValue);
            this.pnlAverageMovement.Location = new System.Drawing.Point(875,150);
            this.pnlAverageMovement.Name = "pnlAverageMovement";
            this.pnlAverageMovement.Size = new System.Drawing.Size(270,78);
            this.pnlAverageMovement.TabIndex = 15;

            // lblAverageMovementTitle
            this.lblAverageMovementTitle.AutoSize = true;
            this.lblAverageMovementTitle.Font = new System.Drawing.Font("Segoe UI",9F,System.Drawing.FontStyle.Bold);
            this.lblAverageMovementTitle.ForeColor = System.Drawing.Color.White;
            this.lblAverageMovementTitle.Location = new System.Drawing.Point(15,12);
            this.lblAverageMovementTitle.Name = "lblAverageMovementTitle";
            this.lblAverageMovementTitle.Size = new System.Drawing.Size(129,15);
            this.lblAverageMovementTitle.TabIndex = 0;
            this.lblAverageMovementTitle.Text = "AVERAGE MOVEMENT";

            // lblAverageMovementValue
            this.lblAverageMovementValue.AutoSize = true;
            this.lblAverageMovementValue.Font = new System.Drawing.Font("Segoe UI",18F,System.Drawing.FontStyle.Bold);
            this.lblAverageMovementValue.ForeColor = System.Drawing.Color.White;
            this.lblAverageMovementValue.Location = new System.Drawing.Point(15,32);
            this.lblAverageMovementValue.Name = "lblAverageMovementValue";
            this.lblAverageMovementValue.Size = new System.Drawing.Size(63,32);
            this.lblAverageMovementValue.TabIndex = 1;
            this.lblAverageMovementValue.Text = "0.00";

            // lblMovementHistory
            this.lblMovementHistory.AutoSize = true;
            this.lblMovementHistory.Font = new System.Drawing.Font("Segoe UI",10F,System.Drawing.FontStyle.Bold);
            this.lblMovementHistory.Location = new System.Drawing.Point(20,245);
            this.lblMovementHistory.Name = "lblMovementHistory";
            this.lblMovementHistory.Size = new System.Drawing.Size(135,19);
            this.lblMovementHistory.TabIndex = 16;
            this.lblMovementHistory.Text = "Movement History";

            // dgvMovements
            this.dgvMovements.AllowUserToAddRows = false;
            this.dgvMovements.AllowUserToDeleteRows = false;
            this.dgvMovements.AllowUserToResizeRows = false;
            this.dgvMovements.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMovements.BackgroundColor = System.Drawing.Color.White;
            this.dgvMovements.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMovements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMovements.Location = new System.Drawing.Point(20,270);
            this.dgvMovements.MultiSelect = false;
            this.dgvMovements.Name = "dgvMovements";
            this.dgvMovements.ReadOnly = true;
            this.dgvMovements.RowHeadersVisible = false;
            this.dgvMovements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovements.Size = new System.Drawing.Size(1125,360);
            this.dgvMovements.TabIndex = 17;

            // btnClose
            this.btnClose.Location = new System.Drawing.Point(1035,645);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110,34);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor=true;

            // Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F,15F);
            this.AutoScaleMode =System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor =System.Drawing.Color.Plum;
            this.ClientSize =new System.Drawing.Size(1165,695);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvMovements);
            this.Controls.Add(this.lblMovementHistory);
            this.Controls.Add(this.pnlAverageMovement);
            this.Controls.Add(this.pnlStockOut);
            this.Controls.Add(this.pnlStockIn);
            this.Controls.Add(this.pnlTotalMovements);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtSearchProduct);
            this.Controls.Add(this.lblSearchProduct);
            this.Controls.Add(this.cboMovementType);
            this.Controls.Add(this.lblMovementType);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.lblReconciliation);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle =System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name="StockMovementReportForm";
            this.ShowIcon=false;
            this.ShowInTaskbar=false;
            this.StartPosition =System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text="Stock Movement Report";

            this.pnlTotalMovements.ResumeLayout(false);
            this.pnlTotalMovements.PerformLayout();
            this.pnlStockIn.ResumeLayout(false);
            this.pnlStockIn.PerformLayout();
            this.pnlStockOut.ResumeLayout(false);
            this.pnlStockOut.PerformLayout();
            this.pnlAverageMovement.ResumeLayout(false);
            this.pnlAverageMovement.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.dgvMovements)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
