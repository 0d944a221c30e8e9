/*
 * The purchase trends report: one grid row per year-month ("yyyy-MM"), and the figures for its
 * cards, growth being measured against the previous period of the same length.
 */
namespace DalriZo.Models
{
    public class PurchaseTrendItem
    {
        public string Period { get; set; } = string.Empty;

        public int PurchaseOrders { get; set; }

        public int ProductsPurchased { get; set; }

        public int UnitsPurchased { get; set; }

        public decimal TotalInvestment { get; set; }
    }

    public class PurchaseTrendSummary
    {
        public decimal TotalInvestment { get; set; }

        public int TotalPurchaseNumbers { get; set; }

        public decimal PurchaseGrowthPercentage { get; set; }

        public string CurrentPeriodLabel { get; set; } = string.Empty;

        public string PreviousPeriodLabel { get; set; } = string.Empty;

        public string PeakPurchasingPeriod { get; set; } = string.Empty;

        public decimal PeakPurchasingInvestment { get; set; }
    }
}
