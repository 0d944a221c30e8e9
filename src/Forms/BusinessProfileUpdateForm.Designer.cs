namespace DalriZo.Forms
{
    partial class BusinessProfileUpdateForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblBusinessName;
        private System.Windows.Forms.TextBox txtBusinessName;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblBusinessLocation;
        private System.Windows.Forms.TextBox txtBusinessLocation;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblBusinessName = new System.Windows.Forms.Label();
            this.txtBusinessName = new System.Windows.Forms.TextBox();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblBusinessLocation = new System.Windows.Forms.Label();
            this.txtBusinessLocation = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();

            //
            // pnlHeader
            //

            this.pnlHeader.BackColor = System.Drawing.Color.Plum;

            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.lblMessage);

            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);

            this.pnlHeader.Name = "pnlHeader";

            this.pnlHeader.Size = new System.Drawing.Size(416, 125);

            this.pnlHeader.TabIndex = 0;

            //
            // lblTitle
            //

            this.lblTitle.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    17F,
                    System.Drawing.FontStyle.Bold);

            this.lblTitle.ForeColor =
                System.Drawing.Color.Black;

            this.lblTitle.Location =
                new System.Drawing.Point(20, 15);

            this.lblTitle.Name = "lblTitle";

            this.lblTitle.Size =
                new System.Drawing.Size(356, 32);

            this.lblTitle.TabIndex = 0;

            this.lblTitle.Text =
                "Complete Business Information";

            this.lblTitle.TextAlign =
                System.Drawing.ContentAlignment.MiddleLeft;

            //
            // lblMessage
            //

            this.lblMessage.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    9F);

            this.lblMessage.ForeColor =
                System.Drawing.Color.Black;

            this.lblMessage.Location =
                new System.Drawing.Point(20, 50);

            this.lblMessage.Name = "lblMessage";

            this.lblMessage.Size =
                new System.Drawing.Size(
                    356,
                    62);

            this.lblMessage.TabIndex = 1;

            this.lblMessage.Text =
                "In our new updated services our Terms Of Service and policy requires all users to update their profile." +
                " Kindly fill in below one-time information and submit.";

            this.lblMessage.TextAlign =
                System.Drawing.ContentAlignment.MiddleCenter;

            //
            // lblBusinessName
            //

            this.lblBusinessName.AutoSize = true;

            this.lblBusinessName.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    9F,
                    System.Drawing.FontStyle.Bold);

            this.lblBusinessName.ForeColor =
                System.Drawing.Color.FromArgb(
                    60,
                    60,
                    60);

            this.lblBusinessName.Location =
                new System.Drawing.Point(35, 150);

            this.lblBusinessName.Name =
                "lblBusinessName";

            this.lblBusinessName.Size =
                new System.Drawing.Size(
                    118,
                    15);

            this.lblBusinessName.TabIndex = 2;

            this.lblBusinessName.Text =
                "Your Business Name";

            //
            // txtBusinessName
            //

            this.txtBusinessName.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    10F);

            this.txtBusinessName.Location =
                new System.Drawing.Point(35, 172);

            this.txtBusinessName.Name =
                "txtBusinessName";

            this.txtBusinessName.Size =
                new System.Drawing.Size(
                    333,
                    25);

            this.txtBusinessName.TabIndex = 3;

            //
            // lblPhoneNumber
            //

            this.lblPhoneNumber.AutoSize = true;

            this.lblPhoneNumber.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    9F,
                    System.Drawing.FontStyle.Bold);

            this.lblPhoneNumber.ForeColor =
                System.Drawing.Color.FromArgb(
                    60,
                    60,
                    60);

            this.lblPhoneNumber.Location =
                new System.Drawing.Point(35, 215);

            this.lblPhoneNumber.Name =
                "lblPhoneNumber";

            this.lblPhoneNumber.Size =
                new System.Drawing.Size(
                    141,
                    15);

            this.lblPhoneNumber.TabIndex = 4;

            this.lblPhoneNumber.Text =
                "Business Phone Number";

            //
            // txtPhoneNumber
            //

            this.txtPhoneNumber.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    10F);

            this.txtPhoneNumber.Location =
                new System.Drawing.Point(35, 237);

            this.txtPhoneNumber.Name =
                "txtPhoneNumber";

            this.txtPhoneNumber.Size =
                new System.Drawing.Size(
                    333,
                    25);

            this.txtPhoneNumber.TabIndex = 5;

            //
            // lblBusinessLocation
            //

            this.lblBusinessLocation.AutoSize = true;

            this.lblBusinessLocation.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    9F,
                    System.Drawing.FontStyle.Bold);

            this.lblBusinessLocation.ForeColor =
                System.Drawing.Color.FromArgb(
                    60,
                    60,
                    60);

            this.lblBusinessLocation.Location =
                new System.Drawing.Point(35, 280);

            this.lblBusinessLocation.Name =
                "lblBusinessLocation";

            this.lblBusinessLocation.Size =
                new System.Drawing.Size(
                    104,
                    15);

            this.lblBusinessLocation.TabIndex = 6;

            this.lblBusinessLocation.Text =
                "Business Location";

            //
            // txtBusinessLocation
            //

            this.txtBusinessLocation.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    10F);

            this.txtBusinessLocation.Location =
                new System.Drawing.Point(35, 302);

            this.txtBusinessLocation.Name =
                "txtBusinessLocation";

            this.txtBusinessLocation.Size =
                new System.Drawing.Size(
                    333,
                    25);

            this.txtBusinessLocation.TabIndex = 7;

            //
            // btnSave
            //

            this.btnSave.BackColor =
                System.Drawing.Color.FromArgb(
                    37,
                    199,
                    194);

            this.btnSave.Cursor =
                System.Windows.Forms.Cursors.Hand;

            this.btnSave.FlatAppearance.BorderSize = 0;

            this.btnSave.FlatStyle =
                System.Windows.Forms.FlatStyle.Flat;

            this.btnSave.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    9F,
                    System.Drawing.FontStyle.Bold);

            this.btnSave.ForeColor =
                System.Drawing.Color.White;

            this.btnSave.Location =
                new System.Drawing.Point(218, 356);

            this.btnSave.Name = "btnSave";

            this.btnSave.Size =
                new System.Drawing.Size(
                    150,
                    40);

            this.btnSave.TabIndex = 8;

            this.btnSave.Text =
                "Save & Continue";

            this.btnSave.UseVisualStyleBackColor =
                false;

            this.btnSave.Click +=
                new System.EventHandler(
                    this.btnSave_Click);

            //
            // BusinessProfileUpdateForm
            //

            this.AutoScaleDimensions =
                new System.Drawing.SizeF(7F, 15F);

            this.AutoScaleMode =
                System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor =
                System.Drawing.Color.White;

            this.ClientSize =
                new System.Drawing.Size(
                    416,
                    465);

            this.ControlBox = false;

            this.Controls.Add(this.pnlHeader);

            this.Controls.Add(this.lblBusinessName);
            this.Controls.Add(this.txtBusinessName);

            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.txtPhoneNumber);

            this.Controls.Add(this.lblBusinessLocation);
            this.Controls.Add(this.txtBusinessLocation);

            this.Controls.Add(this.btnSave);

            this.Font =
                new System.Drawing.Font(
                    "Segoe UI",
                    9F);

            this.FormBorderStyle =
                System.Windows.Forms.FormBorderStyle.FixedDialog;

            this.MaximizeBox = false;

            this.MinimizeBox = false;

            this.Name =
                "BusinessProfileUpdateForm";

            this.ShowIcon = false;

            this.ShowInTaskbar = false;

            this.StartPosition =
                System.Windows.Forms.FormStartPosition.CenterParent;

            this.Text =
                "Update Profile";

            this.pnlHeader.ResumeLayout(false);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
