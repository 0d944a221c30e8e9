/*
 * The monthly comparison report: one grid row per calendar month, and the figures for its cards.
 */
namespace DalriZo.Models
{
    public class MonthlyComparisonItem
    {
        public int Year { get; set; }

        public int Month { get; set; }

        public int PurchaseCount { get; set; }

        public int TotalQuantity { get; set; }

        public decimal TotalInvestment { get; set; }
    }

    public class MonthlyComparisonSummary
    {
        public decimal TotalInvestment { get; set; }

        public string HighestInvestmentMonth { get; set; } = string.Empty;

        public decimal HighestInvestmentAmount { get; set; }

        public string LowestInvestmentMonth { get; set; } = string.Empty;

        public decimal LowestInvestmentAmount { get; set; }

        public int MonthsCompared { get; set; }

        public decimal AverageMonthlyInvestment { get; set; }
    }
}
