/*
 * Builds a fixed-size modal dialog with a logo, a title and three grouped sections of caption and
 * value labels. The constructor first creates the controls with placeholder text, then fills the
 * value labels from constants and ApplicationInfo, and then wires the click handlers. The What's
 * New button opens a release-notes window owned by this dialog. The copy icon puts the stored full
 * machine ID on the clipboard, but only when that ID is not blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalriZo.Common;
using DalriZo.Properties;

namespace DalriZo.Forms
{
    public class AboutForm : Form
    {
        private PictureBox picLogo = null!;
        private Label lblTitle = null!;
        private Label lblSubtitle = null!;
        private GroupBox grpSoftware = null!;
        private GroupBox grpLicense = null!;
        private GroupBox grpSupport = null!;

        private Label lblVersionTitle = null!;
        private Label lblBuildTitle = null!;
        private Label lblCompanyTitle = null!;
        private Label lblDeveloperTitle = null!;
        private Label lblCopyrightTitle = null!;
        private Label lblProductTitle = null!;

        private Label lblProduct = null!;
        private Label lblVersion = null!;
        private Label lblBuild = null!;
        private Label lblCompany = null!;
        private Label lblDeveloper = null!;
        private Label lblCopyright = null!;

        private Label lblLicensedToTitle = null!;
        private Label lblStatusTitle = null!;
        private Label lblDaysTitle = null!;
        private Label lblExpiryTitle = null!;
        private Label lblMachineTitle = null!;

        private Label lblLicensedTo = null!;
        private Label lblStatus = null!;
        private Label lblDays = null!;
        private Label lblExpiry = null!;
        private Label lblMachine = null!;
        private Label lblCopyMachineId = null!;
        /// <summary>
        /// Holds the unshortened machine ID that the copy handler places on the clipboard.
        /// lblMachine holds only display text, so this field is the value that gets copied.
        /// </summary>
        private string _fullMachineId = string.Empty;

        private Label lblWebsiteTitle = null!;
        private Label lblEmailTitle = null!;
        private Label lblPhoneTitle = null!;
        private Label lblWebsite = null!;
        private Label lblEmail = null!;
        private Label lblPhone = null!;

        private Button btnWhatsNew = null!;
        private Button btnClose = null!;
        private Label label1 = null!;

        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// Order matters here. InitializeComponent creates every control and sets placeholders such
        /// as "-" and the designer title, so the loaders and the Text assignment must run after it,
        /// or they would touch null fields or be overwritten.
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();
            Text = ApplicationInfo.AboutTitle;
            lblTitle.Text = ApplicationInfo.ProductName;
            LoadSoftwareInformation();
            LoadLicenseInformation();
            LoadSupportInformation();
            btnClose.Click += btnClose_Click;
            btnWhatsNew.Click += btnWhatsNew_Click;
            lblCopyMachineId.Click += lblCopyMachineId_Click;

            ToolTip toolTip = new();
            toolTip.SetToolTip(lblCopyMachineId, "Copy Full Machine ID");
        }

        private void LoadSoftwareInformation()
        {
            lblProduct.Text = ApplicationInfo.ProductName;
            lblVersion.Text = "15.6.0";
            lblBuild.Text = "12 Aug 2026";
            lblCompany.Text = "Dravenia Company";
            lblDeveloper.Text = "Jordan Example";
            lblCopyright.Text = "© 2026 Dravenia Company";
        }

        private void LoadLicenseInformation()
        {
            lblLicensedTo.Text = "Demo Version";
            lblStatus.Text = "DEMO";
            lblDays.Text = "Unlimited";
            lblExpiry.Text = "No Expiry";

            // With no machine ID, the field is cleared and the copy icon is hidden, so the hidden
            // icon and the click handler's blank check agree.
            _fullMachineId = string.Empty;
            lblMachine.Text = "N/A";
            lblCopyMachineId.Visible = false;
        }

        private void LoadSupportInformation()
        {
            lblWebsite.Text = "https://pos.dravenia.example";
            lblEmail.Text = "support@dravenia.example";
            lblPhone.Text = "0700000000";
        }

        /// <summary>
        /// Returns "-" for null or blank input, and the ID unchanged when it has at most 16
        /// characters. Longer IDs become their first 16 characters in four dash-separated blocks
        /// followed by "...", so "ABCDEFGHIJKLMNOPQRST" becomes "ABCD-EFGH-IJKL-MNOP...". The
        /// length check ensures the Substring calls have the 16 characters they need.
        /// </summary>
        private static string GetShortMachineId(string machineId)
        {
            if (string.IsNullOrWhiteSpace(machineId))
                return "-";

            if (machineId.Length <= 16)
                return machineId;
            else
                return $"{machineId.Substring(0, 4)}-{machineId.Substring(4, 4)}-{machineId.Substring(8, 4)}-{machineId.Substring(12, 4)}...";
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        private void btnWhatsNew_Click(object? sender, EventArgs e)
        {
            using WhatsNewForm form = new WhatsNewForm();
            // Passing this as the owner keeps the release-notes window modal over the dialog, and
            // the using statement disposes it once it closes.
            form.ShowDialog(this);
        }

        private void lblCopyMachineId_Click(object? sender, EventArgs e)
        {
            // Returns early on a blank ID, because Clipboard.SetText throws on null or empty text
            // and there is nothing to copy.
            if (string.IsNullOrWhiteSpace(_fullMachineId))
                return;

            Clipboard.SetText(_fullMachineId);

            MessageBox.Show("Machine ID copied successfully.", "Copied", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then lets the base
        /// form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            picLogo = new PictureBox();
            lblTitle = new Label();
            lblSubtitle = new Label();
            grpSoftware = new GroupBox();
            lblProductTitle = new Label();
            lblVersionTitle = new Label();
            lblBuildTitle = new Label();
            lblCompanyTitle = new Label();
            lblDeveloperTitle = new Label();
            lblCopyrightTitle = new Label();
            lblProduct = new Label();
            lblVersion = new Label();
            lblBuild = new Label();
            lblCompany = new Label();
            lblDeveloper = new Label();
            lblCopyright = new Label();
            grpLicense = new GroupBox();
            label1 = new Label();
            lblLicensedToTitle = new Label();
            lblStatusTitle = new Label();
            lblDaysTitle = new Label();
            lblExpiryTitle = new Label();
            lblMachineTitle = new Label();
            lblLicensedTo = new Label();
            lblStatus = new Label();
            lblDays = new Label();
            lblExpiry = new Label();
            lblMachine = new Label();
            lblCopyMachineId = new Label();
            grpSupport = new GroupBox();
            lblWebsiteTitle = new Label();
            lblEmailTitle = new Label();
            lblPhoneTitle = new Label();
            lblWebsite = new Label();
            lblEmail = new Label();
            lblPhone = new Label();
            btnWhatsNew = new Button();
            btnClose = new Button();

            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            grpSoftware.SuspendLayout();
            grpLicense.SuspendLayout();
            grpSupport.SuspendLayout();
            SuspendLayout();
            
            picLogo.Image = Resources.dalrizo_logo;
            picLogo.Location = new Point(256, 12);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(116, 110);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 0;
            picLogo.TabStop = false;
            
            lblTitle.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.Location = new Point(0, 122);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(650, 36);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "DalriZo PRO";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            
            lblSubtitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblSubtitle.ForeColor = System.Drawing.Color.DimGray;
            lblSubtitle.Location = new Point(20, 160);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(610, 22);
            lblSubtitle.TabIndex = 2;
            lblSubtitle.Text = "Professional Point of Sale and Business Management System";
            lblSubtitle.TextAlign = ContentAlignment.MiddleCenter;
            
            grpSoftware.Controls.Add(lblProductTitle);
            grpSoftware.Controls.Add(lblVersionTitle);
            grpSoftware.Controls.Add(lblBuildTitle);
            grpSoftware.Controls.Add(lblCompanyTitle);
            grpSoftware.Controls.Add(lblDeveloperTitle);
            grpSoftware.Controls.Add(lblCopyrightTitle);
            grpSoftware.Controls.Add(lblProduct);
            grpSoftware.Controls.Add(lblVersion);
            grpSoftware.Controls.Add(lblBuild);
            grpSoftware.Controls.Add(lblCompany);
            grpSoftware.Controls.Add(lblDeveloper);
            grpSoftware.Controls.Add(lblCopyright);
            
            grpSoftware.Location = new Point(20, 184);
            grpSoftware.Name = "grpSoftware";
            grpSoftware.Size = new Size(610, 170);
            grpSoftware.TabIndex = 3;
            grpSoftware.TabStop = false;
            grpSoftware.Text = "Software Information";
            
            lblProductTitle.AutoSize = true;
            lblProductTitle.Location = new Point(20, 30);
            lblProductTitle.Name = "lblProductTitle";
            lblProductTitle.Size = new Size(49, 15);
            lblProductTitle.TabIndex = 0;
            lblProductTitle.Text = "Product";
            
            lblVersionTitle.AutoSize = true;
            lblVersionTitle.Location = new Point(20, 50);
            lblVersionTitle.Name = "lblVersionTitle";
            lblVersionTitle.Size = new Size(45, 15);
            lblVersionTitle.TabIndex = 1;
            lblVersionTitle.Text = "Version";
            
            lblBuildTitle.AutoSize = true;
            lblBuildTitle.Location = new Point(20, 70);
            lblBuildTitle.Name = "lblBuildTitle";
            lblBuildTitle.Size = new Size(73, 15);
            lblBuildTitle.TabIndex = 2;
            lblBuildTitle.Text = "Release Date";
            
            lblCompanyTitle.AutoSize = true;
            lblCompanyTitle.Location = new Point(20, 90);
            lblCompanyTitle.Name = "lblCompanyTitle";
            lblCompanyTitle.Size = new Size(59, 15);
            lblCompanyTitle.TabIndex = 3;
            lblCompanyTitle.Text = "Company";
            
            lblDeveloperTitle.AutoSize = true;
            lblDeveloperTitle.Location = new Point(20, 110);
            lblDeveloperTitle.Name = "lblDeveloperTitle";
            lblDeveloperTitle.Size = new Size(60, 15);
            lblDeveloperTitle.TabIndex = 3;
            lblDeveloperTitle.Text = "Developer";
            
            lblCopyrightTitle.AutoSize = true;
            lblCopyrightTitle.Location = new Point(20, 130);
            lblCopyrightTitle.Name = "lblCopyrightTitle";
            lblCopyrightTitle.Size = new Size(60, 15);
            lblCopyrightTitle.TabIndex = 4;
            lblCopyrightTitle.Text = "Copyright";
            
            lblProduct.AutoSize = true;
            lblProduct.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblProduct.Location = new Point(170, 30);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(12, 15);
            lblProduct.TabIndex = 5;
            lblProduct.Text = "-";
            
            lblVersion.AutoSize = true;
            lblVersion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblVersion.Location = new Point(170, 50);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(12, 15);
            lblVersion.TabIndex = 6;
            lblVersion.Text = "-";
            
            lblBuild.AutoSize = true;
            lblBuild.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblBuild.Location = new Point(170, 70);
            lblBuild.Name = "lblBuild";
            lblBuild.Size = new Size(12, 15);
            lblBuild.TabIndex = 7;
            lblBuild.Text = "-";
            
            lblCompany.AutoSize = true;
            lblCompany.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblCompany.Location = new Point(170, 90);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new Size(12, 15);
            lblCompany.TabIndex = 8;
            lblCompany.Text = "-";
            
            lblDeveloper.AutoSize = true;
            lblDeveloper.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblDeveloper.Location = new Point(170, 110);
            lblDeveloper.Name = "lblDeveloper";
            lblDeveloper.Size = new Size(12, 15);
            lblDeveloper.TabIndex = 8;
            lblDeveloper.Text = "-";
            
            lblCopyright.AutoSize = true;
            lblCopyright.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblCopyright.Location = new Point(170, 130);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new Size(12, 15);
            lblCopyright.TabIndex = 9;
            lblCopyright.Text = "-";
            
            grpLicense.Controls.Add(label1);
            grpLicense.Controls.Add(lblLicensedToTitle);
            grpLicense.Controls.Add(lblStatusTitle);
            grpLicense.Controls.Add(lblDaysTitle);
            grpLicense.Controls.Add(lblExpiryTitle);
            grpLicense.Controls.Add(lblMachineTitle);
            grpLicense.Controls.Add(lblLicensedTo);
            grpLicense.Controls.Add(lblStatus);
            grpLicense.Controls.Add(lblDays);
            grpLicense.Controls.Add(lblExpiry);
            grpLicense.Controls.Add(lblMachine);
            grpLicense.Controls.Add(lblCopyMachineId);
            
            grpLicense.Location = new Point(20, 355);
            grpLicense.Name = "grpLicense";
            grpLicense.Size = new Size(610, 155);
            grpLicense.TabIndex = 4;
            grpLicense.TabStop = false;
            grpLicense.Text = "License Information";
            
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label1.ForeColor = System.Drawing.Color.DimGray;
            label1.Location = new Point(375, 124);
            label1.Name = "label1";
            label1.Size = new Size(109, 22);
            label1.TabIndex = 8;
            label1.Text = "Copy Machine ID";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            
            lblLicensedToTitle.AutoSize = true;
            lblLicensedToTitle.Location = new Point(20, 30);
            lblLicensedToTitle.Name = "lblLicensedToTitle";
            lblLicensedToTitle.Size = new Size(69, 15);
            lblLicensedToTitle.TabIndex = 0;
            lblLicensedToTitle.Text = "Licensed To";
            
            lblStatusTitle.AutoSize = true;
            lblStatusTitle.Location = new Point(20, 55);
            lblStatusTitle.Name = "lblStatusTitle";
            lblStatusTitle.Size = new Size(39, 15);
            lblStatusTitle.TabIndex = 0;
            lblStatusTitle.Text = "Status";
            
            lblDaysTitle.AutoSize = true;
            lblDaysTitle.Location = new Point(20, 80);
            lblDaysTitle.Name = "lblDaysTitle";
            lblDaysTitle.Size = new Size(92, 15);
            lblDaysTitle.TabIndex = 1;
            lblDaysTitle.Text = "Days Remaining";
            
            lblExpiryTitle.AutoSize = true;
            lblExpiryTitle.Location = new Point(20, 105);
            lblExpiryTitle.Name = "lblExpiryTitle";
            lblExpiryTitle.Size = new Size(65, 15);
            lblExpiryTitle.TabIndex = 2;
            lblExpiryTitle.Text = "Expiry Date";
            
            lblMachineTitle.AutoSize = true;
            lblMachineTitle.Location = new Point(20, 130);
            lblMachineTitle.Name = "lblMachineTitle";
            lblMachineTitle.Size = new Size(67, 15);
            lblMachineTitle.TabIndex = 3;
            lblMachineTitle.Text = "Machine ID";
            
            lblLicensedTo.AutoSize = true;
            lblLicensedTo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblLicensedTo.Location = new Point(170, 30);
            lblLicensedTo.Name = "lblLicensedTo";
            lblLicensedTo.Size = new Size(12, 15);
            lblLicensedTo.TabIndex = 5;
            lblLicensedTo.Text = "-";
            
            lblStatus.AutoSize = true;
            lblStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblStatus.Location = new Point(170, 55);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(12, 15);
            lblStatus.TabIndex = 4;
            lblStatus.Text = "-";
            
            lblDays.AutoSize = true;
            lblDays.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblDays.Location = new Point(170, 80);
            lblDays.Name = "lblDays";
            lblDays.Size = new Size(12, 15);
            lblDays.TabIndex = 5;
            lblDays.Text = "-";
            
            lblExpiry.AutoSize = true;
            lblExpiry.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblExpiry.Location = new Point(170, 105);
            lblExpiry.Name = "lblExpiry";
            lblExpiry.Size = new Size(12, 15);
            lblExpiry.TabIndex = 6;
            lblExpiry.Text = "-";
            
            lblMachine.AutoSize = true;
            lblMachine.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblMachine.Location = new Point(170, 130);
            lblMachine.Name = "lblMachine";
            lblMachine.Size = new Size(12, 15);
            lblMachine.TabIndex = 7;
            lblMachine.Text = "-";
            
            lblCopyMachineId.AutoSize = true;
            lblCopyMachineId.Cursor = Cursors.Hand;
            lblCopyMachineId.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold);
            lblCopyMachineId.ForeColor = System.Drawing.Color.Black;
            lblCopyMachineId.Location = new Point(356, 126);
            lblCopyMachineId.Name = "lblCopyMachineId";
            lblCopyMachineId.Size = new Size(24, 19);
            lblCopyMachineId.TabIndex = 8;
            lblCopyMachineId.Text = "⧉";
            
            
            grpSupport.Controls.Add(lblWebsiteTitle);
            grpSupport.Controls.Add(lblEmailTitle);
            grpSupport.Controls.Add(lblPhoneTitle);
            grpSupport.Controls.Add(lblWebsite);
            grpSupport.Controls.Add(lblEmail);
            grpSupport.Controls.Add(lblPhone);
            
            grpSupport.Location = new Point(20, 510);
            grpSupport.Name = "grpSupport";
            grpSupport.Size = new Size(610, 95);
            grpSupport.TabIndex = 5;
            grpSupport.TabStop = false;
            grpSupport.Text = "Support";
            
            lblWebsiteTitle.AutoSize = true;
            lblWebsiteTitle.Location = new Point(20, 28);
            lblWebsiteTitle.Name = "lblWebsiteTitle";
            lblWebsiteTitle.Size = new Size(49, 15);
            lblWebsiteTitle.TabIndex = 0;
            lblWebsiteTitle.Text = "Website";
            
            lblEmailTitle.AutoSize = true;
            lblEmailTitle.Location = new Point(20, 50);
            lblEmailTitle.Name = "lblEmailTitle";
            lblEmailTitle.Size = new Size(36, 15);
            lblEmailTitle.TabIndex = 1;
            lblEmailTitle.Text = "Email";
            
            lblPhoneTitle.AutoSize = true;
            lblPhoneTitle.Location = new Point(320, 28);
            lblPhoneTitle.Name = "lblPhoneTitle";
            lblPhoneTitle.Size = new Size(41, 15);
            lblPhoneTitle.TabIndex = 2;
            lblPhoneTitle.Text = "Phone";
            
            lblWebsite.AutoSize = true;
            lblWebsite.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblWebsite.Location = new Point(90, 28);
            lblWebsite.Name = "lblWebsite";
            lblWebsite.Size = new Size(12, 15);
            lblWebsite.TabIndex = 3;
            lblWebsite.Text = "-";
            
            lblEmail.AutoSize = true;
            lblEmail.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblEmail.Location = new Point(90, 50);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(12, 15);
            lblEmail.TabIndex = 4;
            lblEmail.Text = "-";
            
            lblPhone.AutoSize = true;
            lblPhone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblPhone.Location = new Point(380, 28);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new Size(12, 15);
            lblPhone.TabIndex = 5;
            lblPhone.Text = "-";
            
            btnWhatsNew.BackColor = System.Drawing.Color.Plum;
            btnWhatsNew.FlatAppearance.BorderSize = 0;
            btnWhatsNew.FlatStyle = FlatStyle.Flat;
            btnWhatsNew.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnWhatsNew.ForeColor = System.Drawing.Color.Black;
            btnWhatsNew.Location = new Point(20, 631);
            btnWhatsNew.Name = "btnWhatsNew";
            btnWhatsNew.Size = new Size(130, 29);
            btnWhatsNew.TabIndex = 6;
            btnWhatsNew.Text = "What's New";
            btnWhatsNew.UseVisualStyleBackColor = false;
            
            btnClose.BackColor = System.Drawing.Color.DimGray;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnClose.ForeColor = System.Drawing.Color.Black;
            btnClose.Location = new Point(552, 631);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(78, 29);
            btnClose.TabIndex = 7;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(650, 675);
            Controls.Add(picLogo);
            Controls.Add(lblTitle);
            Controls.Add(lblSubtitle);
            Controls.Add(grpSoftware);
            Controls.Add(grpLicense);
            Controls.Add(grpSupport);
            Controls.Add(btnWhatsNew);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About DalriZo";
            
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            grpSoftware.ResumeLayout(false);
            grpSoftware.PerformLayout();
            grpLicense.ResumeLayout(false);
            grpLicense.PerformLayout();
            grpSupport.ResumeLayout(false);
            grpSupport.PerformLayout();
            ResumeLayout(false);
        }
    }
}
