/*
 * What a checkout produced: its outcome, the payment entered, the cart and its totals. It feeds
 * the sale save, the completion form and the receipts.
 */
using DalriZo.Forms;

namespace DalriZo.Models
{
    public class CheckoutResultData
    {
        public CheckoutPaymentForm.CheckoutResult Result { get; set; }

        public string PaymentMethod { get; set; } = string.Empty;

        public decimal CashAmount { get; set; }

        public decimal MpesaAmount { get; set; }

        public decimal AmountPaid { get; set; }

        public decimal OutstandingBalance { get; set; }

        public decimal ChangeGiven { get; set; }

        public string? MpesaCode { get; set; }

        public DateTime? DueDate { get; set; }

        public string? Notes { get; set; }

        public int UserId { get; set; }

        public int? CustomerId { get; set; }

        public List<SaleItem> Cart { get; set; } = new List<SaleItem>();

        public decimal SubTotal { get; set; }

        public decimal Discount { get; set; }

        public decimal GrandTotal { get; set; }
    }
}
