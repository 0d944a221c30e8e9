/*
 * The counts a product import reports: new products, updated products and skipped rows.
 */
namespace DalriZo.Services
{
    public class ImportResult
    {
        public int ImportedCount { get; set; }

        public int UpdatedCount { get; set; }

        public int SkippedDuplicates { get; set; }
    }
}
