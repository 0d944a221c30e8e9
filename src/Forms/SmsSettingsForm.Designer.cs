using System.Windows.Forms;

namespace DalriZo.Forms
{
    public partial class SmsSettingsForm: Form
    {
        private System.ComponentModel.IContainer components = null;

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
            txtApiUrl = new TextBox();
            cmbMethod = new ComboBox();
            txtUserId = new TextBox();
            txtPassword = new TextBox();
            txtSenderId = new TextBox();
            txtTestPhone = new TextBox();
            txtTestMessage = new TextBox();

            btnTest = new Button();
            btnSave = new Button();
            label1 = new Label();

            SuspendLayout();

            // Inputs
            // txtApiUrl

            txtApiUrl.Location = new System.Drawing.Point(20, 24);
            txtApiUrl.Name = "txtApiUrl";
            txtApiUrl.PlaceholderText = "API URL";
            txtApiUrl.Size = new System.Drawing.Size(300, 23); // 300, 23
            txtApiUrl.TabIndex = 0; // 0

            // cmbMethod

            cmbMethod.Location = new System.Drawing.Point(20, 55); // 20, 55
            cmbMethod.Name = "cmbMethod";
            cmbMethod.Size = new System.Drawing.Size(120, 23); // 120, 23
            cmbMethod.TabIndex = 1; // 1


            txtUserId.Location = new System.Drawing.Point(20, 90); // 20, 90
            txtUserId.Name = "txtUserId";
            txtUserId.PlaceholderText = "User ID";
            txtUserId.Size = new System.Drawing.Size(300, 23); // 300, 23
            txtUserId.TabIndex = 2;

            // txtPassword

            txtPassword.Location = new System.Drawing.Point(20, 125); // 20, 125
            txtPassword.Name = "txtPassword";
            txtPassword.PlaceholderText = "Password";
            txtPassword.Size = new System.Drawing.Size(300, 23); // 300, 23
            txtPassword.TabIndex = 3; // 3

            // txtSenderId

            txtSenderId.Location = new System.Drawing.Point(20, 160); // 20, 160
            txtSenderId.Name = "txtSenderId";
            txtSenderId.PlaceholderText = "Sender ID";
            txtSenderId.Size = new System.Drawing.Size(300, 23); // 300, 23
            txtSenderId.TabIndex = 4; // 4

            // txtTestPhone

            txtTestPhone.Location = new System.Drawing.Point(20, 195);
            txtTestPhone.Name = "txtTestPhone";
            txtTestPhone.PlaceholderText = "Test Phone";
            txtTestPhone.Size = new System.Drawing.Size(300, 23);
            txtTestPhone.TabIndex = 5; // 5


            // txtTestMessage

            txtTestMessage.Location = new System.Drawing.Point(20, 230);
            txtTestMessage.Multiline = true;
            txtTestMessage.Name = "txtTestMessage";
            txtTestMessage.PlaceholderText = "Test Message";
            txtTestMessage.Size = new System.Drawing.Size(300, 60);
            txtTestMessage.TabIndex = 6; // 6


            // Buttons
            // btnTest

            btnTest.BackColor = System.Drawing.Color.MediumSpringGreen; // MediumSpringGreen
            btnTest.Location = new System.Drawing.Point(20, 310);
            btnTest.Name = "btnTest";
            btnTest.Size = new System.Drawing.Size(140, 30); // 140, 30
            btnTest.TabIndex = 7; // 7
            btnTest.Text = "Send Test SMS";
            btnTest.UseVisualStyleBackColor = false;
            btnTest.Click += btnTest_Click;

            // btnSave

            btnSave.BackColor = System.Drawing.Color.Green;
            btnSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Location = new System.Drawing.Point(180, 310); // 180, 310
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(140, 30); // 140, 30
            btnSave.TabIndex = 8;
            btnSave.Text = "Save Configuration";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(18, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(49, 15);
            label1.TabIndex = 9;
            label1.Text = "API URL";

            // Form

            BackColor = System.Drawing.Color.Plum; // Plum
            ClientSize = new System.Drawing.Size(350, 370);
            Controls.Add(label1);

            Controls.Add(txtApiUrl);
            Controls.Add(cmbMethod);
            Controls.Add(txtUserId);
            Controls.Add(txtPassword);
            Controls.Add(txtSenderId);
            Controls.Add(txtTestPhone);
            Controls.Add(txtTestMessage);
            Controls.Add(btnTest);
            Controls.Add(btnSave);

            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SmsSettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SMS Settings";
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
