/*
 * Shows a discount dialog for a cart subtotal and returns the chosen discount through
 * SelectedDiscount. The constructor builds the controls, clamps the subtotal, loads any existing
 * discount and draws the first preview. Every radio or text change reruns UpdateSummary, which
 * clamps the entry silently for the preview and only shows hints. btnApply_Click checks the same
 * entry strictly, builds a new CartDiscount and closes with OK.
 */
using System.Globalization;
using DalriZo.Models;

namespace DalriZo.Forms;

public class DiscountForm : Form
{
    /// <summary>
    /// Holds the discount passed in, or an empty one, until Apply replaces it, so after Cancel the
    /// caller gets back what it supplied.
    /// </summary>
    public CartDiscount SelectedDiscount { get; private set; }

    /// <summary>
    /// Controls must exist before LoadDiscount, and _subTotal must be set first, because checking a
    /// radio button there runs UpdateSummary.
    /// </summary>
    public DiscountForm(decimal subTotal, CartDiscount existingDiscount = null)
    {
        InitializeComponent();
        // A negative subtotal becomes 0, so the subtotal hint shows and Apply refuses.
        _subTotal = Math.Max(0m, subTotal);
        SelectedDiscount = existingDiscount ?? new();
        LoadDiscount();
        UpdateSummary();
    }

    private void LoadDiscount()
    {
        if (SelectedDiscount == null)
        {
            SelectedDiscount = new CartDiscount();
        }

        if (SelectedDiscount.IsApplied)
        {
            if (SelectedDiscount.Type == DiscountType.FixedAmount)
            {
                rbFixedAmount.Checked = true;
            }
            else
            {
                rbPercentage.Checked = true;
            }

            // With "0.##", 12.5 shows as "12.5" and 10 as "10". Setting Text runs UpdateSummary
            // through TextChanged.
            txtDiscountValue.Text = SelectedDiscount.Value.ToString("0.##", CultureInfo.InvariantCulture);
        }
        else
        {
            rbFixedAmount.Checked = true;
            txtDiscountValue.Text = string.Empty;
        }
    }

