/*
 * Shows one supplier purchase in a read-only dialog and lets staff delete it. On load, the
 * purchase header is fetched and written into the text boxes and total label, then the lines are
 * fetched and turned into formatted grid rows. The header that was loaded is kept so the delete
 * handler can check that it exists and quote its number in the confirmation. Deleting calls the
 * purchase service with the current user and closes the dialog only if the service reports
 * success.
 */
using Microsoft.Data.Sqlite;
using DalriZo.Helpers;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms;

public class PurchaseDetailsForm : Form
{
    private readonly int _purchaseId;
    private readonly User _currentUser;

    /// <summary>
    /// Stays null until the header loads, and stays null if that load fails; the delete handler
    /// checks this before it does anything.
    /// </summary>
    private PurchaseDetailsHeader? _header;
    private List<PurchaseDetailsItem> _items = new();

    private Label lblPurchaseNumber = null!;
    private Label lblSupplier = null!;
    private Label lblSupplierInvoice = null!;
    private Label lblPurchaseDate = null!;
    private Label lblCreatedBy = null!;

    private TextBox txtPurchaseNumber = null!;
    private TextBox txtSupplier = null!;
    private TextBox txtSupplierInvoice = null!;
    private TextBox txtPurchaseDate = null!;
    private TextBox txtCreatedBy = null!;

    private Label lblPurchasedItems = null!;
    private DataGridView dgvItems = null!;
    private DataGridViewTextBoxColumn colProduct = null!;
    private DataGridViewTextBoxColumn colQuantity = null!;
    private DataGridViewTextBoxColumn colBuyingPrice = null!;
    private DataGridViewTextBoxColumn colSellingPrice = null!;
    private DataGridViewTextBoxColumn colSubtotal = null!;

    private Label lblGrandTotalCaption = null!;
    private Label lblGrandTotal = null!;

    private Button btnDelete = null!;
    private Button btnClose = null!;

    public PurchaseDetailsForm(int purchaseId, User currentUser)
    {
        InitializeComponent();
        // The theme is applied after InitializeComponent because the grid does not exist before
        // that call.
        DataGridViewTheme.Apply(dgvItems);

        _purchaseId = purchaseId;
        _currentUser = currentUser;

        Load += PurchaseDetailsForm_Load;
        btnClose.Click += btnClose_Click;
        btnDelete.Click += btnDelete_Click;
    }

    private void PurchaseDetailsForm_Load(object? sender, EventArgs e)
    {
        LoadPurchaseHeader();
        // The header is loaded first, because a missing purchase shows an error and closes the
        // dialog from inside LoadPurchaseHeader.
        LoadPurchaseItems();
    }

    private void LoadPurchaseHeader()
    {
        _header = SupplierPurchaseService.GetPurchaseDetails(_purchaseId);

        if (_header == null)
        {
            CustomMessageBox.ShowBox(
                "Purchase Details Unavailable",
                "The selected purchase could not be loaded. It may have been deleted or is no longer available.",
                CustomMessageType.Error);

            Close();
            return;
        }

        txtPurchaseNumber.Text = _header.PurchaseNumber;
        txtSupplier.Text = _header.SupplierName;
        txtSupplierInvoice.Text = _header.SupplierInvoice ?? "";

        // The stored date is parsed with the current culture and shown as zero-padded
        // day/month/year; text that does not parse is shown unchanged.
        if (DateTime.TryParse(_header.PurchaseDate, out var parsedDate))
            txtPurchaseDate.Text = parsedDate.ToString("dd/MM/yyyy");
        else
            txtPurchaseDate.Text = _header.PurchaseDate;

        txtCreatedBy.Text = _header.CreatedBy;
        // The grand total comes from the header, not from adding up the grid rows. With an en-US
        // culture, a value of 1234.5 shows as "KES 1,234.50".
        lblGrandTotal.Text = $"KES {_header.GrandTotal:N2}";
    }

    private void LoadPurchaseItems()
    {
        _items = SupplierPurchaseService.GetPurchaseItems(_purchaseId);

        dgvItems.Rows.Clear();

        foreach (var item in _items)
        {
            // The values must stay in the same order as the columns added in InitializeComponent.
            // Prices are turned into text here, so the grid cells hold strings, not numbers.
            dgvItems.Rows.Add(
                item.ProductName,
                item.Quantity,
                $"KES {item.BuyingPrice:N2}",
                $"KES {item.SellingPrice:N2}",
                $"KES {item.Subtotal:N2}"
            );
        }
    }

