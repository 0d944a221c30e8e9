/*
 * Identifies the purchase analytics reports. Their numeric values are set explicitly and skip the
 * numbers between them.
 */
namespace DalriZo.Models
{
    public enum PurchaseAnalyticsReportType
    {
        Dashboard = 1,
        InvestmentSummary = 2,
        PurchaseTrends = 3,
        MonthlyComparison = 9,
        SupplierPriceHistory = 11
    }
}
