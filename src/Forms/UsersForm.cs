/*
 * Lets an administrator list user accounts, create an Admin or Cashier account, and switch an
 * account between active and inactive. Every read and write goes through UserService with the
 * signed-in user passed in. After each change the form reloads the grid from the service instead
 * of editing rows in place. Before a status change the form itself refuses two cases: the
 * signed-in user's own account, and an active admin when only one active admin exists. Service
 * failures appear as message boxes, and an UnauthorizedAccessException is shown as an
 * access-denied warning.
 */
using System.ComponentModel;
using DalriZo.Models;
using DalriZo.Services;
using DalriZo.UI;
namespace DalriZo.Forms
{
    public class UsersForm : Form
    {
        /// <summary>
        /// The signed-in account. It is passed to every UserService call and compared by Id to
        /// block self-deactivation.
        /// </summary>
        private readonly User _currentUser;

        private DataGridView dgvUsers;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private ComboBox cmbRole;

        private Button btnAddUser;
        private Button btnToggleStatus;

        private IContainer components = null;
        public UsersForm(User currentUser)
        {
            InitializeComponent();
            // Styling comes after InitializeComponent because the grid does not exist before that
            // call.
            DataGridViewTheme.Apply(dgvUsers);
            _currentUser = currentUser;

            // InitializeComponent already added these two items, so clearing first keeps each role
            // listed once.
            cmbRole.Items.Clear();
            cmbRole.Items.AddRange(new string[]
            {
            "Admin",
            "Cashier"
            });

            LoadUsers();
        }
        /// <summary>
        /// Rebinds the grid to a fresh list from the service. Setting DataSource to null first
        /// makes the grid let go of the old list before the new one binds, and ClearSelection
        /// leaves no row highlighted after the reload.
        /// </summary>
        private void LoadUsers()
        {
            dgvUsers.DataSource = null;
            dgvUsers.DataSource = UserService.GetAllUsers(_currentUser);
            dgvUsers.ClearSelection();
        }
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            try
            {
                // All three inputs are required, and whitespace-only text counts as empty.
                if (string.IsNullOrWhiteSpace(txtUsername.Text) ||
                string.IsNullOrWhiteSpace(txtPassword.Text) ||
                cmbRole.SelectedItem == null)
                {
                    CustomMessageBox.ShowBox(
                        "Required Information Missing",
                        "Please enter a username, password, and select a user role before continuing.",
                        CustomMessageType.Warning);
                    return;
                }

                // The username is trimmed and lowercased, so "  Till1 " and "till1" become the
                // same name. The role is the combo box text, "Admin" or "Cashier", and a new
                // account always starts active.
                var user = new User
                {
                    Username = txtUsername.Text.Trim().ToLower(),
                    Password = txtPassword.Text.Trim(),
                    Role = cmbRole.SelectedItem.ToString()!,
                    IsActive = true
                };

                // A false result is reported as a duplicate username, and the inputs stay filled
                // so they can be edited.
                bool created = UserService.AddUser(_currentUser, user);

                if (!created)
                {
                    CustomMessageBox.ShowBox(
                        "User Already Exists",
                        "A user with the same username already exists. Please choose a different username.",
                        CustomMessageType.Warning);
                    return;
                }

                // Inputs are reset only after a successful create.
                txtUsername.Clear();
                txtPassword.Clear();
                cmbRole.SelectedIndex = -1;

                LoadUsers();

                CustomMessageBox.ShowBox(
                    "User Added",
                    "The user account has been created successfully.",
                    CustomMessageType.Success);
            }
            catch (UnauthorizedAccessException)
            {
                CustomMessageBox.ShowBox(
                    "Access Denied",
                    "Only administrators are allowed to manage user accounts.",
                    CustomMessageType.Warning);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Add User",
                    $"The user account could not be created.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }
        /// <summary>
        /// Flips the selected account's status after these checks, in order: a row is selected, it
        /// binds to a User, it is not the signed-in account, and it is not the last active admin.
        /// </summary>
        private void btnToggleStatus_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvUsers.CurrentRow == null)
                {
                    CustomMessageBox.ShowBox(
                        "No User Selected",
                        "Please select a user before continuing.",
                        CustomMessageType.Warning);
                    return;
                }

                // DataBoundItem is the bound User object; anything else becomes null and is
                // reported as an invalid selection.
                var user = dgvUsers.CurrentRow.DataBoundItem as User;

                if (user == null)
                {
                    CustomMessageBox.ShowBox(
                        "Invalid Selection",
                        "The selected user record is invalid. Please refresh the list and try again.",
                        CustomMessageType.Warning);
                    return;
                }

