/*
 * An unpaid (credit) invoice with the cashier and customer names joined in.
 */
namespace DalriZo.Models
{
    public class UnpaidSale
    {
        public int Id { get; set; }

        public DateTime InvoiceDate { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Discount { get; set; }

        public decimal Total { get; set; }

        public int UserId { get; set; }

        public int? CustomerId { get; set; }

        public bool IsPaid { get; set; }

        public DateTime CreatedAt { get; set; }

        public string CashierName { get; set; } = string.Empty;

        public string? CustomerName { get; set; }

        public string? CustomerPhone { get; set; }
    }
}
