/*
 * Shows the shop's suppliers in a read-only grid, filters them by search text and opens dialogs to
 * add or edit them or to switch them between active and disabled. LoadSuppliers fetches the full
 * list from SupplierService into _allSuppliers and binds it to the grid through _bindingSource.
 * The search box only swaps the binding source's list, which makes the grid rebind. Every rebind
 * runs DgvSuppliers_DataBindingComplete, which refills the extra Status column and greys out
 * disabled rows. Any successful add, edit, enable or disable calls LoadSuppliers again, so the
 * grid always shows the service's current data afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;

namespace DalriZo.Forms
{
    public class SuppliersForm : Form
    {
        private readonly User _currentUser;

        private Label lblSearch;
        private TextBox txtSearch;
        private DataGridView dgvSuppliers;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDisable;
        private Button btnClose;

        /// <summary>
        /// The full, unfiltered list from the last load. Search always filters this list rather
        /// than what the grid shows, so deleting characters from the search widens the result
        /// again.
        /// </summary>
        private List<Supplier> _allSuppliers = new List<Supplier>();
        /// <summary>
        /// Sits between the grid and whichever list is current. Filtering only replaces DataSource
        /// here and never rebinds the grid itself.
        /// </summary>
        private readonly BindingSource _bindingSource = new BindingSource();

        private IContainer? components = null;

        public SuppliersForm(User currentUser)
        {
            InitializeComponent();

            // The current user is kept for the details dialogs and the enable/disable calls, which
            // take it as their first argument.
            _currentUser = currentUser;

            txtSearch.TextChanged += TxtSearch_TextChanged;

            // These handlers are attached before the first LoadSuppliers, so any binding the first
            // load raises already goes through them.
            dgvSuppliers.DataBindingComplete += DgvSuppliers_DataBindingComplete;
            dgvSuppliers.SelectionChanged += DgvSuppliers_SelectionChanged;

            LoadSuppliers();
        }

        /// <summary>
        /// Runs once from the constructor and again after each successful change. The stored phone
        /// numbers are normalized before every fetch, so the list read afterwards reflects that
        /// step.
        /// </summary>
        private void LoadSuppliers()
        {
            SupplierService.NormalizeStoredPhoneNumbers();
            _allSuppliers = SupplierService.GetAllSuppliers();

            TxtSearch_TextChanged(this, EventArgs.Empty);

            dgvSuppliers.DataSource = _bindingSource;

            DataGridViewTheme.Apply(dgvSuppliers);

            // The grid's columns exist only after DataSource is set, so they can be renamed and
            // hidden only from this point on.
            ConfigureGrid();

            // The selection may change after a reload, so the enable/disable button is refreshed
            // to match it.
            UpdateSupplierActionButton();
        }

        private void ConfigureGrid()
        {
            // The grid generates columns from the Supplier properties. Each lookup is
            // null-checked, so a missing property is skipped rather than throwing. Only code,
            // name, contact person and phone stay visible.
            if (dgvSuppliers.Columns["Id"] != null)
                dgvSuppliers.Columns["Id"].Visible = false;

            if (dgvSuppliers.Columns["SupplierCode"] != null)
                dgvSuppliers.Columns["SupplierCode"].HeaderText = "Code";

            if (dgvSuppliers.Columns["Name"] != null)
                dgvSuppliers.Columns["Name"].HeaderText = "Supplier Name";

            if (dgvSuppliers.Columns["ContactPerson"] != null)
                dgvSuppliers.Columns["ContactPerson"].HeaderText = "Contact Person";

            if (dgvSuppliers.Columns["Phone"] != null)
                dgvSuppliers.Columns["Phone"].HeaderText = "Phone";

            if (dgvSuppliers.Columns["Email"] != null)
                dgvSuppliers.Columns["Email"].Visible = false;

            if (dgvSuppliers.Columns["Address"] != null)
                dgvSuppliers.Columns["Address"].Visible = false;

            if (dgvSuppliers.Columns["Notes"] != null)
                dgvSuppliers.Columns["Notes"].Visible = false;

            if (dgvSuppliers.Columns["IsActive"] != null)
                dgvSuppliers.Columns["IsActive"].Visible = false;

            if (dgvSuppliers.Columns["CreatedBy"] != null)
                dgvSuppliers.Columns["CreatedBy"].Visible = false;

            if (dgvSuppliers.Columns["CreatedAt"] != null)
                dgvSuppliers.Columns["CreatedAt"].Visible = false;

            // Status is an unbound column added beside the bound ones. The check means a repeated
            // load adds it only once.
            if (dgvSuppliers.Columns["Status"] == null)
            {
                dgvSuppliers.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "Status",
                    HeaderText = "Status",
                    ReadOnly = true
                });
            }

            foreach (DataGridViewRow row in dgvSuppliers.Rows)
            {
                if (row.DataBoundItem is Supplier supplier)
                {
                    row.Cells["Status"].Value = supplier.IsActive ? "Active" : "Disabled";
                }
            }
        }

        /// <summary>
        /// Replacing the data source rebuilds the rows, and an unbound column loses its cell values
        /// when that happens. So Status is refilled here after every rebind, including each search
        /// keystroke.
        /// </summary>
        private void DgvSuppliers_DataBindingComplete(object? sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgvSuppliers.Columns["Status"] == null)
            {
                dgvSuppliers.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "Status",
                    HeaderText = "Status",
                    ReadOnly = true
                });
            }

            foreach (DataGridViewRow row in dgvSuppliers.Rows)
            {
                if (row.DataBoundItem is Supplier supplier)
                {
                    row.Cells["Status"].Value = supplier.IsActive ? "Active" : "Disabled";
                }
            }

            ApplySupplierRowAppearance();
        }

        /// <summary>
        /// Sets the Status text and the row colour from IsActive. Disabled suppliers get gray text,
        /// and active ones go back to the grid's default colour, so a reused row never keeps gray
        /// text.
        /// </summary>
        private void ApplySupplierRowAppearance()
        {
            foreach (DataGridViewRow row in dgvSuppliers.Rows)
            {
                if (row.DataBoundItem is not Supplier supplier)
                    continue;

                row.Cells["Status"].Value = supplier.IsActive
                    ? "Active"
                    : "Disabled";

                if (supplier.IsActive)
                {
                    row.DefaultCellStyle.ForeColor =
                        dgvSuppliers.DefaultCellStyle.ForeColor;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Reapplies row colours and refreshes the single enable/disable button whenever the
        /// current row changes.
        /// </summary>
        private void DgvSuppliers_SelectionChanged(object? sender, EventArgs e)
        {
            ApplySupplierRowAppearance();
            UpdateSupplierActionButton();
        }

        /// <summary>
        /// One button serves both actions. It reads "Disable" in red for an active supplier and
        /// "Enable" in green for a disabled one. With no current row it is turned off and given
        /// system colours.
        /// </summary>
        private void UpdateSupplierActionButton()
        {
            Supplier? supplier = GetSelectedSupplier();

            if (supplier == null)
            {
                btnDisable.Text = "Disable";
                btnDisable.Enabled = false;
                btnDisable.BackColor = SystemColors.Control;
                btnDisable.ForeColor = SystemColors.ControlText;
                return;
            }

            btnDisable.Enabled = true;

            if (supplier.IsActive)
            {
                btnDisable.Text = "Disable";
                btnDisable.BackColor = Color.Firebrick;
                btnDisable.ForeColor = Color.White;
            }
            else
            {
                btnDisable.Text = "Enable";
                btnDisable.BackColor = Color.ForestGreen;
                btnDisable.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Because the grid allows only single, full-row selection, CurrentRow is the one selected
        /// supplier. It is null when the grid has no rows, for example when a search matches
        /// nothing.
        /// </summary>
        private Supplier? GetSelectedSupplier()
        {
            if (dgvSuppliers.CurrentRow == null)
                return null;

            return dgvSuppliers.CurrentRow.DataBoundItem as Supplier;
        }

        private void TxtSearch_TextChanged(object? sender, EventArgs e)
        {
            // The text is trimmed and lowercased once. For example, typing " AB " gives "ab",
            // which matches the code "AB01" because the code is lowercased before Contains.
            string search = txtSearch.Text.Trim().ToLower();

            // An empty or blank search puts the full list back.
            if (string.IsNullOrWhiteSpace(search))
            {
                _bindingSource.DataSource = _allSuppliers;
                return;
            }

            // A supplier matches if any of code, name, contact person or phone contains the text.
            // Blank fields are skipped, so a null field never throws. Phone is compared without
            // lowercasing.
            var filtered = _allSuppliers
                .Where(s =>
                    (!string.IsNullOrWhiteSpace(s.SupplierCode) &&
                     s.SupplierCode.ToLower().Contains(search)) ||

                    (!string.IsNullOrWhiteSpace(s.Name) &&
                     s.Name.ToLower().Contains(search)) ||

                    (!string.IsNullOrWhiteSpace(s.ContactPerson) &&
                     s.ContactPerson.ToLower().Contains(search)) ||

                    (!string.IsNullOrWhiteSpace(s.Phone) &&
                     s.Phone.Contains(search))
                )
                .ToList();

            _bindingSource.DataSource = filtered;
        }

        /// <summary>
        /// The list is reloaded only when the dialog returns OK. Cancelling leaves the grid as it
        /// is.
        /// </summary>
        private void btnAdd_Click(object? sender, EventArgs e)
        {
            using SupplierDetailsForm form = new SupplierDetailsForm(_currentUser);

            if (form.ShowDialog() != DialogResult.OK)
                return;

            LoadSuppliers();
        }

        private void btnEdit_Click(object? sender, EventArgs e)
        {
            Supplier? supplier = GetSelectedSupplier();

            if (supplier == null)
            {
                CustomMessageBox.ShowBox(
                    "No Supplier Selected",
                    "Please select a supplier before continuing.",
                    CustomMessageType.Warning
                );
                return;
            }

            using SupplierDetailsForm form = new SupplierDetailsForm(_currentUser, supplier);

            if (form.ShowDialog() != DialogResult.OK)
                return;

            LoadSuppliers();
        }

        private void btnDisable_Click(object? sender, EventArgs e)
        {
            Supplier? supplier = GetSelectedSupplier();

            if (supplier == null)
            {
                CustomMessageBox.ShowBox(
                    "No Supplier Selected",
                    "Please select a supplier before continuing.",
                    CustomMessageType.Warning
                );
                return;
            }

            // The branch follows the supplier's current state, matching the label
            // UpdateSupplierActionButton gave the button. Both paths ask for a Yes first and pass
            // the current user and the supplier's Id to the service.
            if (supplier.IsActive)
            {
                DialogResult result = CustomQuestionBox.ShowBox(
                    "Disable Supplier",
                    $"Are you sure you want to disable supplier '{supplier.Name}'?\n\n" +
                    "This supplier will no longer appear when creating new purchases."
                );

                if (result != DialogResult.Yes)
                    return;

                try
                {
                    SupplierService.DisableSupplier(_currentUser, supplier.Id);

                    CustomMessageBox.ShowBox(
                        "Supplier Disabled",
                        "The supplier has been disabled successfully.",
                        CustomMessageType.Success
                    );

                    // The reload happens only after the service call succeeds. If the call throws,
                    // the exception message is shown and the grid keeps its old data.
                    LoadSuppliers();
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox(
                        "Unable to Disable Supplier",
                        ex.Message,
                        CustomMessageType.Error
                    );
                }
            }
            else
            {
                DialogResult result = CustomQuestionBox.ShowBox(
                    "Enable Supplier",
                    $"Are you sure you want to enable supplier '{supplier.Name}'?\n\n" +
                    "This supplier will become available when creating new purchases."
                );

                if (result != DialogResult.Yes)
                    return;

                try
                {
                    SupplierService.EnableSupplier(_currentUser, supplier.Id);

                    CustomMessageBox.ShowBox(
                        "Supplier Enabled",
                        "The supplier has been enabled successfully.",
                        CustomMessageType.Success
                    );

                    LoadSuppliers();
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowBox(
                        "Unable to Enable Supplier",
                        ex.Message,
                        CustomMessageType.Error
                    );
                }
            }
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }
        
        private void btnPurchaseHistory_Click(object? sender, EventArgs e)
        {
            Supplier? supplier = GetSelectedSupplier();

            if (supplier == null)
            {
                CustomMessageBox.ShowBox(
                    "No Supplier Selected",
                    "Please select a supplier before continuing.",
                    CustomMessageType.Warning
                );
                return;
            }

            CustomMessageBox.ShowBox(
                "Feature Not Yet Available",
                "The Purchase History module is currently under development and will be available in a future update.",
                CustomMessageType.Information
            );
        }

        private void btnSupplierProfile_Click(object? sender, EventArgs e)
        {
            Supplier? supplier = GetSelectedSupplier();

            if (supplier == null)
            {
                CustomMessageBox.ShowBox(
                    "No Supplier Selected",
                    "Please select a supplier before continuing.",
                    CustomMessageType.Warning
                );
                return;
            }

            CustomMessageBox.ShowBox(
                "Feature Not Yet Available",
                "The Supplier Profile module is currently under development and will be available in a future update.",
                CustomMessageType.Information
            );
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, using BeginInit/EndInit and Suspend/ResumeLayout to
        /// batch the setup. Button clicks are wired here, while the search and grid events are
        /// wired in the constructor. The grid is read-only, allows no adding or deleting, and
        /// selects one full row, so all edits go through the dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            lblSearch       = new Label();
            txtSearch       = new TextBox();
            dgvSuppliers    = new DataGridView();
            btnAdd          = new Button();
            btnEdit         = new Button();
            btnDisable      = new Button();
            btnClose        = new Button();

            ((ISupportInitialize)dgvSuppliers!).BeginInit();
            SuspendLayout();

            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(20, 20);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(88, 15);
            lblSearch.TabIndex = 0;
            lblSearch.Text = "Search Supplier";

            txtSearch.Location = new Point(20, 40);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(350, 23);
            txtSearch.TabIndex = 1;

            dgvSuppliers.AllowUserToAddRows = false;
            dgvSuppliers.AllowUserToDeleteRows = false;
            dgvSuppliers.AllowUserToResizeRows = false;
            dgvSuppliers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSuppliers.BackgroundColor = Color.White;
            dgvSuppliers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvSuppliers.Location = new Point(20, 80);
            dgvSuppliers.MultiSelect = false;
            dgvSuppliers.Name = "dgvSuppliers";
            dgvSuppliers.ReadOnly = true;
            dgvSuppliers.RowHeadersVisible = false;
            dgvSuppliers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSuppliers.Size = new Size(840, 360);
            dgvSuppliers.TabIndex = 2;

            btnAdd.BackColor = Color.Teal;
            btnAdd.ForeColor = Color.White;
            btnAdd.Location = new Point(376, 35);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(91, 30);
            btnAdd.TabIndex = 3;
            btnAdd.Text = "Add Supplier";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += btnAdd_Click;

            btnEdit.BackColor = Color.DeepSkyBlue;
            btnEdit.Location = new Point(20, 446);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(110, 34);
            btnEdit.TabIndex = 4;
            btnEdit.Text = "Edit Supplier";
            btnEdit.UseVisualStyleBackColor = false;
            btnEdit.Click += btnEdit_Click;

            btnDisable.BackColor = Color.IndianRed;
            btnDisable.Location = new Point(162, 446);
            btnDisable.Name = "btnDisable";
            btnDisable.Size = new Size(110, 34);
            btnDisable.TabIndex = 5;
            btnDisable.Text = "Disable Supplier";
            btnDisable.UseVisualStyleBackColor = false;
            btnDisable.Click += btnDisable_Click;

            btnClose.BackColor = Color.OrangeRed;
            btnClose.Location = new Point(750, 455);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(110, 34);
            btnClose.TabIndex = 6;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(880, 510);

            Controls.Add(lblSearch);
            Controls.Add(txtSearch);
            Controls.Add(dgvSuppliers);
            Controls.Add(btnAdd);
            Controls.Add(btnEdit);
            Controls.Add(btnDisable);
            Controls.Add(btnClose);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SuppliersForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Suppliers";

            ((ISupportInitialize)dgvSuppliers!).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