                if (user.Id == _currentUser.Id)
                {
                    CustomMessageBox.ShowBox(
                        "Operation Not Allowed",
                        "You cannot deactivate your own user account.",
                        CustomMessageType.Warning);
                    return;
                }

                // The admin count matters only when an active admin would be switched off.
                // Activating an account or changing a cashier skips it.
                if (user.Role == "Admin" && user.IsActive)
                {
                    // The count comes from a fresh service list, not the grid, and it includes the
                    // selected admin.
                    int activeAdmins = UserService
                        .GetAllUsers(_currentUser)
                        .Count(u => u.Role == "Admin" && u.IsActive);

                    // Example: with two active admins the count is 2 and the change goes ahead;
                    // with one, the selected admin is the only one and the change is blocked.
                    if (activeAdmins <= 1)
                    {
                        CustomMessageBox.ShowBox(
                            "Operation Blocked",
                            "The last active administrator account cannot be deactivated.",
                            CustomMessageType.Warning);
                        return;
                    }
                }

                // The new status is the opposite of the one shown in the grid row.
                UserService.ToggleUserStatus(
                    _currentUser,
                    user.Id,
                    !user.IsActive);

                // Reloads so the grid shows the stored status.
                LoadUsers();
            }
            catch (UnauthorizedAccessException)
            {
                CustomMessageBox.ShowBox(
                    "Access Denied",
                    "Only administrators are allowed to manage user accounts.",
                    CustomMessageType.Warning);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Unable to Update User Status",
                    $"The user's account status could not be updated.\n\n{ex.Message}",
                    CustomMessageType.Error);
            }
        }

        /// <summary>
        /// Disposes the component container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dgvUsers = new DataGridView();
            txtUsername = new TextBox();
            txtPassword = new TextBox();
            cmbRole = new ComboBox();
            btnAddUser = new Button();
            btnToggleStatus = new Button();
            ((ISupportInitialize)dgvUsers).BeginInit();
            SuspendLayout();
            // 
            // dgvUsers
            // 
            dgvUsers.AllowUserToAddRows = false;
            dgvUsers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvUsers.BackgroundColor = Color.White;
            dgvUsers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvUsers.Location = new Point(12, 66);
            dgvUsers.MultiSelect = false;
            dgvUsers.Name = "dgvUsers";
            dgvUsers.ReadOnly = true;
            dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUsers.Size = new Size(600, 200);
            dgvUsers.TabIndex = 0;
            // 
            // txtUsername
            // 
            txtUsername.Location = new Point(12, 28);
            txtUsername.Name = "txtUsername";
            txtUsername.PlaceholderText = "Username";
            txtUsername.Size = new Size(100, 23);
            txtUsername.TabIndex = 1;
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(133, 28);
            txtPassword.Name = "txtPassword";
            txtPassword.PlaceholderText = "Password";
            txtPassword.Size = new Size(100, 23);
            txtPassword.TabIndex = 2;
            // 
            // cmbRole
            // 
            cmbRole.FormattingEnabled = true;
            cmbRole.Items.AddRange(new object[] { "Admin", "Cashier" });
            cmbRole.Location = new Point(491, 30);
            cmbRole.Name = "cmbRole";
            cmbRole.Size = new Size(121, 23);
            cmbRole.TabIndex = 3;
            cmbRole.Text = "Role";
            // 
            // btnAddUser
            // 
            btnAddUser.BackColor = Color.Green;
            btnAddUser.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnAddUser.ForeColor = Color.White;
            btnAddUser.Location = new Point(250, 23);
            btnAddUser.Name = "btnAddUser";
            btnAddUser.Size = new Size(90, 30);
            btnAddUser.TabIndex = 4;
            btnAddUser.Text = "Add User";
            btnAddUser.UseVisualStyleBackColor = false;
            btnAddUser.Click += btnAddUser_Click;
            // 
            // btnToggleStatus
            // 
            btnToggleStatus.BackColor = Color.Tomato;
            btnToggleStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnToggleStatus.ForeColor = Color.Black;
            btnToggleStatus.Location = new Point(468, 272);
            btnToggleStatus.Name = "btnToggleStatus";
            btnToggleStatus.Size = new Size(144, 30);
            btnToggleStatus.TabIndex = 5;
            btnToggleStatus.Text = "Activate / Deactivate";
            btnToggleStatus.UseVisualStyleBackColor = false;
            btnToggleStatus.Click += btnToggleStatus_Click;
            // 
            // UsersForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(626, 321);
            Controls.Add(btnToggleStatus);
            Controls.Add(btnAddUser);
            Controls.Add(cmbRole);
            Controls.Add(txtPassword);
            Controls.Add(txtUsername);
            Controls.Add(dgvUsers);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UsersForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "User Management";
            ((ISupportInitialize)dgvUsers).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
