/*
 * The purchase analytics filter. A null field (or blank search text) puts no limit on that
 * dimension.
 */
namespace DalriZo.Models
{
    public class PurchaseAnalyticsFilter
    {
        public int? SupplierId { get; set; }

        public int? ProductId { get; set; }

        public int? CategoryId { get; set; }

        public string? SearchText { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }
    }
}
