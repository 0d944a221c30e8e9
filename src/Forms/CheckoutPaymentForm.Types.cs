/*
 * Nested types giving the checkout form its outcome values, payment-method labels and push-payment
 * request states.
 */
using System.Windows.Forms;
using DalriZo.Models;

namespace DalriZo.Forms
{
    public partial class CheckoutPaymentForm : Form
    {
        /// <summary>
        /// Public, unlike the other nested types, so code outside the form can name the outcome.
        /// </summary>
        public enum CheckoutResult
        {
            Cancelled,
            Paid,
            Partial,
            Unpaid
        }

        private static class PaymentMethods
        {
            public const string Cash = "Cash";
            public const string Mpesa = "Mpesa";
            public const string Split = "Split";
        }

        private enum StkState
        {
            Ready,
            Sending,
            Waiting,
            Success,
            Failed,
            TimedOut,
            Cancelled
        }

        /// <summary>
        /// Unlike StkState, holds no timed-out or cancelled value.
        /// </summary>
        private enum StkPollResult
        {
            Pending,
            Success,
            Failed
        }
    }
}
