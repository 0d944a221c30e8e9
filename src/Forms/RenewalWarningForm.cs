/*
 * Shows a fixed, centred dialog stating how many licence days remain; daysLeft is only written
 * into the message. The two buttons, wired in the designer part, are the only ways to close it.
 */
using System;
using System.Windows.Forms;
using DalriZo.Models;
namespace DalriZo.Forms
{
    public partial class RenewalWarningForm : Form
    {
        private Label lblMessage;
        private Button btnRenew;
        private Button btnContinue;
        public RenewalWarningForm(int daysLeft)
        {
            InitializeComponent();
            this.Text = "License Expiry Warning";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // With the control box hidden there is no title-bar close button, so Renew or Continue
            // must be used.
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            lblMessage.Text =
                $"Your license will expire in {daysLeft} day(s).\n\n" +
                $"Please renew to avoid interruption.";
        }
        private void btnRenew_Click(object sender, EventArgs e)
        {
            using var form = new DalriZo.Forms.SubscriptionForm();
            var result = form.ShowDialog();
            // Any result other than OK leaves the warning open, so the user can retry or choose
            // Continue.
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
