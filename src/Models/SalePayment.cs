/*
 * One row of a sale's payment ledger, with the cashier's name joined in.
 */
namespace DalriZo.Models
{
    public class SalePayment
    {
        public int Id { get; set; }

        public int SaleId { get; set; }

        public DateTime PaymentDate { get; set; }

        public string? PaymentMethod { get; set; }

        public decimal CashAmount { get; set; }

        public decimal MpesaAmount { get; set; }

        public string? MpesaCode { get; set; }

        public decimal AmountPaid { get; set; }

        public int UserId { get; set; }

        public string CashierName { get; set; } = string.Empty;

        public string? Remarks { get; set; }
    }
}
