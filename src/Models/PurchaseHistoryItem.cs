/*
 * One supplier purchase in the purchase history, with its supplier name and line count.
 */
namespace DalriZo.Models
{
    public class PurchaseHistoryItem
    {
        public int PurchaseId { get; set; }

        public string PurchaseNumber { get; set; } = string.Empty;

        public int SupplierId { get; set; }

        public string SupplierName { get; set; } = string.Empty;

        public DateTime PurchaseDate { get; set; }

        public int Items { get; set; }

        public decimal GrandTotal { get; set; }

        public string? SupplierInvoice { get; set; }
    }
}
