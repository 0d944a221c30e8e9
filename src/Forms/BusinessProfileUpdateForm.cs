/*
 * Makes the user supply a business name, phone number and location, editing the User passed in
 * directly. The boxes start with the user's current values, trimmed. Save checks them in on-screen
 * order and writes all three back only when none is blank. OnFormClosing blocks every close except
 * a successful save, a Windows shutdown or an application exit, so the dialog stays open until it
 * is completed.
 */
using System;
using System.Windows.Forms;

using DalriZo.Models;

namespace DalriZo.Forms
{
    public partial class BusinessProfileUpdateForm : Form
    {
        /// <summary>
        /// This object is edited in place, so the caller sees the new values through its own
        /// reference once the dialog returns OK.
        /// </summary>
        private readonly User _currentUser;

        public BusinessProfileUpdateForm(User currentUser)
        {
            InitializeComponent();

            _currentUser = currentUser
                ?? throw new ArgumentNullException(nameof(currentUser));

            // Null fields show as empty boxes instead of failing on Trim.
            txtBusinessName.Text =
                _currentUser.BusinessName?.Trim()
                ?? string.Empty;

            txtPhoneNumber.Text =
                _currentUser.PhoneNumber?.Trim()
                ?? string.Empty;

            txtBusinessLocation.Text =
                _currentUser.BusinessLocation?.Trim()
                ?? string.Empty;

            txtBusinessName.Focus();
        }

        /// <summary>
        /// The first blank field stops the save with its own warning and gets focus, and the User
        /// stays untouched until all three fields pass.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string businessName =
                txtBusinessName.Text.Trim();

            if (string.IsNullOrWhiteSpace(businessName))
            {
                CustomMessageBox.ShowBox(
                    "Business Information Required",
                    "Business Name is required.\n\n" +
                    "Please enter your Business Name before continuing.",
                    CustomMessageType.Warning);

                txtBusinessName.Focus();
                return;
            }

            string phoneNumber =
                txtPhoneNumber.Text.Trim();

            if (string.IsNullOrWhiteSpace(phoneNumber))
            {
                CustomMessageBox.ShowBox(
                    "Business Information Required",
                    "Phone Number is required.\n\n" +
                    "Please enter your business Phone Number before continuing.",
                    CustomMessageType.Warning);

                txtPhoneNumber.Focus();
                return;
            }

            string businessLocation =
                txtBusinessLocation.Text.Trim();

            if (string.IsNullOrWhiteSpace(businessLocation))
            {
                CustomMessageBox.ShowBox(
                    "Business Information Required",
                    "Location of Business is required.\n\n" +
                    "Please enter your business location before continuing.",
                    CustomMessageType.Warning);

                txtBusinessLocation.Focus();
                return;
            }

            _currentUser.BusinessName =
                businessName;

            _currentUser.PhoneNumber =
                phoneNumber;

            _currentUser.BusinessLocation =
                businessLocation;

            // OnFormClosing lets this close through only because DialogResult is already OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Shutdown and Application.Exit are let through so the program can still end; any
            // other close, such as Alt+F4 or the owner closing, is cancelled with a reminder.
            if (e.CloseReason != CloseReason.WindowsShutDown &&
                e.CloseReason != CloseReason.ApplicationExitCall &&
                DialogResult != DialogResult.OK)
            {
                e.Cancel = true;

                CustomMessageBox.ShowBox(
                    "Business Information Required",
                    "Please complete your Business Name, Phone Number and Location of Business, then select Save & Continue.",
                    CustomMessageType.Warning);

                return;
            }

            base.OnFormClosing(e);
        }
    }
}
