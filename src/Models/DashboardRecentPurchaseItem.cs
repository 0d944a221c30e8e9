/*
 * One recent supplier purchase on the analytics dashboard grid, in column order.
 */
namespace DalriZo.Models
{
    public class DashboardRecentPurchaseItem
    {
        public string PurchaseNumber { get; set; } = string.Empty;

        public string PurchaseDate { get; set; } = string.Empty;

        public string SupplierName { get; set; } = string.Empty;

        public int Items { get; set; }

        public int Quantity { get; set; }

        public decimal Investment { get; set; }

        public string InvoiceNumber { get; set; } = string.Empty;
    }
}
