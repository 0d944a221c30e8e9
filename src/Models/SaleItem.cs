/*
 * One cart or sale line. A product line has a ProductId; a service line has none, IsService set
 * and its service name in ProductName. The cart grid builds its columns from these properties.
 */
namespace DalriZo.Models
{
    public class SaleItem
    {
        public int Id { get; set; }

        public int SaleId { get; set; }

        public int? ProductId { get; set; }

        public string ProductName { get; set; } = string.Empty;

        public int Quantity { get; set; }

        public decimal Price { get; set; }

        public decimal CostPrice { get; set; }

        public bool IsService { get; set; }

        public string? ServiceCategory { get; set; }

        public string DisplayName => ProductName;

        // A line is refused when it could not be stored or sold as it stands.
        public void Validate()
        {
            if (Quantity <= 0)
                throw new InvalidOperationException($"'{DisplayName}' must have a quantity greater than zero.");

            if (Price < 0)
                throw new InvalidOperationException($"'{DisplayName}' cannot have a negative price.");

            if (IsService && string.IsNullOrWhiteSpace(ProductName))
                throw new InvalidOperationException("A service line must have a service name.");

            if (!IsService && ProductId == null)
                throw new InvalidOperationException($"The sale item '{DisplayName}' does not have a valid product.");
        }
    }
}
