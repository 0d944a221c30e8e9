/*
 * Totals over the filtered supplier purchases for the analytics summary cards.
 */
namespace DalriZo.Models
{
    public class PurchaseAnalyticsSummary
    {
        public decimal TotalInvestment { get; set; }

        public int TotalPurchases { get; set; }

        public int TotalProducts { get; set; }

        public int TotalQuantity { get; set; }

        public decimal AveragePurchase { get; set; }

        public decimal LargestPurchase { get; set; }
    }
}
