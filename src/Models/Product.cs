/*
 * A Products row: prices, stock on hand, category, unit and the supplier it was last bought from.
 */
namespace DalriZo.Models
{
    public class Product
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string? Barcode { get; set; }

        public decimal BuyingPrice { get; set; }

        public decimal Price { get; set; }

        public int Stock { get; set; }

        public int? CategoryId { get; set; }

        public string UnitOfMeasure { get; set; } = "Piece";

        public bool IsActive { get; set; } = true;

        public int? LastSupplierId { get; set; }
    }
}
