/*
 * Collects the push-payment credentials in a small fixed-size dialog, checks the required fields
 * and passes a trimmed settings object to StkSettingsService, then closes. The constructor must
 * call InitializeComponent first, because both handlers read the controls it creates. Picking the
 * second mode entry shows a notice and resets the selection to the first, and saving always stores
 * TILL whatever the combo box shows.
 */
using System;
using System.Windows.Forms;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class StkSettingsForm : Form
    {
        private TextBox txtConsumerKey;
        private TextBox txtConsumerSecret;
        private TextBox txtShortCode;
        private TextBox txtPassKey;
        private TextBox txtCallbackUrl;
        private Button btnSave;
        private Label lblMode;
        private ComboBox cmbMode;
        private TextBox txtStoreNumber;

        public StkSettingsForm()
        {
            InitializeComponent();
            
            // Subscribe to mode selection change
            cmbMode.SelectedIndexChanged += (s, e) => 
            {
                // This matches the "PAYBILL (Coming Soon)" entry. Resetting to index 0 raises this
                // event again, but "TILL" does not match, so it does not loop.
                if (cmbMode.Text.Contains("PAYBILL"))
                {
                    CustomMessageBox.ShowBox("Feature Not Yet Available", "M-Pesa Paybill integration is currently under development. Please use TILL mode for now.", CustomMessageType.Information);
                    cmbMode.SelectedIndex = 0; // Revert to TILL
                }
            };
        }

        private void btnSave_Click(object? sender, EventArgs e)
        {
            // Whitespace-only text counts as missing. Store number and callback URL are never
            // checked, so they can be saved as empty strings.
            if (string.IsNullOrWhiteSpace(txtConsumerKey.Text) || 
                string.IsNullOrWhiteSpace(txtConsumerSecret.Text) || 
                string.IsNullOrWhiteSpace(txtShortCode.Text) ||
                string.IsNullOrWhiteSpace(txtPassKey.Text))
            {
                CustomMessageBox.ShowBox("Required Information Missing", "Please complete all required STK Push settings before saving.", CustomMessageType.Warning);
                return;
            }

            // Every save also sets IsEnabled to true.
            var settings = new StkSettings
            {
                ConsumerKey = txtConsumerKey.Text.Trim(),
                ConsumerSecret = txtConsumerSecret.Text.Trim(),
                ShortCode = txtShortCode.Text.Trim(),
                PassKey = txtPassKey.Text.Trim(),
                CallbackUrl = txtCallbackUrl.Text.Trim(),
                StoreNumber = txtStoreNumber.Text.Trim(),
                Mode = "TILL", // Forced to TILL due to Paybill unavailability
                IsEnabled = true
            };

            StkSettingsService.SaveSettings(settings);
            CustomMessageBox.ShowBox("Settings Saved", "The STK Push settings have been saved successfully.", CustomMessageType.Success);
            Close();
        }

        private void InitializeComponent()
        {
            this.txtConsumerKey = new TextBox();
            this.txtConsumerSecret = new TextBox();
            this.txtShortCode = new TextBox();
            this.txtPassKey = new TextBox();
            this.txtCallbackUrl = new TextBox();
            this.btnSave = new Button();
            this.lblMode = new Label();
            this.cmbMode = new ComboBox();
            this.txtStoreNumber = new TextBox();

            this.SuspendLayout();

            // TextBoxes
            this.txtConsumerKey.Location = new System.Drawing.Point(20, 50);
            this.txtConsumerKey.Name = "txtConsumerKey";
            this.txtConsumerKey.PlaceholderText = "Consumer Key";
            this.txtConsumerKey.Size = new System.Drawing.Size(300, 23);
            this.txtConsumerKey.TabIndex = 0;

            this.txtConsumerSecret.Location = new System.Drawing.Point(20, 84);
            this.txtConsumerSecret.Name = "txtConsumerSecret";
            this.txtConsumerSecret.PlaceholderText = "Consumer Secret";
            this.txtConsumerSecret.Size = new System.Drawing.Size(300, 23);
            this.txtConsumerSecret.TabIndex = 1;

            this.txtShortCode.Location = new System.Drawing.Point(20, 117);
            this.txtShortCode.Name = "txtShortCode";
            this.txtShortCode.PlaceholderText = "ShortCode (Till Number)";
            this.txtShortCode.Size = new System.Drawing.Size(300, 23);
            this.txtShortCode.TabIndex = 2;

            this.txtStoreNumber.Location = new System.Drawing.Point(20, 147);
            this.txtStoreNumber.Name = "txtStoreNumber";
            this.txtStoreNumber.PlaceholderText = "Store Number (Till House No.)";
            this.txtStoreNumber.Size = new System.Drawing.Size(300, 23);
            this.txtStoreNumber.TabIndex = 3;

            this.txtPassKey.Location = new System.Drawing.Point(20, 178);
            this.txtPassKey.Name = "txtPassKey";
            this.txtPassKey.PlaceholderText = "PassKey";
            this.txtPassKey.Size = new System.Drawing.Size(300, 23);
            this.txtPassKey.TabIndex = 4;

            this.txtCallbackUrl.Location = new System.Drawing.Point(20, 210);
            this.txtCallbackUrl.Name = "txtCallbackUrl";
            this.txtCallbackUrl.PlaceholderText = "Callback URL";
            this.txtCallbackUrl.Size = new System.Drawing.Size(300, 23);
            this.txtCallbackUrl.TabIndex = 5;

            // Mode
            this.lblMode.Location = new System.Drawing.Point(20, 240);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(100, 20);
            this.lblMode.TabIndex = 6;
            this.lblMode.Text = "Mode";

            this.cmbMode.Items.AddRange(new object[] { "TILL", "PAYBILL (Coming Soon)" });
            this.cmbMode.Location = new System.Drawing.Point(20, 260);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(300, 23);
            this.cmbMode.TabIndex = 7;

            // Save Button
            this.btnSave.BackColor = System.Drawing.Color.Green;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(20, 310);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(300, 40);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save Configuration";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.label1 = new Label();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Consumer Key";
            
            this.Controls.Add(this.label1);

            // Form
            this.BackColor = System.Drawing.Color.Plum;
            this.ClientSize = new System.Drawing.Size(350, 380);
            this.Controls.Add(this.txtConsumerKey);
            this.Controls.Add(this.txtConsumerSecret);
            this.Controls.Add(this.txtShortCode);
            this.Controls.Add(this.txtStoreNumber);
            this.Controls.Add(this.txtPassKey);
            this.Controls.Add(this.txtCallbackUrl);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StkSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "STK Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// This is the only caption besides lblMode. It sits at y 32, just above the consumer key
        /// box at y 50.
        /// </summary>
        private Label label1;
    }
}
