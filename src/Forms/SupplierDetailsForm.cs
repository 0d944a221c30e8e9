/*
 * Adds a supplier (User) or edits one (User, Supplier). Save passes the entered details to
 * SupplierService.AddSupplier or UpdateSupplier, which checks the role, refuses duplicate names and
 * normalises or refuses the phone. The dialog returns OK only after the service saved; on any
 * refusal its message is shown and the dialog stays open with the input kept.
 */
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class SupplierDetailsForm : Form
    {
        private readonly User _currentUser;
        private readonly Supplier _supplier;

        private Label lblName;
        private Label lblContactPerson;
        private Label lblPhone;
        private Label lblEmail;
        private Label lblAddress;
        private Label lblNotes;
        private TextBox txtName;
        private TextBox txtContactPerson;
        private TextBox txtPhone;
        private TextBox txtEmail;
        private TextBox txtAddress;
        private TextBox txtNotes;
        private Button btnSave;
        private Button btnCancel;

        public SupplierDetailsForm(User currentUser) : this(currentUser, null)
        {
        }

        public SupplierDetailsForm(User currentUser, Supplier supplier)
        {
            InitializeComponent();
            _currentUser = currentUser;
            _supplier = supplier;

            if (supplier != null)
            {
                Text = $"Edit Supplier - {supplier.SupplierCode}";
                txtName.Text = supplier.Name;
                txtContactPerson.Text = supplier.ContactPerson;
                txtPhone.Text = supplier.Phone;
                txtEmail.Text = supplier.Email;
                txtAddress.Text = supplier.Address;
                txtNotes.Text = supplier.Notes;
            }
        }

        private static string OrNull(TextBox box)
        {
            return string.IsNullOrWhiteSpace(box.Text) ? null : box.Text.Trim();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                CustomMessageBox.ShowBox(
                    "Supplier Name Required",
                    "Please enter the supplier's name before saving.",
                    CustomMessageType.Warning);
                txtName.Focus();
                return;
            }

            // A fresh object each time, so a refused save leaves the caller's supplier untouched.
            var supplier = new Supplier
            {
                Name = txtName.Text.Trim(),
                ContactPerson = OrNull(txtContactPerson),
                Phone = OrNull(txtPhone),
                Email = OrNull(txtEmail),
                Address = OrNull(txtAddress),
                Notes = OrNull(txtNotes)
            };

            try
            {
                if (_supplier == null)
                {
                    SupplierService.AddSupplier(_currentUser, supplier);
                }
                else
                {
                    supplier.Id = _supplier.Id;
                    supplier.SupplierCode = _supplier.SupplierCode;
                    supplier.IsActive = _supplier.IsActive;
                    supplier.CreatedBy = _supplier.CreatedBy;
                    supplier.CreatedAt = _supplier.CreatedAt;
                    SupplierService.UpdateSupplier(_currentUser, supplier);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (UnauthorizedAccessException ex)
            {
                CustomMessageBox.ShowBox("Access Denied", ex.Message, CustomMessageType.Warning);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox("Unable to Save Supplier", ex.Message, CustomMessageType.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            lblContactPerson = new Label();
            lblPhone = new Label();
            lblEmail = new Label();
            lblAddress = new Label();
            lblNotes = new Label();
            txtName = new TextBox();
            txtContactPerson = new TextBox();
            txtPhone = new TextBox();
            txtEmail = new TextBox();
            txtAddress = new TextBox();
            txtNotes = new TextBox();
            btnSave = new Button();
            btnCancel = new Button();
            SuspendLayout();

            var rows = new (Label label, TextBox box, string name, string caption, int height)[]
            {
                (lblName, txtName, "Name", "Supplier Name *", 23),
                (lblContactPerson, txtContactPerson, "ContactPerson", "Contact Person", 23),
                (lblPhone, txtPhone, "Phone", "Phone (07XXXXXXXX)", 23),
                (lblEmail, txtEmail, "Email", "Email", 23),
                (lblAddress, txtAddress, "Address", "Address", 23),
                (lblNotes, txtNotes, "Notes", "Notes", 60)
            };

            int y = 15;
            int tab = 0;
            foreach (var row in rows)
            {
                row.label.AutoSize = true;
                row.label.Location = new Point(20, y);
                row.label.Name = "lbl" + row.name;
                row.label.Text = row.caption;
                y += 20;

                row.box.Name = "txt" + row.name;
                row.box.Location = new Point(20, y);
                row.box.Multiline = row.box.AcceptsReturn = row.height > 23;
                row.box.Size = new Size(340, row.height);
                row.box.TabIndex = tab++;
                y += row.height + 10;

                Controls.Add(row.label);
                Controls.Add(row.box);
            }

            btnSave.BackColor = Color.Green;
            btnSave.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(150, y + 5);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 34);
            btnSave.TabIndex = tab++;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;

            btnCancel.BackColor = Color.OrangeRed;
            btnCancel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnCancel.ForeColor = Color.White;
            btnCancel.Location = new Point(260, y + 5);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 34);
            btnCancel.TabIndex = tab;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;

            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(380, y + 55);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SupplierDetailsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Supplier";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
