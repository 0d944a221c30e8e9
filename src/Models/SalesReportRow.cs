/*
 * One sale line for the sales report; the sale's SubTotal, Discount and SaleTotal repeat on each
 * of its lines.
 */
namespace DalriZo.Models
{
    public class SalesReportRow
    {
        public int SaleId { get; set; }

        public DateTime SaleDate { get; set; }

        public string? ProductName { get; set; }

        public int Quantity { get; set; }

        public decimal Price { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Discount { get; set; }

        public decimal SaleTotal { get; set; }

        public int UserId { get; set; }
    }
}
