/*
 * The outcome of saving or deleting a supplier purchase: success, a message for the user and, on
 * a save, the new purchase's id and number.
 */
namespace DalriZo.Models
{
    public class PurchaseSaveResult
    {
        public bool Success { get; set; }

        public string Message { get; set; } = string.Empty;

        public int PurchaseId { get; set; }

        public string PurchaseNumber { get; set; } = string.Empty;
    }
}
