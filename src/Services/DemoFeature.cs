/*
 * The features limited in the demo edition. The values are implicit and numbered from zero in
 * declaration order, so reordering the members changes them.
 */
namespace DalriZo.Services
{
    internal enum DemoFeature
    {
        ApplyDiscount,
        AddPastSale,
        AddService,
        Dashboard,
        SupplierPurchasing,
        CustomerManagement,
        ShopSettings,
        SmsIntegration,
        StkIntegration,
        UserManagement,
        CreditManagement,
        PdfExport,
        DatabaseRestore,
        StockMovementReport
    }
}
