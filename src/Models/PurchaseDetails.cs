/*
 * The header and lines of one supplier purchase as the purchase details form shows them. The
 * header keeps PurchaseDate as stored text.
 */
namespace DalriZo.Models
{
    public class PurchaseDetailsHeader
    {
        public int PurchaseId { get; set; }

        public string PurchaseNumber { get; set; } = string.Empty;

        public string SupplierName { get; set; } = string.Empty;

        public string? SupplierInvoice { get; set; }

        public string PurchaseDate { get; set; } = string.Empty;

        public string CreatedBy { get; set; } = string.Empty;

        public int ItemsCount { get; set; }

        public decimal GrandTotal { get; set; }
    }

    public class PurchaseDetailsItem
    {
        public int ProductId { get; set; }

        public string ProductName { get; set; } = string.Empty;

        public int Quantity { get; set; }

        public decimal BuyingPrice { get; set; }

        public decimal SellingPrice { get; set; }

        public decimal Subtotal { get; set; }
    }
}
