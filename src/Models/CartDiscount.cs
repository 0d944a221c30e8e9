/*
 * The discount on the current cart: Value as typed (an amount or a percentage) and
 * CalculatedAmount in shillings. Clear() takes it off.
 */
namespace DalriZo.Models
{
    public class CartDiscount
    {
        public bool IsApplied { get; set; }

        public DiscountType Type { get; set; }

        public decimal Value { get; set; }

        public decimal CalculatedAmount { get; set; }

        public void Clear()
        {
            IsApplied = false;
            Type = DiscountType.FixedAmount;
            Value = 0;
            CalculatedAmount = 0;
        }
    }
}
