/*
 * Lets staff enter SMS gateway details, send a test message through them, and save them only after
 * a test succeeds. The test handler normalises the phone number and builds a form-encoded payload.
 * It sends the payload as a POST body or a GET query and judges success from the reply text. The
 * save handler checks the flag that test leaves, builds an enabled SmsSettings from the fields and
 * passes it to SmsSettingsService. That flag is the only state the two handlers share.
 */
using System.Net.Http;
using DalriZo.Forms;
using DalriZo.Services;
using Button = System.Windows.Forms.Button;
using Form = System.Windows.Forms.Form;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;

namespace DalriZo.Forms
{
    public partial class SmsSettingsForm : Form
    {
        private TextBox txtApiUrl;
        private ComboBox cmbMethod;
        private TextBox txtUserId;
        private TextBox txtPassword;
        private TextBox txtSenderId;

        private TextBox txtTestPhone;
        private TextBox txtTestMessage;

        private Button btnTest;
        private Button btnSave;
        private Label label1;

        /// <summary>
        /// Set by each test that reaches the gateway or throws; it starts false, so a new form
        /// cannot save without a test.
        /// </summary>
        private bool _testSuccessful = false;
        public SmsSettingsForm()
        {
            InitializeComponent();

            // POST is preselected to match the SmsSettings default; any combo text other than
            // exactly "POST" takes the GET path in the test.
            cmbMethod.Items.Add("POST");
            cmbMethod.Items.Add("GET");
            cmbMethod.SelectedIndex = 0;

            txtPassword.UseSystemPasswordChar = true;

            // Editing any gateway detail means the earlier test no longer covers what would be saved.
            txtApiUrl.TextChanged += (s, ev) => _testSuccessful = false;
            txtUserId.TextChanged += (s, ev) => _testSuccessful = false;
            txtPassword.TextChanged += (s, ev) => _testSuccessful = false;
            txtSenderId.TextChanged += (s, ev) => _testSuccessful = false;
        }

        private async void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled while the request is awaited so a second test cannot start; the finally
                // block re-enables it on every exit, including the early validation return.
                btnTest.Enabled = false;
                btnTest.Text = "Testing...";

                string url = txtApiUrl.Text.Trim();
                string method = cmbMethod.Text;

                string userId = txtUserId.Text.Trim();
                string password = txtPassword.Text.Trim();
                string senderId = txtSenderId.Text.Trim();

                string phone = txtTestPhone.Text.Trim().TrimStart('+');

                // Kenyan phone normalization
                if (phone.StartsWith("0"))
                {
                    // For example, 0712345678 becomes 254712345678, and 712345678 also becomes
                    // 254712345678; numbers already starting with 254, and an empty field, are
                    // left unchanged.
                    phone = "254" + phone.Substring(1);
                }
                else if (phone.Length > 0 && !phone.StartsWith("254"))
                {
                    phone = "254" + phone;
                }

                string message = txtTestMessage.Text.Trim();

                // Basic validation
                if (string.IsNullOrWhiteSpace(url) ||
                    string.IsNullOrWhiteSpace(userId) ||
                    string.IsNullOrWhiteSpace(password) ||
                    string.IsNullOrWhiteSpace(senderId) ||
                    string.IsNullOrWhiteSpace(phone) ||
                    string.IsNullOrWhiteSpace(message))
                {
                    // Returning here leaves the result of the previous test in place.
                    CustomMessageBox.ShowBox(
                        "Required Information Missing",
                        "Please complete all SMS configuration and test fields before sending a test SMS.",
                        CustomMessageType.Warning
                    );

                    return;
                }

                using (HttpClient client = new HttpClient())
                {
                    // SMS gateway payload
                    Dictionary<string, string> payload = new()
                    {
                        { "userid", userId },
                        { "password", password },
                        { "senderid", senderId },
                        { "mobile", phone },
                        { "msg", message },
                        { "msgType", "text" },
                        { "sendMethod", "quick" },
                        { "output", "json" }
                    };

                    HttpResponseMessage response;

                    if (method == "POST")
                    {
                        // POST sends the pairs as an application/x-www-form-urlencoded body.
                        var content = new FormUrlEncodedContent(payload);
                        response = await client.PostAsync(url, content);
                    }
                    else
                    {
                        // GET uses the same encoder only to produce the escaped text, so a msg of
                        // "Hi there" becomes msg=Hi+there after the question mark.
                        string query = await new FormUrlEncodedContent(payload)
                            .ReadAsStringAsync();

                        response = await client.GetAsync(url + "?" + query);
                    }

                    // The HTTP status code is not checked; the body text alone decides the
                    // outcome.
                    string result = await response.Content.ReadAsStringAsync();

                    // Success means the raw body contains this exact character sequence; the JSON
                    // is not parsed.
                    if (result.Contains("\"status\":\"success\""))
                    {
                        CustomMessageBox.ShowBox(
                            "Test SMS Sent",
                            "The test SMS was sent successfully. Please check the test phone to confirm it was received.",
                            CustomMessageType.Success
                        );
                        _testSuccessful = true;
                    }
                    else
                    {
                        CustomMessageBox.ShowBox(
                            "Test SMS Failed",
                            "The SMS gateway returned an error while sending the test message.\n\nResponse:\n" + result,
                            CustomMessageType.Error
                        );
                        _testSuccessful = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network errors, malformed URLs and other exceptions end up here and clear the
                // success flag.
                CustomMessageBox.ShowBox(
                    "SMS Test Failed",
                    "An unexpected error occurred while testing the SMS configuration.\n\n" + ex.Message,
                    CustomMessageType.Error
                );
                _testSuccessful = false;
            }
            finally
            {
                btnTest.Enabled = true;
                btnTest.Text = "Send Test SMS";
            }
        }

        
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!_testSuccessful)
            {
                CustomMessageBox.ShowBox(
                    "SMS Test Required",
                    "Please send a successful test SMS before saving the SMS configuration.",
                    CustomMessageType.Warning
                );

                return;
            }

            // The fields are read again at save time, and settings saved here are always enabled.
            SmsSettings settings = new SmsSettings
            {
                ApiUrl = txtApiUrl.Text.Trim(),
                HttpMethod = cmbMethod.Text,
                UserId = txtUserId.Text.Trim(),
                Password = txtPassword.Text.Trim(),
                SenderId = txtSenderId.Text.Trim(),
                IsEnabled = true
            };

            SmsSettingsService.SaveSettings(settings);

            CustomMessageBox.ShowBox(
                "Settings Saved",
                "The SMS settings have been saved successfully.",
                CustomMessageType.Success
            );

            // Reached only after SaveSettings returns; an exception from it leaves the form open.
            this.Close();
        }

    }
}
