/*
 * Sign-in screen shown by Program.Main before each session. Login checks the name and password
 * through AuthService; on success LoggedInUser is set and the form closes, so closing it any
 * other way leaves LoggedInUser null and ends the program.
 */
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class LoginForm : Form
    {
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Label lblTitle;
        private Label lblUsername;
        private Label lblPassword;
        private Label lblEdition;
        private Button btnLogin;
        private Panel pnlMain;

        private System.ComponentModel.IContainer components = null;

        public User LoggedInUser { get; private set; }

        public LoginForm()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtUsername.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                CustomMessageBox.ShowBox("Required Information Missing", "Please enter your username and password.", CustomMessageType.Warning);
                return;
            }

            User user;
            try
            {
                user = AuthService.Login(txtUsername.Text, txtPassword.Text);
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox("Login Failed", "Could not sign in.\n\n" + ex.Message, CustomMessageType.Error);
                return;
            }

            if (user == null)
            {
                CustomMessageBox.ShowBox("Login Failed", "Invalid username or password, or the account is inactive.", CustomMessageType.Error);
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }

            LoggedInUser = user;
            Close();
        }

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
            txtUsername = new TextBox();
            txtPassword = new TextBox();
            lblTitle = new Label();
            lblUsername = new Label();
            lblPassword = new Label();
            lblEdition = new Label();
            btnLogin = new Button();
            pnlMain = new Panel();
            pnlMain.SuspendLayout();
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(45, 45, 45);
            lblTitle.Location = new Point(20, 18);
            lblTitle.Text = "Sign In";

            lblUsername.AutoSize = true;
            lblUsername.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblUsername.ForeColor = Color.FromArgb(60, 60, 60);
            lblUsername.Location = new Point(20, 70);
            lblUsername.Text = "Username";

            txtUsername.Font = new Font("Segoe UI", 10F);
            txtUsername.Location = new Point(20, 90);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(278, 25);
            txtUsername.TabIndex = 0;

            lblPassword.AutoSize = true;
            lblPassword.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblPassword.ForeColor = Color.FromArgb(60, 60, 60);
            lblPassword.Location = new Point(20, 127);
            lblPassword.Text = "Password";

            txtPassword.Font = new Font("Segoe UI", 10F);
            txtPassword.Location = new Point(20, 147);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(278, 25);
            txtPassword.TabIndex = 1;

            btnLogin.BackColor = Color.FromArgb(37, 199, 194);
            btnLogin.FlatAppearance.BorderSize = 0;
            btnLogin.FlatStyle = FlatStyle.Flat;
            btnLogin.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnLogin.ForeColor = Color.White;
            btnLogin.Location = new Point(128, 195);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(170, 40);
            btnLogin.TabIndex = 2;
            btnLogin.Text = "LOGIN";
            btnLogin.UseVisualStyleBackColor = false;
            btnLogin.Click += btnLogin_Click;

            pnlMain.BackColor = Color.White;
            pnlMain.BorderStyle = BorderStyle.FixedSingle;
            pnlMain.Controls.Add(lblTitle);
            pnlMain.Controls.Add(lblUsername);
            pnlMain.Controls.Add(txtUsername);
            pnlMain.Controls.Add(lblPassword);
            pnlMain.Controls.Add(txtPassword);
            pnlMain.Controls.Add(btnLogin);
            pnlMain.Location = new Point(30, 50);
            pnlMain.Size = new Size(320, 255);

            lblEdition.AutoSize = true;
            lblEdition.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblEdition.ForeColor = Color.White;
            lblEdition.Location = new Point(30, 18);
            lblEdition.Text = "DalriZo POS — DEMO EDITION";

            AcceptButton = btnLogin;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Plum;
            ClientSize = new Size(380, 335);
            Controls.Add(pnlMain);
            Controls.Add(lblEdition);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DalriZo Login";
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
