/*
 * One line of a supplier purchase being entered. Lines are edited in place, so Subtotal is
 * worked out on each read.
 */
namespace DalriZo.Models
{
    public class PurchaseItem
    {
        public int ProductId { get; set; }

        public string ProductName { get; set; } = string.Empty;

        public string? Barcode { get; set; }

        public int Quantity { get; set; }

        public decimal BuyingPrice { get; set; }

        public decimal SellingPrice { get; set; }

        public decimal Subtotal => Quantity * BuyingPrice;
    }
}
