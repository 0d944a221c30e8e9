/*
 * The texts of one purchase analytics summary card.
 */
namespace DalriZo.Models
{
    public class PurchaseAnalyticsCard
    {
        public string Title { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;
    }
}
