/*
 * Runs a first-run registration screen: the constructor builds the layout in code, and clicking
 * the create button reads six text boxes, validates them, hashes the password and inserts one row
 * into the Users table. The form closes itself only after that insert succeeds. Validation
 * failures and database errors leave it open with the entered values kept.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class RegisterForm : Form
    {
        #region Fields

        #region Form Controls

        private TextBox txtUsername;
        private TextBox txtPassword;
        private TextBox txtConfirmPassword;
        private TextBox txtBusinessName;
        private TextBox txtBusinessLocation;
        private TextBox txtPhoneNumber;

        private Label lblTitle;

        private Label lblAdminSection;
        private Label lblAdminDescription;

        private Label lblBusinessSection;
        private Label lblBusinessDescription;

        private Label RegUsername;
        private Label RegPassword;
        private Label RegConfirmPass;
        private Label RegBusinessName;
        private Label RegBusinessLocation;
        private Label RegPhoneNumber;

        private Button btnRegister;
        private PictureBox pictureBox1;

        private Label lblCopyRight;
        private Label lblEdition;

        #endregion

        /// <summary>
        /// Master container for the registration layout.
        /// </summary>
        private Panel pnlMain;

        /// <summary>
        /// Container for administrator account information.
        /// </summary>
        private Panel pnlAdmin;

        /// <summary>
        /// Container for business information.
        /// </summary>
        private Panel pnlBusiness;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the initial registration screen used during first application setup.
        /// </summary>
        public RegisterForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which first sets this label to a different
            // edition text that this line overwrites.
            lblEdition.Text = "DEMO EDITION";
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Validates registration information and creates the administrator account.
        /// </summary>
        /// <param name="sender">The control that raised the event.</param>
        /// <param name="e">Event arguments for the button click.</param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Username and business fields are trimmed, but passwords are taken exactly as typed,
            // so leading or trailing spaces become part of the password.
            string username = txtUsername.Text.Trim();
            string password = txtPassword.Text;
            string confirmPassword = txtConfirmPassword.Text;

            string businessName = txtBusinessName.Text.Trim();
            string location = txtBusinessLocation.Text.Trim();
            string phoneNumber = txtPhoneNumber.Text.Trim();

            DateTime now = DateTime.Now;

            // Runs on the already trimmed values, so a field holding only spaces counts as empty.
            // Password fields are checked by IsNullOrWhiteSpace, so "   " is rejected even though
            // it is never trimmed.
            if (string.IsNullOrWhiteSpace(username)
                || string.IsNullOrWhiteSpace(password)
                || string.IsNullOrWhiteSpace(confirmPassword)
                || string.IsNullOrWhiteSpace(businessName)
                || string.IsNullOrWhiteSpace(location)
                || string.IsNullOrWhiteSpace(phoneNumber))
            {
                CustomMessageBox.ShowBox("Required Information Missing", "Please complete all registration fields before creating the account.", CustomMessageType.Warning);

                return;
            }

            // C# string inequality is ordinal and case-sensitive, so "Secret" and "secret" count
            // as a mismatch.
            if (password != confirmPassword)
            {
                CustomMessageBox.ShowBox("Passwords Do Not Match", "The password and confirmation password do not match. Please enter the same password in both fields.", CustomMessageType.Warning);

                return;
            }

            // Hashing happens before any connection is opened, so only the hash is passed to the
            // SQL parameters.
            string hashedPassword = AuthService.HashPassword(password);

            try
            {
                using SqliteConnection connection = Database.GetConnection();

                // Role and IsActive are literals rather than parameters, so every row this form
                // writes is an active 'Admin' account.
                string sql = @"
        INSERT INTO Users
        (
            Username,
            Password,
            Role,
            IsActive,
            BusinessName,
            BusinessLocation,
            PhoneNumber,
            CreatedAt
        )
        VALUES
        (
            @Username,
            @Password,
            'Admin',
            1,
            @BusinessName,
            @BusinessLocation,
            @PhoneNumber,
            @CreatedAt
        );
    ";

                // The username is stored lowercased, so "Admin" becomes "admin". CreatedAt is
                // local time formatted as text to the second.
                connection.Execute(sql, new { Username = username.ToLower(), Password = hashedPassword, BusinessName = businessName, BusinessLocation = location, PhoneNumber = phoneNumber, CreatedAt = now.ToString("yyyy-MM-dd HH:mm:ss") });

                CustomMessageBox.ShowBox("Account Created", "The administrator account has been created successfully.", CustomMessageType.Success);

                // Reached only after Execute returns without throwing, so a failed insert never
                // closes the form.
                Close();
            }
            catch (SqliteException ex)
            {
                // Only SqliteException is handled here; any other exception type escapes the click
                // handler. The driver's message is appended after a blank line.
                CustomMessageBox.ShowBox("Registration Failed", "The administrator account could not be created.\n\n" + ex.Message, CustomMessageType.Error);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The input boxes take TabIndex 0 to 5, and the button takes 6. Keyboard focus therefore
        /// moves through the administrator fields, then the business fields, then the create
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm));
            txtUsername = new TextBox();
            txtPassword = new TextBox();
            txtConfirmPassword = new TextBox();
            txtBusinessName = new TextBox();
            txtBusinessLocation = new TextBox();
            txtPhoneNumber = new TextBox();
            lblTitle = new Label();
            lblAdminSection = new Label();
            lblAdminDescription = new Label();
            lblBusinessSection = new Label();
            lblBusinessDescription = new Label();
            RegUsername = new Label();
            RegPassword = new Label();
            RegConfirmPass = new Label();
            RegBusinessName = new Label();
            RegBusinessLocation = new Label();
            RegPhoneNumber = new Label();
            btnRegister = new Button();
            pictureBox1 = new PictureBox();
            lblCopyRight = new Label();
            lblEdition = new Label();
            pnlMain = new Panel();
            pnlAdmin = new Panel();
            pnlBusiness = new Panel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pnlMain.SuspendLayout();
            pnlAdmin.SuspendLayout();
            pnlBusiness.SuspendLayout();
            SuspendLayout();
            // 
            // txtUsername
            // 
            txtUsername.Font = new Font("Segoe UI", 10F);
            txtUsername.Location = new Point(20, 96);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(318, 25);
            txtUsername.TabIndex = 0;
            // 
            // txtPassword
            // 
            txtPassword.Font = new Font("Segoe UI", 10F);
            txtPassword.Location = new Point(20, 153);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(318, 25);
            txtPassword.TabIndex = 1;
            // 
            // txtConfirmPassword
            // 
            txtConfirmPassword.Font = new Font("Segoe UI", 10F);
            txtConfirmPassword.Location = new Point(20, 210);
            txtConfirmPassword.Name = "txtConfirmPassword";
            txtConfirmPassword.PasswordChar = '*';
            txtConfirmPassword.Size = new Size(318, 25);
            txtConfirmPassword.TabIndex = 2;
            // 
            // txtBusinessName
            // 
            txtBusinessName.Font = new Font("Segoe UI", 10F);
            txtBusinessName.Location = new Point(20, 96);
            txtBusinessName.Name = "txtBusinessName";
            txtBusinessName.PlaceholderText = "Enter name of your business";
            txtBusinessName.Size = new Size(318, 25);
            txtBusinessName.TabIndex = 3;
            // 
            // txtBusinessLocation
            // 
            txtBusinessLocation.Font = new Font("Segoe UI", 10F);
            txtBusinessLocation.Location = new Point(20, 153);
            txtBusinessLocation.Name = "txtBusinessLocation";
            txtBusinessLocation.PlaceholderText = "Enter Town your business is located";
            txtBusinessLocation.Size = new Size(318, 25);
            txtBusinessLocation.TabIndex = 4;
            // 
            // txtPhoneNumber
            // 
            txtPhoneNumber.Font = new Font("Segoe UI", 10F);
            txtPhoneNumber.Location = new Point(20, 210);
            txtPhoneNumber.Name = "txtPhoneNumber";
            txtPhoneNumber.PlaceholderText = "Enter your business phone number";
            txtPhoneNumber.Size = new Size(318, 25);
            txtPhoneNumber.TabIndex = 5;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(45, 45, 45);
            lblTitle.Location = new Point(24, 18);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(155, 30);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "Set Up Your POS";
            // 
            // lblAdminSection
            // 
            lblAdminSection.AutoSize = true;
            lblAdminSection.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            lblAdminSection.ForeColor = Color.Plum;
            lblAdminSection.Location = new Point(20, 18);
            lblAdminSection.Name = "lblAdminSection";
            lblAdminSection.Size = new Size(209, 20);
            lblAdminSection.TabIndex = 5;
            lblAdminSection.Text = "ADMINISTRATOR ACCOUNT";
            // 
            // lblAdminDescription
            // 
            lblAdminDescription.AutoSize = true;
            lblAdminDescription.Font = new Font("Segoe UI", 9F);
            lblAdminDescription.ForeColor = Color.Gray;
            lblAdminDescription.Location = new Point(20, 43);
            lblAdminDescription.Name = "lblAdminDescription";
            lblAdminDescription.Size = new Size(253, 15);
            lblAdminDescription.TabIndex = 6;
            lblAdminDescription.Text = "Create the account that will manage your POS.";
            // 
            // lblBusinessSection
            // 
            lblBusinessSection.AutoSize = true;
            lblBusinessSection.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            lblBusinessSection.ForeColor = Color.Plum;
            lblBusinessSection.Location = new Point(20, 18);
            lblBusinessSection.Name = "lblBusinessSection";
            lblBusinessSection.Size = new Size(190, 20);
            lblBusinessSection.TabIndex = 11;
            lblBusinessSection.Text = "BUSINESS INFORMATION";
            // 
            // lblBusinessDescription
            // 
            lblBusinessDescription.AutoSize = true;
            lblBusinessDescription.Font = new Font("Segoe UI", 9F);
            lblBusinessDescription.ForeColor = Color.Gray;
            lblBusinessDescription.Location = new Point(20, 43);
            lblBusinessDescription.Name = "lblBusinessDescription";
            lblBusinessDescription.Size = new Size(152, 15);
            lblBusinessDescription.TabIndex = 12;
            lblBusinessDescription.Text = "Tell us about your business.";
            // 
            // RegUsername
            // 
            RegUsername.AutoSize = true;
            RegUsername.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            RegUsername.ForeColor = Color.FromArgb(60, 60, 60);
            RegUsername.Location = new Point(20, 76);
            RegUsername.Name = "RegUsername";
            RegUsername.Size = new Size(64, 15);
            RegUsername.TabIndex = 7;
            RegUsername.Text = "Username";
            // 
            // RegPassword
            // 
            RegPassword.AutoSize = true;
            RegPassword.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            RegPassword.ForeColor = Color.FromArgb(60, 60, 60);
            RegPassword.Location = new Point(20, 133);
            RegPassword.Name = "RegPassword";
            RegPassword.Size = new Size(59, 15);
            RegPassword.TabIndex = 8;
            RegPassword.Text = "Password";
            // 
            // RegConfirmPass
            // 
            RegConfirmPass.AutoSize = true;
            RegConfirmPass.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            RegConfirmPass.ForeColor = Color.FromArgb(60, 60, 60);
            RegConfirmPass.Location = new Point(20, 190);
            RegConfirmPass.Name = "RegConfirmPass";
            RegConfirmPass.Size = new Size(107, 15);
            RegConfirmPass.TabIndex = 9;
            RegConfirmPass.Text = "Confirm Password";
            // 
            // RegBusinessName
            // 
            RegBusinessName.AutoSize = true;
            RegBusinessName.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            RegBusinessName.ForeColor = Color.FromArgb(60, 60, 60);
            RegBusinessName.Location = new Point(20, 76);
            RegBusinessName.Name = "RegBusinessName";
            RegBusinessName.Size = new Size(90, 15);
            RegBusinessName.TabIndex = 13;
            RegBusinessName.Text = "Business Name";
            // 
            // RegBusinessLocation
            // 
            RegBusinessLocation.AutoSize = true;
            RegBusinessLocation.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            RegBusinessLocation.ForeColor = Color.FromArgb(60, 60, 60);
            RegBusinessLocation.Location = new Point(20, 133);
            RegBusinessLocation.Name = "RegBusinessLocation";
            RegBusinessLocation.Size = new Size(63, 15);
            RegBusinessLocation.TabIndex = 14;
            RegBusinessLocation.Text = "Town/City";
            // 
            // RegPhoneNumber
            // 
            RegPhoneNumber.AutoSize = true;
            RegPhoneNumber.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            RegPhoneNumber.ForeColor = Color.FromArgb(60, 60, 60);
            RegPhoneNumber.Location = new Point(20, 190);
            RegPhoneNumber.Name = "RegPhoneNumber";
            RegPhoneNumber.Size = new Size(91, 15);
            RegPhoneNumber.TabIndex = 15;
            RegPhoneNumber.Text = "Phone Number";
            // 
            // btnRegister
            // 
            btnRegister.BackColor = Color.FromArgb(37, 199, 194);
            btnRegister.FlatAppearance.BorderSize = 0;
            btnRegister.FlatStyle = FlatStyle.Flat;
            btnRegister.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnRegister.ForeColor = Color.White;
            btnRegister.Location = new Point(168, 258);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new Size(170, 40);
            btnRegister.TabIndex = 6;
            btnRegister.Text = "CREATE ACCOUNT";
            btnRegister.UseVisualStyleBackColor = false;
            btnRegister.Click += btnRegister_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.ErrorImage = (Image)resources.GetObject("pictureBox1.ErrorImage");
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(330, 18);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(240, 105);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // lblCopyRight
            // 
            lblCopyRight.AutoSize = true;
            lblCopyRight.Font = new Font("Segoe UI", 8F);
            lblCopyRight.ForeColor = Color.White;
            lblCopyRight.Location = new Point(282, 552);
            lblCopyRight.Name = "lblCopyRight";
            lblCopyRight.Size = new Size(333, 13);
            lblCopyRight.TabIndex = 16;
            lblCopyRight.Text = "© Copyright Dravenia Company | Developed By Sam Carter";
            lblCopyRight.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblEdition
            // 
            lblEdition.AutoSize = true;
            lblEdition.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblEdition.ForeColor = Color.White;
            lblEdition.Location = new Point(392, 113);
            lblEdition.Name = "lblEdition";
            lblEdition.Size = new Size(97, 19);
            lblEdition.TabIndex = 1;
            lblEdition.Text = "PRO EDITION";
            lblEdition.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.White;
            pnlMain.Controls.Add(pnlAdmin);
            pnlMain.Controls.Add(pnlBusiness);
            pnlMain.Location = new Point(55, 148);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(790, 390);
            pnlMain.TabIndex = 2;
            // 
            // pnlAdmin
            // 
            pnlAdmin.BackColor = Color.White;
            pnlAdmin.BorderStyle = BorderStyle.FixedSingle;
            pnlAdmin.Controls.Add(lblAdminSection);
            pnlAdmin.Controls.Add(lblAdminDescription);
            pnlAdmin.Controls.Add(RegUsername);
            pnlAdmin.Controls.Add(txtUsername);
            pnlAdmin.Controls.Add(RegPassword);
            pnlAdmin.Controls.Add(txtPassword);
            pnlAdmin.Controls.Add(RegConfirmPass);
            pnlAdmin.Controls.Add(txtConfirmPassword);
            pnlAdmin.Location = new Point(20, 20);
            pnlAdmin.Name = "pnlAdmin";
            pnlAdmin.Size = new Size(360, 345);
            pnlAdmin.TabIndex = 3;
            // 
            // pnlBusiness
            // 
            pnlBusiness.BackColor = Color.White;
            pnlBusiness.BorderStyle = BorderStyle.FixedSingle;
            pnlBusiness.Controls.Add(lblBusinessSection);
            pnlBusiness.Controls.Add(lblBusinessDescription);
            pnlBusiness.Controls.Add(RegBusinessName);
            pnlBusiness.Controls.Add(txtBusinessName);
            pnlBusiness.Controls.Add(RegBusinessLocation);
            pnlBusiness.Controls.Add(txtBusinessLocation);
            pnlBusiness.Controls.Add(RegPhoneNumber);
            pnlBusiness.Controls.Add(txtPhoneNumber);
            pnlBusiness.Controls.Add(btnRegister);
            pnlBusiness.Location = new Point(410, 20);
            pnlBusiness.Name = "pnlBusiness";
            pnlBusiness.Size = new Size(360, 345);
            pnlBusiness.TabIndex = 10;
            // 
            // RegisterForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(900, 590);
            Controls.Add(pnlMain);
            Controls.Add(lblCopyRight);
            Controls.Add(lblEdition);
            Controls.Add(pictureBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RegisterForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DalriZo Registration";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            pnlMain.ResumeLayout(false);
            pnlAdmin.ResumeLayout(false);
            pnlAdmin.PerformLayout();
            pnlBusiness.ResumeLayout(false);
            pnlBusiness.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
