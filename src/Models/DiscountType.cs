/*
 * Distinguishes discounts given as a fixed amount from percentage discounts.
 */
namespace DalriZo.Models
{
    public enum DiscountType
    {
        FixedAmount,
        Percentage
    }
}