    private void rbFixedAmount_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged fires on both the button being cleared and the one being checked, so only
        // the newly checked one acts.
        if (!rbFixedAmount.Checked) return;
        lblValueSuffix.Text = "KES";
        UpdateSummary();
    }

    private void rbPercentage_CheckedChanged(object sender, EventArgs e)
    {
        if (!rbPercentage.Checked) return;
        lblValueSuffix.Text = "%";
        UpdateSummary();
    }

    private void txtDiscountValue_TextChanged(object sender, EventArgs e)
    {
        UpdateSummary();
    }

    private void UpdateSummary()
    {
        lblValidation.Text = string.Empty;
        lblSubtotalValue.Text = $"KES {_subTotal:N2}";

        // Invariant culture reads "1,000.50" as 1000.50. Empty or unparsable text previews as a
        // zero discount.
        if (!decimal.TryParse(txtDiscountValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
        {
            value = 0m;
        }

        if (value < 0) value = 0m;

        // Keeps the value before the caps below, so the hints can compare what was typed while the
        // preview uses the capped value.
        decimal enteredValue = value;

        decimal discountAmount = 0m;

        if (rbFixedAmount.Checked)
        {
            if (value > _subTotal) value = _subTotal;
            discountAmount = value;
        }
        else
        {
            if (value > 100) value = 100;
            // With a subtotal of 1234.50 and 15%, 185.175 rounds to 185.18.
            discountAmount = Math.Round(_subTotal * value / 100m, 2, MidpointRounding.AwayFromZero);
        }

        decimal totalAfterDiscount = Math.Max(0m, _subTotal - discountAmount);

        lblDiscountValueDisplay.Text = $"-KES {discountAmount:N2}";
        lblTotalValue.Text = $"KES {totalAfterDiscount:N2}";

        // Mild validation hints
        if (_subTotal <= 0m)
        {
            lblValidation.Text = "Cart subtotal must be greater than zero.";
            return;
        }

        // An empty box shows no hint, only the zero preview.
        if (string.IsNullOrWhiteSpace(txtDiscountValue.Text))
        {
            return;
        }

        if (rbPercentage.Checked && enteredValue > 100m)
        {
            lblValidation.Text = "Percentage discount cannot exceed 100%.";
        }

        if (rbFixedAmount.Checked && enteredValue > _subTotal)
        {
            lblValidation.Text = "Discount cannot exceed the subtotal.";
        }
    }

    /// <summary>
    /// Unlike the preview, nothing is capped here: each bad entry leaves the dialog open and
    /// selects the text for retyping, and zero is rejected.
    /// </summary>
    private void btnApply_Click(object sender, EventArgs e)
    {
        lblValidation.Text = string.Empty;
        if (_subTotal <= 0m)
        {
            lblValidation.Text = "Cart subtotal must be greater than zero.";
            return;
        }

        if (!decimal.TryParse(txtDiscountValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var rawValue))
        {
            lblValidation.Text = "Enter a valid discount value.";
            txtDiscountValue.Focus();
            txtDiscountValue.SelectAll();
            return;
        }

        if (rawValue <= 0m)
        {
            lblValidation.Text = "Discount must be greater than zero.";
            txtDiscountValue.Focus();
            txtDiscountValue.SelectAll();
            return;
        }

        decimal calculatedAmount;

        if (rbFixedAmount.Checked)
        {
            if (rawValue > _subTotal)
            {
                lblValidation.Text = "Discount cannot exceed the subtotal.";
                txtDiscountValue.Focus();
                txtDiscountValue.SelectAll();
                return;
            }

            calculatedAmount = rawValue;
        }
        else
        {
            if (rawValue > 100m)
            {
                lblValidation.Text = "Percentage discount cannot exceed 100%.";
                txtDiscountValue.Focus();
                txtDiscountValue.SelectAll();
                return;
            }

            calculatedAmount = Math.Round(_subTotal * rawValue / 100m, 2, MidpointRounding.AwayFromZero);
        }

        // Value stays as typed, e.g. 15 for 15%, while CalculatedAmount is in shillings for the
        // current subtotal.
        SelectedDiscount = new CartDiscount
        {
            IsApplied = true,
            Type = rbFixedAmount.Checked ? DiscountType.FixedAmount : DiscountType.Percentage,
            Value = rawValue,
            CalculatedAmount = calculatedAmount
        };

        // Close ends a modal ShowDialog, which returns OK to the caller.
        DialogResult = DialogResult.OK;
        Close();
    }

    private readonly decimal _subTotal;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each handler is attached after its control's initial values are set, so
    /// rbFixedAmount.Checked = true raises no event during the build. AcceptButton sends Enter to
    /// Apply, and CancelButton makes Escape close the dialog with Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        lblTitle = new Label();
        grpDiscountType = new GroupBox();
        rbFixedAmount = new RadioButton();
        rbPercentage = new RadioButton();
        lblDiscountValue = new Label();
        txtDiscountValue = new TextBox();
        grpSummary = new GroupBox();
        lblSubtotalCaption = new Label();
        lblSubtotalValue = new Label();
        lblDiscountCaption = new Label();
        lblDiscountValueDisplay = new Label();
        lblDivider = new Label();
        lblTotalCaption = new Label();
        lblTotalValue = new Label();
        lblValidation = new Label();
        btnApply = new Button();
        btnCancel = new Button();
        label1 = new Label();
        lblValueSuffix = new Label();
        grpDiscountType.SuspendLayout();
        grpSummary.SuspendLayout();
        SuspendLayout();
        // 
        // lblTitle
        // 
        lblTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
        lblTitle.Location = new Point(20, 15);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(450, 35);
        lblTitle.TabIndex = 0;
        lblTitle.Text = "Apply Discount";
        lblTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // grpDiscountType
        // 
        grpDiscountType.Controls.Add(rbFixedAmount);
        grpDiscountType.Controls.Add(rbPercentage);
        grpDiscountType.Location = new Point(20, 60);
        grpDiscountType.Name = "grpDiscountType";
        grpDiscountType.Size = new Size(450, 75);
        grpDiscountType.TabIndex = 1;
        grpDiscountType.TabStop = false;
        grpDiscountType.Text = "Discount Type";
        // 
        // rbFixedAmount
        // 
        rbFixedAmount.AutoSize = true;
        rbFixedAmount.Checked = true;
        rbFixedAmount.Location = new Point(25, 32);
        rbFixedAmount.Name = "rbFixedAmount";
        rbFixedAmount.Size = new Size(129, 19);
        rbFixedAmount.TabIndex = 0;
        rbFixedAmount.TabStop = true;
        rbFixedAmount.Text = "Fixed Amount (KES)";
        rbFixedAmount.UseVisualStyleBackColor = true;
        rbFixedAmount.CheckedChanged += rbFixedAmount_CheckedChanged;
        // 
        // rbPercentage
        // 
        rbPercentage.AutoSize = true;
        rbPercentage.Location = new Point(245, 32);
        rbPercentage.Name = "rbPercentage";
        rbPercentage.Size = new Size(105, 19);
        rbPercentage.TabIndex = 1;
        rbPercentage.Text = "Percentage (%)";
        rbPercentage.UseVisualStyleBackColor = true;
        rbPercentage.CheckedChanged += rbPercentage_CheckedChanged;
        // 
        // lblDiscountValue
        // 
        lblDiscountValue.AutoSize = true;
        lblDiscountValue.BackColor = Color.Plum;
        lblDiscountValue.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
        lblDiscountValue.Location = new Point(158, 138);
        lblDiscountValue.Name = "lblDiscountValue";
        lblDiscountValue.Size = new Size(125, 21);
        lblDiscountValue.TabIndex = 2;
        lblDiscountValue.Text = "Discount Value";
        // 
        // txtDiscountValue
        // 
        txtDiscountValue.BackColor = Color.White;
        txtDiscountValue.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        txtDiscountValue.Location = new Point(134, 191);
        txtDiscountValue.Name = "txtDiscountValue";
        txtDiscountValue.PlaceholderText = "Amount or Percentage";
        txtDiscountValue.Size = new Size(177, 25);
        txtDiscountValue.TabIndex = 2;
        txtDiscountValue.TextAlign = HorizontalAlignment.Center;
        txtDiscountValue.TextChanged += txtDiscountValue_TextChanged;
        // 
        // grpSummary
        // 
        grpSummary.Controls.Add(lblSubtotalCaption);
        grpSummary.Controls.Add(lblSubtotalValue);
        grpSummary.Controls.Add(lblDiscountCaption);
        grpSummary.Controls.Add(lblDiscountValueDisplay);
        grpSummary.Controls.Add(lblDivider);
        grpSummary.Controls.Add(lblTotalCaption);
        grpSummary.Controls.Add(lblTotalValue);
        grpSummary.Location = new Point(20, 220);
        grpSummary.Name = "grpSummary";
        grpSummary.Size = new Size(450, 150);
        grpSummary.TabIndex = 4;
        grpSummary.TabStop = false;
        grpSummary.Text = "Order Summary";
        // 
        // lblSubtotalCaption
        // 
        lblSubtotalCaption.AutoSize = true;
        lblSubtotalCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblSubtotalCaption.Location = new Point(20, 30);
        lblSubtotalCaption.Name = "lblSubtotalCaption";
        lblSubtotalCaption.Size = new Size(54, 15);
        lblSubtotalCaption.TabIndex = 0;
        lblSubtotalCaption.Text = "Subtotal";
        // 
        // lblSubtotalValue
        // 
        lblSubtotalValue.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblSubtotalValue.Location = new Point(250, 30);
        lblSubtotalValue.Name = "lblSubtotalValue";
        lblSubtotalValue.Size = new Size(170, 20);
        lblSubtotalValue.TabIndex = 1;
        lblSubtotalValue.Text = "KES 0.00";
        lblSubtotalValue.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblDiscountCaption
        // 
        lblDiscountCaption.AutoSize = true;
        lblDiscountCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblDiscountCaption.Location = new Point(20, 60);
        lblDiscountCaption.Name = "lblDiscountCaption";
        lblDiscountCaption.Size = new Size(56, 15);
        lblDiscountCaption.TabIndex = 2;
        lblDiscountCaption.Text = "Discount";
        // 
        // lblDiscountValueDisplay
        // 
        lblDiscountValueDisplay.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        lblDiscountValueDisplay.ForeColor = Color.DarkRed;
        lblDiscountValueDisplay.Location = new Point(250, 60);
        lblDiscountValueDisplay.Name = "lblDiscountValueDisplay";
        lblDiscountValueDisplay.Size = new Size(170, 20);
        lblDiscountValueDisplay.TabIndex = 3;
        lblDiscountValueDisplay.Text = "-KES 0.00";
        lblDiscountValueDisplay.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblDivider
        // 
        lblDivider.Font = new Font("Segoe UI", 9F);
        lblDivider.Location = new Point(20, 88);
        lblDivider.Name = "lblDivider";
        lblDivider.Size = new Size(400, 15);
        lblDivider.TabIndex = 4;
        lblDivider.Text = "____________________________________________";
        // 
        // lblTotalCaption
        // 
        lblTotalCaption.AutoSize = true;
        lblTotalCaption.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        lblTotalCaption.Location = new Point(20, 112);
        lblTotalCaption.Name = "lblTotalCaption";
        lblTotalCaption.Size = new Size(50, 19);
        lblTotalCaption.TabIndex = 0;
        lblTotalCaption.Text = "TOTAL";
        // 
        // lblTotalValue
        // 
        lblTotalValue.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        lblTotalValue.ForeColor = Color.DarkGreen;
        lblTotalValue.Location = new Point(250, 108);
        lblTotalValue.Name = "lblTotalValue";
        lblTotalValue.Size = new Size(170, 25);
        lblTotalValue.TabIndex = 0;
        lblTotalValue.Text = "KES 0.00";
        lblTotalValue.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblValidation
        // 
        lblValidation.ForeColor = Color.DarkRed;
        lblValidation.Location = new Point(20, 380);
        lblValidation.Name = "lblValidation";
        lblValidation.Size = new Size(450, 35);
        lblValidation.TabIndex = 0;
        lblValidation.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // btnApply
        // 
        btnApply.BackColor = Color.FromArgb(21, 97, 95);
        btnApply.FlatStyle = FlatStyle.Flat;
        btnApply.ForeColor = Color.White;
        btnApply.Location = new Point(360, 418);
        btnApply.Name = "btnApply";
        btnApply.Size = new Size(110, 38);
        btnApply.TabIndex = 4;
        btnApply.Text = "Apply Discount";
        btnApply.UseVisualStyleBackColor = false;
        btnApply.Click += btnApply_Click;
        // 
        // btnCancel
        // 
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(20, 418);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(110, 38);
        btnCancel.TabIndex = 3;
        btnCancel.Text = "Cancel";
        btnCancel.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        label1.Font = new Font("Segoe UI", 9F);
        label1.Location = new Point(134, 163);
        label1.Name = "label1";
        label1.Size = new Size(177, 21);
        label1.TabIndex = 5;
        label1.Text = "Enter discount value below";
        label1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblValueSuffix
        // 
        lblValueSuffix.AutoSize = true;
        lblValueSuffix.BackColor = Color.Plum;
        lblValueSuffix.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
        lblValueSuffix.Location = new Point(315, 191);
        lblValueSuffix.Name = "lblValueSuffix";
        lblValueSuffix.Size = new Size(38, 21);
        lblValueSuffix.TabIndex = 6;
        lblValueSuffix.Text = "KES";
        // 
        // DiscountForm
        // 
        AcceptButton = btnApply;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Plum;
        CancelButton = btnCancel;
        ClientSize = new Size(490, 485);
        Controls.Add(lblValueSuffix);
        Controls.Add(label1);
        Controls.Add(lblTitle);
        Controls.Add(grpDiscountType);
        Controls.Add(lblDiscountValue);
        Controls.Add(txtDiscountValue);
        Controls.Add(grpSummary);
        Controls.Add(lblValidation);
        Controls.Add(btnCancel);
        Controls.Add(btnApply);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DiscountForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Apply Discount";
        grpDiscountType.ResumeLayout(false);
        grpDiscountType.PerformLayout();
        grpSummary.ResumeLayout(false);
        grpSummary.PerformLayout();
        ResumeLayout(false);
        PerformLayout();

    }
    /// <summary>
    /// These controls are created in InitializeComponent, so the handlers and LoadDiscount can use
    /// them only after the constructor has called it.
    /// </summary>
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.GroupBox grpDiscountType;
    private System.Windows.Forms.RadioButton rbFixedAmount;
    private System.Windows.Forms.RadioButton rbPercentage;
    private System.Windows.Forms.Label lblDiscountValue;
    private System.Windows.Forms.TextBox txtDiscountValue;
    private System.Windows.Forms.GroupBox grpSummary;
    private System.Windows.Forms.Label lblSubtotalCaption;
    private System.Windows.Forms.Label lblSubtotalValue;
    private System.Windows.Forms.Label lblDiscountCaption;
    private System.Windows.Forms.Label lblDiscountValueDisplay;
    private System.Windows.Forms.Label lblDivider;
    private System.Windows.Forms.Label lblTotalCaption;
    private System.Windows.Forms.Label lblTotalValue;
    private System.Windows.Forms.Label lblValidation;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label label1;
    private Label lblValueSuffix;
    private System.ComponentModel.IContainer components = null;
}
