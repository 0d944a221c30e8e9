/*
 * Lists the shop's customers and adds, edits or deletes them through CustomerService, which checks
 * the name and phone, normalises the phone and refuses duplicates and the deletion of a customer
 * with sales. Picking a row loads it into the name and phone boxes for Update or Delete; Clear
 * returns to adding. The grid is reloaded from the service after every change.
 */
using System.ComponentModel;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class CustomersForm : Form
    {
        private Label lblName;
        private Label lblPhone;
        private TextBox txtName;
        private TextBox txtPhone;
        private DataGridView dgvCustomers;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private Button btnClear;
        private Button btnClose;

        private Customer _selected;

        private IContainer components = null;

        public CustomersForm()
        {
            InitializeComponent();
            DataGridViewTheme.Apply(dgvCustomers);
            dgvCustomers.CellClick += DgvCustomers_CellClick;
            dgvCustomers.DataBindingComplete += (s, e) => FormatGrid();
            LoadCustomers();
        }

        private void LoadCustomers()
        {
            try
            {
                CustomerService.NormalizeStoredPhoneNumbers();
                dgvCustomers.DataSource = null;
                dgvCustomers.DataSource = CustomerService.GetAllCustomers();
                DataGridViewTheme.Apply(dgvCustomers);
                FormatGrid();
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Load Customers",
                    $"The customer list could not be loaded.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }

            ClearEditor();
        }

        // Runs after every bind, as the columns may be generated only once the grid is shown.
        private void FormatGrid()
        {
            if (dgvCustomers.Columns["Id"] != null)
                dgvCustomers.Columns["Id"].Visible = false;
            if (dgvCustomers.Columns["CreatedAt"] != null)
                dgvCustomers.Columns["CreatedAt"].HeaderText = "Added On";
            dgvCustomers.ClearSelection();
        }

        private void ClearEditor()
        {
            _selected = null;
            txtName.Clear();
            txtPhone.Clear();
            btnAdd.Enabled = true;
            btnUpdate.Enabled = false;
            btnDelete.Enabled = false;
        }

        private void DgvCustomers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgvCustomers.Rows[e.RowIndex].DataBoundItem is not Customer customer)
                return;

            _selected = customer;
            txtName.Text = customer.Name;
            txtPhone.Text = customer.Phone;
            btnAdd.Enabled = false;
            btnUpdate.Enabled = true;
            btnDelete.Enabled = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                CustomerService.AddCustomer(txtName.Text, txtPhone.Text);
                LoadCustomers();
                CustomMessageBox.ShowBox(
                    "Customer Added",
                    "The customer has been added successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox("Unable to Add Customer", ex.Message, CustomMessageType.Warning);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!HasSelection())
                return;

            try
            {
                CustomerService.UpdateCustomer(_selected.Id, txtName.Text, txtPhone.Text);
                LoadCustomers();
                CustomMessageBox.ShowBox(
                    "Customer Updated",
                    "The customer has been updated successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox("Unable to Update Customer", ex.Message, CustomMessageType.Warning);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!HasSelection())
                return;

            try
            {
                if (!CustomerService.CanDeleteCustomer(_selected.Id, out string reason))
                {
                    CustomMessageBox.ShowBox("Customer Cannot Be Deleted", reason, CustomMessageType.Warning);
                    return;
                }

                if (CustomQuestionBox.ShowBox(
                        "Delete Customer",
                        $"Are you sure you want to delete customer '{_selected.Name}'?") != DialogResult.Yes)
                    return;

                CustomerService.DeleteCustomer(_selected.Id);
                LoadCustomers();
                CustomMessageBox.ShowBox(
                    "Customer Deleted",
                    "The customer has been deleted successfully.",
                    CustomMessageType.Success);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox("Unable to Delete Customer", ex.Message, CustomMessageType.Error);
            }
        }

        private bool HasSelection()
        {
            if (_selected != null)
                return true;

            CustomMessageBox.ShowBox(
                "No Customer Selected",
                "Please select a customer before continuing.",
                CustomMessageType.Warning);
            return false;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvCustomers.ClearSelection();
            ClearEditor();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private static Button ActionButton(string name, string text, Color back, int x, int y, int tab)
        {
            return new Button
            {
                BackColor = back,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.White,
                Location = new Point(x, y),
                Name = name,
                Size = new Size(100, 30),
                TabIndex = tab,
                Text = text,
                UseVisualStyleBackColor = false
            };
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            lblPhone = new Label();
            txtName = new TextBox();
            txtPhone = new TextBox();
            dgvCustomers = new DataGridView();
            btnAdd = ActionButton("btnAdd", "Add", Color.Green, 460, 36, 2);
            btnUpdate = ActionButton("btnUpdate", "Update", Color.DeepSkyBlue, 566, 36, 3);
            btnClear = ActionButton("btnClear", "Clear", Color.SlateGray, 672, 36, 4);
            btnDelete = ActionButton("btnDelete", "Delete", Color.Firebrick, 20, 410, 6);
            btnClose = ActionButton("btnClose", "Close", Color.OrangeRed, 672, 410, 7);
            ((ISupportInitialize)dgvCustomers).BeginInit();
            SuspendLayout();

            lblName.AutoSize = true;
            lblName.Location = new Point(20, 18);
            lblName.Name = "lblName";
            lblName.Text = "Customer Name";

            txtName.Location = new Point(20, 40);
            txtName.Name = "txtName";
            txtName.Size = new Size(220, 23);
            txtName.TabIndex = 0;

            lblPhone.AutoSize = true;
            lblPhone.Location = new Point(250, 18);
            lblPhone.Name = "lblPhone";
            lblPhone.Text = "Phone (07XXXXXXXX)";

            txtPhone.Location = new Point(250, 40);
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new Size(200, 23);
            txtPhone.TabIndex = 1;

            dgvCustomers.AllowUserToAddRows = false;
            dgvCustomers.AllowUserToDeleteRows = false;
            dgvCustomers.AllowUserToResizeRows = false;
            dgvCustomers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCustomers.BackgroundColor = Color.White;
            dgvCustomers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCustomers.Location = new Point(20, 80);
            dgvCustomers.MultiSelect = false;
            dgvCustomers.Name = "dgvCustomers";
            dgvCustomers.ReadOnly = true;
            dgvCustomers.RowHeadersVisible = false;
            dgvCustomers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCustomers.Size = new Size(752, 320);
            dgvCustomers.TabIndex = 5;

            btnAdd.Click += btnAdd_Click;
            btnUpdate.Click += btnUpdate_Click;
            btnClear.Click += btnClear_Click;
            btnDelete.Click += btnDelete_Click;
            btnClose.Click += btnClose_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(792, 455);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblPhone);
            Controls.Add(txtPhone);
            Controls.Add(btnAdd);
            Controls.Add(btnUpdate);
            Controls.Add(btnClear);
            Controls.Add(dgvCustomers);
            Controls.Add(btnDelete);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomersForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Customers";
            ((ISupportInitialize)dgvCustomers).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
