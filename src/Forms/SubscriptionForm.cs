/*
 * Runs the licence purchase dialog. The pay button checks the business name and phone, posts them
 * with the machine fingerprint to the payment endpoint, and on a success response starts a
 * 3-second timer. Each tick posts the fingerprint to the payment-check endpoint until the reply
 * says paid or 60 seconds pass; on paid it saves the returned licence and closes with OK. The
 * restore button asks LicenseAutoService to reactivate instead. The click and tick handlers share
 * the start time, the timer and the pay button's enabled state.
 */
using System;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public class SubscriptionForm : Form
    {
        private static string BaseUrl => Properties.Settings.Default.LicenseBaseUrl;
        /// <summary>
        /// One HttpClient shared by every instance of the form; each request appends a script name
        /// to BaseUrl.
        /// </summary>
        private static readonly HttpClient client = new();

        private string _machineId;
        /// <summary>
        /// Set when the payment prompt is accepted; each tick measures elapsed time from it against
        /// the 60-second limit.
        /// </summary>
        private DateTime _startTime;

        private Label lblTitle;
        private TextBox txtPhone;
        private TextBox txtBusinessName;
        private Button btnPay;
        private Button btnRestore;
        private Label lblStatus;
        private System.Windows.Forms.Timer timerCheck;

        public SubscriptionForm()
        {
            InitializeComponent();
            _machineId = LicenseService.GetMachineFingerprint();
        }

        /// <summary>
        /// Checks the business name before the phone, and either empty value shows a warning and
        /// returns before any request is sent.
        /// </summary>
        private async void btnPay_Click(object sender, EventArgs e)
        {
            string phone = txtPhone.Text.Trim();
            string business = txtBusinessName.Text.Trim();

            if (string.IsNullOrWhiteSpace(business))
            {
                CustomMessageBox.ShowBox(
                "Business Name Required",
                $"Please enter the business name before continuing.",
                CustomMessageType.Warning);

                return;
            }

            if (string.IsNullOrWhiteSpace(phone))
            {
                CustomMessageBox.ShowBox(
                "Phone Number Required",
                $"Please enter the phone number before continuing.",
                CustomMessageType.Warning);

                return;
                
            }

            try
            {
                lblStatus.Text = "Sending STK push...";
                // Stays disabled while a prompt is pending; it is re-enabled on a failed response,
                // an exception or the poll timeout, but not on payment, since the form then
                // closes.
                btnPay.Enabled = false;

                var payload = new
                {
                    machineId = _machineId,
                    phone = phone,
                    businessName = txtBusinessName.Text.Trim(),
                    deviceName = Environment.MachineName
                };

                var json = JsonSerializer.Serialize(payload);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = await client.PostAsync(BaseUrl + "initiate-payment.php", content);
                var body = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    lblStatus.Text = "Failed to send STK.";
                    btnPay.Enabled = true;
                    return;
                }

                lblStatus.Text = "STK sent. Check your phone...";
                // The timer only starts after the server accepts the request, so a failed send
                // never begins polling.
                _startTime = DateTime.Now;
                timerCheck.Start();
            }
            catch
            {
                lblStatus.Text = "Error sending STK.";
                btnPay.Enabled = true;
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "Checking license...";

            // Called without await, so the check runs on the UI thread; only Success closes the
            // dialog, and every other result leaves it open with a message.
            var result = LicenseAutoService.TryAutoActivateDetailed();

            if (result == LicenseAutoService.ActivationResult.Success)
            {
                lblStatus.Text = "License restored successfully!";
                CustomMessageBox.ShowBox(
                "License Restored",
                $"Your license has been restored successfully.",
                CustomMessageType.Success);

                DialogResult = DialogResult.OK;
                Close();
            }
            else if (result == LicenseAutoService.ActivationResult.NoInternet)
            {
                lblStatus.Text = "No internet connection. Please connect and try again.";
            }
            else if (result == LicenseAutoService.ActivationResult.NoLicense)
            {
                lblStatus.Text = "No valid license found. Please make payment.";
            }
            else
            {
                lblStatus.Text = "Error checking license. Try again.";
            }
        }

        private async void timerCheck_Tick(object sender, EventArgs e)
        {
            try
            {
                // With the 3000 ms interval set in InitializeComponent this allows about 20
                // checks; a tick 61 seconds after the start, for example, stops the timer and
                // frees the pay button.
                if ((DateTime.Now - _startTime).TotalSeconds > 60)
                {
                    timerCheck.Stop();
                    lblStatus.Text = "Payment timeout. Please try again.";
                    btnPay.Enabled = true;
                    return;
                }

                lblStatus.Text = "Waiting for payment...";

                var payload = new
                {
                    machine_id = _machineId
                };

                var json = JsonSerializer.Serialize(payload);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = await client.PostAsync(BaseUrl + "check-payment.php", content);
                var body = await response.Content.ReadAsStringAsync();

                // A non-success reply is skipped, and the next tick retries.
                if (!response.IsSuccessStatusCode)
                    return;

                using var doc = JsonDocument.Parse(body);
                var root = doc.RootElement;

                // A missing status or licence property throws and the catch below swallows it, so
                // polling simply carries on; any status other than the three tested also changes
                // nothing.
                string status = root.GetProperty("status").GetString();

                if (status == "paid")
                {
                    // Stopping first keeps further ticks from starting while the licence is saved
                    // and the message is shown.
                    timerCheck.Stop();

                    string license = root.GetProperty("license").GetString();

                    LicenseService.SaveLicense(license);

                    lblStatus.Text = "Payment successful! Activating...";

                    CustomMessageBox.ShowBox(
                        "Activation Successful",
                        $"Payment received and Your license has been activated successfully.",
                        CustomMessageType.Success);

                    // OK tells the code that opened the dialog that a licence was saved.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (status == "pending")
                {
                    // continue waiting silently
                }
                else if (status == "failed")
                {
                    lblStatus.Text = "Processing payment... please wait.";
                    // DO NOT stop timer here
                }
            }
            catch
            {
                // silently ignore transient API/network errors
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblTitle = new Label();
            txtPhone = new TextBox();
            txtBusinessName = new TextBox();
            btnPay = new Button();
            lblStatus = new Label();
            timerCheck = new System.Windows.Forms.Timer(components);
            label1 = new Label();
            pictureBox1 = new PictureBox();
            label2 = new Label();
            btnRestore = new Button();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblTitle.Location = new Point(64, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(250, 25);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Purchase or Renew License";
            lblTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // txtPhone
            // 
            txtPhone.Location = new Point(76, 245);
            txtPhone.Name = "txtPhone";
            txtPhone.PlaceholderText = "07XXXXXXXX";
            txtPhone.Size = new Size(220, 23);
            txtPhone.TabIndex = 1;
            txtPhone.TextAlign = HorizontalAlignment.Center;
            // 
            // txtBusinessName
            // 
            txtBusinessName.Location = new Point(76, 213);
            txtBusinessName.Name = "txtBusinessName";
            txtBusinessName.PlaceholderText = "Business Name";
            txtBusinessName.Size = new Size(220, 23);
            txtBusinessName.TabIndex = 0;
            txtBusinessName.TextAlign = HorizontalAlignment.Center;
            // 
            // btnPay
            // 
            btnPay.BackColor = Color.MediumSeaGreen;
            btnPay.Font = new Font("Swis721 Hv BT", 9F);
            btnPay.Location = new Point(76, 330);
            btnPay.Name = "btnPay";
            btnPay.Size = new Size(220, 38);
            btnPay.TabIndex = 2;
            btnPay.Text = "PAY NOW";
            btnPay.UseVisualStyleBackColor = false;
            btnPay.Click += btnPay_Click;
            // 
            // lblStatus
            // 
            lblStatus.BackColor = Color.Plum;
            lblStatus.Location = new Point(37, 278);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(300, 40);
            lblStatus.TabIndex = 3;
            lblStatus.Text = "Enter phone and click Pay Now";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timerCheck
            // 
            timerCheck.Interval = 3000;
            timerCheck.Tick += timerCheck_Tick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(76, 178);
            label1.Name = "label1";
            label1.Size = new Size(219, 15);
            label1.TabIndex = 4;
            label1.Text = "Enter name and M-Pesa Number to Pay.";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.dalrizo_logo;
            pictureBox1.Location = new Point(139, 37);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(96, 93);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(24, 472);
            label2.Name = "label2";
            label2.Size = new Size(334, 15);
            label2.TabIndex = 6;
            label2.Text = "NOTE! License is Ksh 10,000/= and Must be renewed Annually.";
            // 
            // btnRestore
            // 
            btnRestore.BackColor = Color.Goldenrod;
            btnRestore.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btnRestore.Location = new Point(76, 427);
            btnRestore.Name = "btnRestore";
            btnRestore.Size = new Size(220, 32);
            btnRestore.TabIndex = 0;
            btnRestore.Text = "Restore License";
            btnRestore.UseVisualStyleBackColor = false;
            btnRestore.Click += btnRestore_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(116, 386);
            label3.Name = "label3";
            label3.Size = new Size(139, 15);
            label3.TabIndex = 7;
            label3.Text = "If you already Purchased,";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(79, 403);
            label4.Name = "label4";
            label4.Size = new Size(217, 15);
            label4.TabIndex = 8;
            label4.Text = "Click Restore below to get License back.";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(56, 136);
            label5.Name = "label5";
            label5.Size = new Size(254, 32);
            label5.TabIndex = 9;
            label5.Text = "Amount : KES 10,000";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SubscriptionForm
            // 
            BackColor = Color.Plum;
            ClientSize = new Size(384, 511);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(btnRestore);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(lblTitle);
            Controls.Add(txtBusinessName);
            Controls.Add(txtPhone);
            Controls.Add(btnPay);
            Controls.Add(lblStatus);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SubscriptionForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Subscription";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// The timer is created with this container, so disposing it in Dispose also disposes
        /// timerCheck.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
