/*
 * A category for stock purchases, hidden from pick lists when inactive.
 */
namespace DalriZo.Models
{
    public class StockPurchaseCategory
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public bool IsActive { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}
