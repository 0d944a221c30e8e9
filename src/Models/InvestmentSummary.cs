/*
 * The investment summary report: one grid row per product, and the figures for its cards.
 */
namespace DalriZo.Models
{
    public class InvestmentSummaryItem
    {
        public string ProductName { get; set; } = string.Empty;

        public string SupplierName { get; set; } = string.Empty;

        public int Quantity { get; set; }

        public decimal AverageBuyingPrice { get; set; }

        public decimal TotalInvestment { get; set; }
    }

    public class InvestmentSummarySummary
    {
        public string HighestInvestmentProduct { get; set; } = string.Empty;

        public decimal HighestInvestmentAmount { get; set; }

        public string LowestInvestmentProduct { get; set; } = string.Empty;

        public decimal LowestInvestmentAmount { get; set; }

        public string TopInvestmentSupplier { get; set; } = string.Empty;

        public decimal TopInvestmentSupplierAmount { get; set; }

        public string BusiestPurchaseMonth { get; set; } = string.Empty;

        public int BusiestPurchaseMonthPurchaseNumbers { get; set; }
    }
}