    private void btnDelete_Click(object? sender, EventArgs e)
    {
        if (_header == null)
        {
            CustomMessageBox.ShowBox(
                "Delete Purchase",
                "The purchase details are not available.",
                CustomMessageType.Error);
            return;
        }

        var result = CustomQuestionBox.ShowBox(
            "Delete Purchase",
            $"Are you sure you want to delete purchase {_header.PurchaseNumber}?\n\n" +
            "This will reverse all stock received from this purchase and permanently remove the purchase record.\n\n" +
            "This action cannot be undone.");

        if (result != DialogResult.Yes)
            return;

        // The service decides whether the delete is allowed and returns its own message, which is
        // shown whether the delete fails or succeeds.
        var deleteResult = SupplierPurchaseService.DeletePurchase(_purchaseId, _currentUser);

        if (!deleteResult.Success)
        {
            CustomMessageBox.ShowBox(
                "Purchase Not Deleted",
                deleteResult.Message,
                CustomMessageType.Error);
            return;
        }

        CustomMessageBox.ShowBox(
            "Purchase Deleted",
            deleteResult.Message,
            CustomMessageType.Success);

        // A successful delete and a plain close both return OK, so the caller cannot tell them
        // apart by the dialog result.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void btnClose_Click(object? sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }

    private void InitializeComponent()
    {
        lblPurchaseNumber = new Label();
        lblSupplier = new Label();
        lblSupplierInvoice = new Label();
        lblPurchaseDate = new Label();
        lblCreatedBy = new Label();

        txtPurchaseNumber = new TextBox();
        txtSupplier = new TextBox();
        txtSupplierInvoice = new TextBox();
        txtPurchaseDate = new TextBox();
        txtCreatedBy = new TextBox();

        lblPurchasedItems = new Label();
        dgvItems = new DataGridView();

        colProduct = new DataGridViewTextBoxColumn();
        colQuantity = new DataGridViewTextBoxColumn();
        colBuyingPrice = new DataGridViewTextBoxColumn();
        colSellingPrice = new DataGridViewTextBoxColumn();
        colSubtotal = new DataGridViewTextBoxColumn();

        lblGrandTotalCaption = new Label();
        lblGrandTotal = new Label();

        btnDelete = new Button();
        btnClose = new Button();

        ((System.ComponentModel.ISupportInitialize)dgvItems).BeginInit();
        SuspendLayout();

        // Labels
        lblPurchaseNumber.AutoSize = true;
        lblPurchaseNumber.Location = new Point(25, 85);
        lblPurchaseNumber.Name = "lblPurchaseNumber";
        lblPurchaseNumber.Size = new Size(102, 15);
        lblPurchaseNumber.TabIndex = 0;
        lblPurchaseNumber.Text = "Purchase Number";

        lblSupplier.AutoSize = true;
        lblSupplier.Location = new Point(278, 22);
        lblSupplier.Name = "lblSupplier";
        lblSupplier.Size = new Size(50, 15);
        lblSupplier.TabIndex = 2;
        lblSupplier.Text = "Supplier";

        lblSupplierInvoice.AutoSize = true;
        lblSupplierInvoice.Location = new Point(278, 85);
        lblSupplierInvoice.Name = "lblSupplierInvoice";
        lblSupplierInvoice.Size = new Size(91, 15);
        lblSupplierInvoice.TabIndex = 4;
        lblSupplierInvoice.Text = "Supplier Invoice";

        lblPurchaseDate.AutoSize = true;
        lblPurchaseDate.Location = new Point(25, 22);
        lblPurchaseDate.Name = "lblPurchaseDate";
        lblPurchaseDate.Size = new Size(82, 15);
        lblPurchaseDate.TabIndex = 6;
        lblPurchaseDate.Text = "Purchase Date";

        lblCreatedBy.AutoSize = true;
        lblCreatedBy.Location = new Point(648, 22);
        lblCreatedBy.Name = "lblCreatedBy";
        lblCreatedBy.Size = new Size(64, 15);
        lblCreatedBy.TabIndex = 8;
        lblCreatedBy.Text = "Created By";

        // Read-only textboxes
        txtPurchaseNumber.BackColor = Color.White;
        txtPurchaseNumber.BorderStyle = BorderStyle.None;
        txtPurchaseNumber.Cursor = Cursors.Hand;
        txtPurchaseNumber.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        txtPurchaseNumber.Location = new Point(25, 105);
        txtPurchaseNumber.Name = "txtPurchaseNumber";
        txtPurchaseNumber.ReadOnly = true;
        txtPurchaseNumber.Size = new Size(132, 16);
        txtPurchaseNumber.TabIndex = 1;

        txtSupplier.BackColor = Color.White;
        txtSupplier.BorderStyle = BorderStyle.None;
        txtSupplier.Cursor = Cursors.Hand;
        txtSupplier.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        txtSupplier.Location = new Point(278, 42);
        txtSupplier.Name = "txtSupplier";
        txtSupplier.ReadOnly = true;
        txtSupplier.Size = new Size(250, 16);
        txtSupplier.TabIndex = 3;

        txtSupplierInvoice.BackColor = Color.White;
        txtSupplierInvoice.BorderStyle = BorderStyle.None;
        txtSupplierInvoice.Cursor = Cursors.Hand;
        txtSupplierInvoice.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        txtSupplierInvoice.Location = new Point(278, 105);
        txtSupplierInvoice.Name = "txtSupplierInvoice";
        txtSupplierInvoice.ReadOnly = true;
        txtSupplierInvoice.Size = new Size(250, 16);
        txtSupplierInvoice.TabIndex = 5;

        txtPurchaseDate.BackColor = Color.White;
        txtPurchaseDate.BorderStyle = BorderStyle.None;
        txtPurchaseDate.Cursor = Cursors.Hand;
        txtPurchaseDate.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        txtPurchaseDate.Location = new Point(24, 42);
        txtPurchaseDate.Name = "txtPurchaseDate";
        txtPurchaseDate.ReadOnly = true;
        txtPurchaseDate.Size = new Size(132, 16);
        txtPurchaseDate.TabIndex = 7;

        txtCreatedBy.BackColor = Color.White;
        txtCreatedBy.BorderStyle = BorderStyle.None;
        txtCreatedBy.Cursor = Cursors.Hand;
        txtCreatedBy.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        txtCreatedBy.Location = new Point(648, 40);
        txtCreatedBy.Name = "txtCreatedBy";
        txtCreatedBy.ReadOnly = true;
        txtCreatedBy.Size = new Size(182, 16);
        txtCreatedBy.TabIndex = 9;

        // Section header
        lblPurchasedItems.AutoSize = true;
        lblPurchasedItems.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        lblPurchasedItems.Location = new Point(25, 150);
        lblPurchasedItems.Name = "lblPurchasedItems";
        lblPurchasedItems.Size = new Size(118, 19);
        lblPurchasedItems.TabIndex = 10;
        lblPurchasedItems.Text = "Purchased Items";

        // Grid
        dgvItems.AllowUserToAddRows = false;
        dgvItems.AllowUserToDeleteRows = false;
        dgvItems.AllowUserToResizeRows = false;
        dgvItems.BackgroundColor = Color.White;
        dgvItems.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = Color.MediumVioletRed,
            Font = new Font("Segoe UI", 9F, FontStyle.Bold),
            ForeColor = Color.White,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.True
        };
        dgvItems.ColumnHeadersHeight = 30;
        dgvItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        dgvItems.Columns.AddRange(new DataGridViewColumn[]
        {
            colProduct,
            colQuantity,
            colBuyingPrice,
            colSellingPrice,
            colSubtotal
        });
        dgvItems.DefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.Window,
            Font = new Font("Segoe UI", 9F),
            ForeColor = SystemColors.ControlText,
            SelectionBackColor = Color.DarkTurquoise,
            SelectionForeColor = Color.White,
            WrapMode = DataGridViewTriState.False
        };
        dgvItems.EnableHeadersVisualStyles = false;
        dgvItems.Location = new Point(25, 180);
        dgvItems.MultiSelect = false;
        dgvItems.Name = "dgvItems";
        dgvItems.ReadOnly = true;
        dgvItems.RowHeadersVisible = false;
        dgvItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvItems.Size = new Size(920, 290);
        dgvItems.TabIndex = 11;

