/*
 * Records one change to a product's stock quantity, optionally tied to a purchase, sale or unpaid
 * sale, along with its user, date and remarks.
 */
namespace DalriZo.Models
{
    public class StockMovement
    {
        public int Id { get; set; }

        public int ProductId { get; set; }

        /// <summary>
        /// Null when the movement has no purchase; the sale links work the same way.
        /// </summary>
        public int? PurchaseId { get; set; }

        public int? SaleId { get; set; }

        public int? UnpaidSaleId { get; set; }

        public string MovementType { get; set; } = string.Empty;

        public int QuantityChange { get; set; }

        public string? ReferenceNumber { get; set; }

        public int UserId { get; set; }

        public DateTime MovementDate { get; set; }

        public string? Remarks { get; set; }
    }
}
