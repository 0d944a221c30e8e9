/*
 * One purchase line in the supplier price history grid, with the product's previous buying
 * price (null when none) and the change and trend against it. Properties follow the query's
 * column order.
 */
namespace DalriZo.Models
{
    public class SupplierPriceHistoryItem
    {
        public int SupplierId { get; set; }

        public string SupplierName { get; set; } = string.Empty;

        public int ProductId { get; set; }

        public string ProductName { get; set; } = string.Empty;

        public string PurchaseDate { get; set; } = string.Empty;

        public string PurchaseNumber { get; set; } = string.Empty;

        public decimal CurrentBuyingPrice { get; set; }

        public decimal? PreviousBuyingPrice { get; set; }

        public decimal PriceChange { get; set; }

        public string Trend { get; set; } = string.Empty;
    }
}
