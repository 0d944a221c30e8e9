/*
 * The outcomes a checkout can end with. None is the default, zero value.
 */
namespace DalriZo.Models
{
    public enum CheckoutOption
    {
        None,
        FullPayment,
        PartialPayment,
        CreditSale,
        Cancel
    }
}
