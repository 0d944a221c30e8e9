/*
 * One product row as the product grids show it, with the category as its name. The grids build
 * their columns from these properties and look them up by name.
 */
namespace DalriZo.Models
{
    public class ProductGridItem
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string? Barcode { get; set; }

        public decimal BuyingPrice { get; set; }

        public decimal Price { get; set; }

        public int Stock { get; set; }

        public string? Category { get; set; }

        public string UnitOfMeasure { get; set; } = "Piece";

        public bool IsActive { get; set; } = true;
    }
}