        colProduct.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        colProduct.HeaderText = "Product";
        colProduct.Name = "colProduct";
        colProduct.ReadOnly = true;

        colQuantity.DefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleCenter
        };
        colQuantity.HeaderText = "Qty";
        colQuantity.Name = "colQuantity";
        colQuantity.ReadOnly = true;
        colQuantity.Width = 70;

        colBuyingPrice.DefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        colBuyingPrice.HeaderText = "Buying Price";
        colBuyingPrice.Name = "colBuyingPrice";
        colBuyingPrice.ReadOnly = true;
        colBuyingPrice.Width = 120;

        colSellingPrice.DefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        colSellingPrice.HeaderText = "Selling Price";
        colSellingPrice.Name = "colSellingPrice";
        colSellingPrice.ReadOnly = true;
        colSellingPrice.Width = 120;

        colSubtotal.DefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight
        };
        colSubtotal.HeaderText = "Subtotal";
        colSubtotal.Name = "colSubtotal";
        colSubtotal.ReadOnly = true;
        colSubtotal.Width = 130;

        // Grand total
        lblGrandTotalCaption.AutoSize = true;
        lblGrandTotalCaption.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        lblGrandTotalCaption.ForeColor = Color.MediumVioletRed;
        lblGrandTotalCaption.Location = new Point(25, 490);
        lblGrandTotalCaption.Name = "lblGrandTotalCaption";
        lblGrandTotalCaption.Size = new Size(91, 20);
        lblGrandTotalCaption.TabIndex = 12;
        lblGrandTotalCaption.Text = "Grand Total";

        lblGrandTotal.AutoSize = true;
        lblGrandTotal.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
        lblGrandTotal.ForeColor = Color.DarkCyan;
        lblGrandTotal.Location = new Point(25, 518);
        lblGrandTotal.Name = "lblGrandTotal";
        lblGrandTotal.Size = new Size(102, 30);
        lblGrandTotal.TabIndex = 13;
        lblGrandTotal.Text = "KES 0.00";

        // Bottom action buttons
        btnDelete.BackColor = Color.Firebrick;
        btnDelete.FlatAppearance.BorderSize = 0;
        btnDelete.FlatStyle = FlatStyle.Flat;
        btnDelete.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        btnDelete.ForeColor = Color.White;
        btnDelete.Location = new Point(650, 92);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(180, 36);
        btnDelete.TabIndex = 14;
        btnDelete.Text = "Delete Purchase";
        btnDelete.UseVisualStyleBackColor = false;

        btnClose.BackColor = Color.IndianRed;
        btnClose.FlatAppearance.BorderSize = 0;
        btnClose.FlatStyle = FlatStyle.Flat;
        btnClose.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        btnClose.ForeColor = Color.White;
        btnClose.Location = new Point(830, 515);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(115, 36);
        btnClose.TabIndex = 15;
        btnClose.Text = "Close";
        btnClose.UseVisualStyleBackColor = false;
        btnClose.Click += btnClose_Click;

        // Form
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.LightBlue;
        ClientSize = new Size(970, 575);

        Controls.Add(lblPurchaseNumber);
        Controls.Add(txtPurchaseNumber);

        Controls.Add(lblSupplier);
        Controls.Add(txtSupplier);

        Controls.Add(lblSupplierInvoice);
        Controls.Add(txtSupplierInvoice);

        Controls.Add(lblPurchaseDate);
        Controls.Add(txtPurchaseDate);

        Controls.Add(lblCreatedBy);
        Controls.Add(txtCreatedBy);

        Controls.Add(lblPurchasedItems);
        Controls.Add(dgvItems);

        Controls.Add(lblGrandTotalCaption);
        Controls.Add(lblGrandTotal);

        Controls.Add(btnDelete);
        Controls.Add(btnClose);

        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "PurchaseDetailsForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Purchase Details";

        ((System.ComponentModel.ISupportInitialize)dgvItems).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    
    private System.ComponentModel.IContainer components = null!;
 
    /// <summary>
    /// Disposes the components container when it is set, then lets the base form dispose the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }
}
