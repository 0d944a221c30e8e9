/*
 * Records one expense for the signed-in user: date, category, amount and description. The
 * category box lists the saved expense categories and also takes a new name, which is saved as a
 * category with the expense. A saved expense closes the dialog with OK.
 */
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class ExpenseForm : Form
    {
        private readonly User _currentUser;

        private DateTimePicker dtpDate;
        private ComboBox cmbCategory;
        private TextBox txtAmount;
        private TextBox txtDescription;
        private Button btnSave;
        private Button btnCancel;

        public ExpenseForm(User currentUser)
        {
            _currentUser = currentUser;
            InitializeComponent();
            cmbCategory.Items.AddRange(ExpenseService.GetCategories().ToArray());
        }

        private void btnSave_Click(object? sender, EventArgs e)
        {
            string category = cmbCategory.Text.Trim();
            string description = txtDescription.Text.Trim();

            if (category.Length == 0)
            {
                CustomMessageBox.ShowBox("Category Required", "Please choose or type an expense category.", CustomMessageType.Warning);
                cmbCategory.Focus();
                return;
            }

            if (!decimal.TryParse(txtAmount.Text.Trim(), out decimal amount) || amount <= 0)
            {
                CustomMessageBox.ShowBox("Invalid Amount", "Please enter an amount greater than zero.", CustomMessageType.Warning);
                txtAmount.Focus();
                txtAmount.SelectAll();
                return;
            }

            if (description.Length == 0)
            {
                CustomMessageBox.ShowBox("Description Required", "Please describe the expense.", CustomMessageType.Warning);
                txtDescription.Focus();
                return;
            }

            try
            {
                if (!cmbCategory.Items.Contains(category))
                    ExpenseService.AddCategory(category);

                ExpenseService.AddExpense(dtpDate.Value.Date, amount, description, category, _currentUser.Id);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox("Expense Not Saved", $"The expense could not be saved.\n\n{ex.Message}", CustomMessageType.Error);
                return;
            }

            CustomMessageBox.ShowBox("Expense Saved", $"Expense of KES {amount:N2} recorded.", CustomMessageType.Success);
            DialogResult = DialogResult.OK;
            Close();
        }

        private static void AddCaption(Control parent, string text, int top)
        {
            parent.Controls.Add(new Label { Text = text, Location = new Point(20, top), AutoSize = true, ForeColor = Color.DimGray });
        }

        private void InitializeComponent()
        {
            dtpDate = new DateTimePicker();
            cmbCategory = new ComboBox();
            txtAmount = new TextBox();
            txtDescription = new TextBox();
            btnSave = new Button();
            btnCancel = new Button();

            SuspendLayout();
            Font = new Font("Segoe UI", 10F);

            AddCaption(this, "Date", 15);
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Value = DateTime.Today;
            dtpDate.Location = new Point(20, 37);
            dtpDate.Size = new Size(320, 25);

            AddCaption(this, "Category", 72);
            cmbCategory.DropDownStyle = ComboBoxStyle.DropDown;
            cmbCategory.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCategory.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCategory.Location = new Point(20, 94);
            cmbCategory.Size = new Size(320, 25);

            AddCaption(this, "Amount (KES)", 129);
            txtAmount.Location = new Point(20, 151);
            txtAmount.Size = new Size(320, 25);

            AddCaption(this, "Description", 186);
            txtDescription.Multiline = true;
            txtDescription.Location = new Point(20, 208);
            txtDescription.Size = new Size(320, 70);

            btnSave.BackColor = Color.Green;
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(20, 295);
            btnSave.Size = new Size(100, 35);
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;

            btnCancel.BackColor = Color.IndianRed;
            btnCancel.ForeColor = Color.White;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(240, 295);
            btnCancel.Size = new Size(100, 35);
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;

            ClientSize = new Size(360, 345);
            Controls.AddRange(new Control[] { dtpDate, cmbCategory, txtAmount, txtDescription, btnSave, btnCancel });
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Record Expense";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
