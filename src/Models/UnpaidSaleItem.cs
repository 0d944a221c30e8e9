/*
 * One line of an unpaid invoice. Product lines take their name from the product, service lines
 * keep theirs in ServiceName.
 */
namespace DalriZo.Models
{
    public class UnpaidSaleItem
    {
        public int Id { get; set; }

        public int UnpaidSaleId { get; set; }

        public int? ProductId { get; set; }

        public string? ProductName { get; set; }

        public int Quantity { get; set; }

        public decimal Price { get; set; }

        public bool IsService { get; set; }

        public string? ServiceName { get; set; }

        public string? ServiceCategory { get; set; }

        public string DisplayName => IsService ? ServiceName : ProductName;
    }
}
