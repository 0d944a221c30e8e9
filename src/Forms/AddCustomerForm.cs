/*
 * Adds a customer at checkout by searching customers loaded once at construction and offering
 * in-memory suggestions as the name or phone text changes. Picking a suggestion sets
 * SelectedCustomer and locks both fields. Saving either confirms that pick or asks CustomerService
 * for a customer matching the typed values. Setting DialogResult to OK then ends the modal dialog.
 */
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class AddCustomerForm : Form
    {
        private Label lblTitle;
        private Label lblName;
        private Label lblPhone;

        private TextBox txtName;
        private TextBox txtPhone;

        private ListBox lstSuggestions;
        private Button btnSave;

        // Exposed so the caller knows which existing customer was picked (null = new customer)
        public Customer? SelectedCustomer { get; private set; }

        public string CustomerName => txtName.Text.Trim();
        public string Phone => txtPhone.Text.Trim();

        /// <summary>
        /// Snapshot taken once in the constructor, so customers added while the dialog is open do
        /// not appear as suggestions.
        /// </summary>
        private List<Customer> _customers = new();

        public AddCustomerForm()
        {
            // Must run before the handlers below are attached, because it creates the controls
            // they hook into.
            InitializeComponent();

            // Load customers on startup
            LoadCustomers();

            // Hook up real-time search
            txtName.TextChanged += TxtInput_TextChanged;
            txtPhone.TextChanged += TxtInput_TextChanged;
            lstSuggestions.Click += LstSuggestions_Click;
            lstSuggestions.KeyDown += LstSuggestions_KeyDown;
        }

        private void LoadCustomers()
        {
            // Runs the service's stored-number normalization before the list is read, so the
            // snapshot holds the numbers as they are after that step.
            CustomerService.NormalizeStoredPhoneNumbers();
            _customers = CustomerService.GetAllCustomers();
        }

        /// <summary>
        /// Reduces typed input to digits with a 254 prefix, for example "0712 345" becomes
        /// "254712345", "+254 712" becomes "254712" and "712" becomes "254712". Input with no
        /// digits gives an empty string.
        /// </summary>
        private static string NormalizeSearchPhone(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone))
                return string.Empty;

            var digits = new string(phone.Where(char.IsDigit).ToArray());
            if (digits.StartsWith("254")) return digits;
            if (digits.StartsWith("0")) return "254" + digits[1..];
            return digits.Length > 0 ? "254" + digits.TrimStart('0') : string.Empty;
        }

        // Filters suggestions as the user types
        private void TxtInput_TextChanged(object? sender, EventArgs e)
        {
            // Don't trigger search if one is already selected (Read-only state)
            if (txtName.ReadOnly || txtPhone.ReadOnly) return;

            string name = txtName.Text.Trim();
            string phone = txtPhone.Text.Trim();
            // Matching tries the raw prefix and the normalized prefix, so a local form and an
            // international form of the same number can both hit.
            var normalizedPhone = NormalizeSearchPhone(phone);

            // Hide list if both fields are empty
            if (string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(phone))
            {
                lstSuggestions.Visible = false;
                return;
            }

            // Filter: name contains search text OR phone starts with search text
            var matches = _customers
                .Where(c =>
                    (!string.IsNullOrWhiteSpace(name) && 
                     !string.IsNullOrWhiteSpace(c.Name) && 
                     c.Name.Contains(name, StringComparison.OrdinalIgnoreCase)) ||
                    (!string.IsNullOrWhiteSpace(phone) && 
                     !string.IsNullOrWhiteSpace(c.Phone) && 
                     (c.Phone.StartsWith(phone) || 
                      (!string.IsNullOrWhiteSpace(normalizedPhone) && c.Phone.StartsWith(normalizedPhone))))
                )
                .Take(8)
                .ToList();

            if (matches.Count == 0)
            {
                lstSuggestions.Visible = false;
                return;
            }

            // Replaces the whole data source on each keystroke, and the list shows at most eight
            // matches.
            lstSuggestions.DataSource = matches;
            lstSuggestions.DisplayMember = "Name";
            lstSuggestions.Visible = true;
        }

        // Sets the selected customer and populates fields
        private void SelectCustomer(Customer customer)
        {
            SelectedCustomer = customer;
            txtName.Text = customer.Name;
            txtPhone.Text = customer.Phone;

            // Make fields read-only so user can't change them after selection
            txtName.ReadOnly = true;
            txtPhone.ReadOnly = true;
            lstSuggestions.Visible = false;
        }

        private void LstSuggestions_Click(object? sender, EventArgs e)
        {
            if (lstSuggestions.SelectedItem is Customer customer)
                SelectCustomer(customer);
        }

        private void LstSuggestions_KeyDown(object? sender, KeyEventArgs e)
        {
            // Enter only picks a customer when a row is selected. Handled stops the key from being
            // processed further.
            if (e.KeyCode == Keys.Enter && lstSuggestions.SelectedItem is Customer customer)
            {
                SelectCustomer(customer);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the list but keeps the typed text. The next edit shows the list
                // again.
                lstSuggestions.Visible = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedCustomer != null)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                try
                {
                    // Runs only when nothing was picked and passes the trimmed field values. On an
                    // exception the warning is shown, DialogResult stays unset and the dialog
                    // remains open.
                    SelectedCustomer = CustomerService.SaveOrGetCustomer(CustomerName, Phone);
                    DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    CustomMessageBox.ShowBox("Could not be saved","An error occurred and customer could not be saved.",CustomMessageType.Warning);
                }
               
            }
        }

        /// <summary>
        /// btnSave is wired here rather than in the constructor, and the suggestion list starts
        /// hidden below the phone box.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblName = new Label();
            lblPhone = new Label();
            txtName = new TextBox();
            txtPhone = new TextBox();
            lstSuggestions = new ListBox();
            btnSave = new Button();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblTitle.Location = new Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(400, 50);
            lblTitle.TabIndex = 6;
            lblTitle.Text = "Add Customer";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            lblName.Location = new Point(20, 60);
            lblName.Name = "lblName";
            lblName.Size = new Size(100, 23);
            lblName.TabIndex = 5;
            lblName.Text = "Customer Name";
            // 
            // lblPhone
            // 
            lblPhone.Location = new Point(20, 120);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new Size(100, 23);
            lblPhone.TabIndex = 3;
            lblPhone.Text = "Phone Number";
            // 
            // txtName
            // 
            txtName.Location = new Point(20, 80);
            txtName.Name = "txtName";
            txtName.Size = new Size(340, 23);
            txtName.TabIndex = 4;
            // 
            // txtPhone
            // 
            txtPhone.Location = new Point(20, 140);
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new Size(340, 23);
            txtPhone.TabIndex = 2;
            // 
            // lstSuggestions
            // 
            lstSuggestions.Font = new Font("Segoe UI", 10F);
            lstSuggestions.Location = new Point(20, 170);
            lstSuggestions.Name = "lstSuggestions";
            lstSuggestions.Size = new Size(340, 89);
            lstSuggestions.TabIndex = 1;
            lstSuggestions.Visible = false;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.Cyan;
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Location = new Point(0, 275);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(400, 45);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save Customer";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // AddCustomerForm
            // 
            BackColor = Color.Plum;
            ClientSize = new Size(400, 320);
            Controls.Add(btnSave);
            Controls.Add(lstSuggestions);
            Controls.Add(txtPhone);
            Controls.Add(lblPhone);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddCustomerForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
