/*
 * Records the cashier's checkout choice in SelectedOption and sets DialogResult before closing, so
 * a caller can read both once the dialog ends. Cancel gives DialogResult.Cancel, while the paid
 * and credit buttons give OK. The credit button first checks the demo-feature gate and shows an
 * upgrade prompt instead when the feature is locked.
 */
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms
{
    public partial class CheckoutOptionsForm : Form
    {
        /// <summary>
        /// Stays None if the form closes any other way, such as the title-bar close button, which
        /// leaves DialogResult as Cancel.
        /// </summary>
        public CheckoutOption SelectedOption { get; private set; } = CheckoutOption.None;
        public CheckoutOptionsForm()
        {
            InitializeComponent();
            DemoFeatureService.ApplyLockIndicator(btnCreditSale, DemoFeature.CreditManagement);
            // Event handlers
            btnCancel.Click += BtnCancel_Click;
            btnFullPayment.Click += BtnFullPayment_Click;
            btnCreditSale.Click += BtnCreditSale_Click;
        }
        private void BtnCancel_Click(object? sender, EventArgs e)
        {
            SelectedOption = CheckoutOption.Cancel;
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void BtnFullPayment_Click(object? sender, EventArgs e)
        {
            SelectedOption = CheckoutOption.FullPayment;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void BtnPartialPayment_Click(object? sender, EventArgs e)
        {
            SelectedOption = CheckoutOption.PartialPayment;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void BtnCreditSale_Click(object? sender, EventArgs e)
        {
            // Returning early keeps the dialog open with SelectedOption unchanged, so the cashier
            // can still pick another option.
            if (!DemoFeatureService.IsAllowed(DemoFeature.CreditManagement))
            {
                DemoFeatureService.ShowUpgradePrompt();
                return;
            }
            SelectedOption = CheckoutOption.CreditSale;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
