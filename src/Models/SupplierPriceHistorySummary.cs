/*
 * Summarises supplier price history: the largest price increase and reduction with their products,
 * and the supplier and product with the most stable and most volatile prices. String fields
 * default to empty, so they are never null.
 */
namespace DalriZo.Models
{
    public class SupplierPriceHistorySummary
    {
        public decimal BiggestPriceIncreaseAmount { get; set; }

        public string BiggestPriceIncreaseProduct { get; set; } = string.Empty;

        public decimal BiggestPriceReductionAmount { get; set; }

        public string BiggestPriceReductionProduct { get; set; } = string.Empty;

        public string MostPriceStableSupplier { get; set; } = string.Empty;

        public string MostPriceStableProduct { get; set; } = string.Empty;

        public string MostPriceVolatileSupplier { get; set; } = string.Empty;

        public string MostPriceVolatileProduct { get; set; } = string.Empty;
    }
}
