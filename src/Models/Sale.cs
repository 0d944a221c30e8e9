/*
 * A Sales row with its payment state (AmountPaid, Balance, Status "Paid" or "Partial"), the
 * cash/M-Pesa split, and the cashier and customer names joined in by the queries.
 */
namespace DalriZo.Models
{
    public class Sale
    {
        public int Id { get; set; }

        public DateTime SaleDate { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Discount { get; set; }

        public decimal Total { get; set; }

        public decimal AmountPaid { get; set; }

        public decimal Balance { get; set; }

        public string Status { get; set; } = string.Empty;

        public DateTime? DueDate { get; set; }

        public string? Notes { get; set; }

        public int UserId { get; set; }

        public string CashierName { get; set; } = string.Empty;

        public string? CustomerName { get; set; }

        public string? CustomerPhone { get; set; }

        public string? PaymentMethod { get; set; }

        public decimal CashAmount { get; set; }

        public decimal MpesaAmount { get; set; }
    }
}
