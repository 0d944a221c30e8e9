/*
 * Lists expenses for a date range (this month so far on opening) with their count and total. As in
 * ReportsForm, an Admin sees every user's expenses and any other role only their own. Changing
 * either date reloads the list.
 */
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class ExpensesReportForm : Form
    {
        private readonly User _currentUser;

        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private DataGridView dgvExpenses;
        private Label lblRecords;
        private Label lblTotal;
        private Button btnClose;

        public ExpensesReportForm(User currentUser)
        {
            _currentUser = currentUser;
            InitializeComponent();
            DataGridViewTheme.Apply(dgvExpenses);

            dtFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtTo.Value = DateTime.Today;
            dtFrom.ValueChanged += (s, e) => LoadExpenses();
            dtTo.ValueChanged += (s, e) => LoadExpenses();
            LoadExpenses();
        }

        private void LoadExpenses()
        {
            int? userId = _currentUser.Role == "Admin" ? null : _currentUser.Id;
            var expenses = ExpenseService.GetExpenses(dtFrom.Value, dtTo.Value, userId);

            dgvExpenses.Rows.Clear();
            foreach (var x in expenses)
                dgvExpenses.Rows.Add(x.ExpenseDate.ToString("dd/MM/yyyy"), x.Category, x.Description, x.Amount.ToString("N2"), x.CreatedBy);

            lblRecords.Text = $"Records Found: {expenses.Count}";
            lblTotal.Text = $"Total Expenses: KES {expenses.Sum(x => x.Amount):N2}";
        }

        private void InitializeComponent()
        {
            dtFrom = new DateTimePicker();
            dtTo = new DateTimePicker();
            dgvExpenses = new DataGridView();
            lblRecords = new Label();
            lblTotal = new Label();
            btnClose = new Button();

            SuspendLayout();
            Font = new Font("Segoe UI", 10F);

            Controls.Add(new Label { Text = "From", Location = new Point(15, 18), AutoSize = true });
            dtFrom.Format = DateTimePickerFormat.Short;
            dtFrom.Location = new Point(60, 14);
            dtFrom.Size = new Size(140, 25);

            Controls.Add(new Label { Text = "To", Location = new Point(220, 18), AutoSize = true });
            dtTo.Format = DateTimePickerFormat.Short;
            dtTo.Location = new Point(250, 14);
            dtTo.Size = new Size(140, 25);

            dgvExpenses.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvExpenses.Location = new Point(15, 52);
            dgvExpenses.Size = new Size(770, 390);
            dgvExpenses.ReadOnly = true;
            dgvExpenses.AllowUserToAddRows = false;
            dgvExpenses.AllowUserToDeleteRows = false;
            dgvExpenses.AllowUserToResizeRows = false;
            dgvExpenses.RowHeadersVisible = false;
            dgvExpenses.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvExpenses.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvExpenses.Columns.Add("Date", "Date");
            dgvExpenses.Columns.Add("Category", "Category");
            dgvExpenses.Columns.Add("Description", "Description");
            dgvExpenses.Columns.Add("Amount", "Amount (KES)");
            dgvExpenses.Columns.Add("CreatedBy", "Recorded By");
            dgvExpenses.Columns["Description"].FillWeight = 200;
            dgvExpenses.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            lblRecords.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblRecords.AutoSize = true;
            lblRecords.Location = new Point(15, 458);

            lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblTotal.AutoSize = true;
            lblTotal.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblTotal.Location = new Point(200, 455);

            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.BackColor = Color.IndianRed;
            btnClose.ForeColor = Color.White;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(685, 450);
            btnClose.Size = new Size(100, 35);
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;

            ClientSize = new Size(800, 500);
            Controls.AddRange(new Control[] { dtFrom, dtTo, dgvExpenses, lblRecords, lblTotal, btnClose });
            CancelButton = btnClose;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Expenses Report";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
