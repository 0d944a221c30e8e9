/*
 * One entry of the purchase analytics navigation: the report it opens, a symbol-font glyph and
 * its title.
 */
namespace DalriZo.Models
{
    public class PurchaseAnalyticsMenuItem
    {
        public PurchaseAnalyticsReportType ReportType { get; set; }

        public string Icon { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;
    }
}
