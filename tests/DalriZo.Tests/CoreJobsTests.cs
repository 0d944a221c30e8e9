using DalriZo.Data;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Tests
{
    public class CoreJobsTests
    {
        private static int AddProduct(User admin, string name, int stock) =>
            ProductService.AddProductAndGetId(admin, new Product { Name = name, Barcode = "B-" + name, BuyingPrice = 60, Price = 100, Stock = stock, UnitOfMeasure = "pcs" });

        private static int Stock(int productId) =>
            ProductService.GetAllProducts().Single(p => p.Id == productId).Stock;

        [Fact]
        public void RegisteredAdminSignsInWithHashedPassword()
        {
            var admin = TestDb.Fresh();
            Assert.NotNull(admin);
            Assert.Equal("Admin", admin.Role);
            Assert.True(AuthService.HasAnyUser());
            Assert.Null(AuthService.Login("admin", "wrong"));
        }

        [Fact]
        public void PaidSaleLowersStockThroughMovements()
        {
            var admin = TestDb.Fresh();
            int id = AddProduct(admin, "Soap", 10);
            var cart = new List<SaleItem> { new SaleItem { ProductId = id, ProductName = "Soap", Quantity = 3, Price = 100, CostPrice = 60 } };
            int saleId = SalesService.ProcessSaleAtomic(cart, 300, 0, 300, admin.Id, null, "Cash", 300, 0, 300, 0, null, null, null);

            Assert.True(saleId > 0);
            Assert.Equal(7, Stock(id));
            using var c = Database.GetConnection();
            Assert.Equal(-3, Dapper.SqlMapper.ExecuteScalar<int>(c, "SELECT QuantityChange FROM StockMovements WHERE SaleId = @saleId AND MovementType = 'SALE'", new { saleId }));

            // A line sold while its buying price was still 0 keeps that cost when the program starts again.
            cart[0].CostPrice = 0;
            int freeSaleId = SalesService.ProcessSaleAtomic(cart, 300, 0, 300, admin.Id, null, "Cash", 300, 0, 300, 0, null, null, null);
            DatabaseInitializer.Initialize();
            Assert.Equal(0m, Dapper.SqlMapper.ExecuteScalar<decimal>(c, "SELECT CostPrice FROM SaleItems WHERE SaleId = @freeSaleId", new { freeSaleId }));
        }

        [Fact]
        public void SupplierPurchaseRaisesStock()
        {
            var admin = TestDb.Fresh();
            int id = AddProduct(admin, "Rice", 2);
            int supplierId = SupplierService.AddSupplier(admin, new Supplier { Name = "Mill Ltd", Phone = "0712345678" });
            var result = SupplierPurchaseService.SavePurchase(supplierId, DateTime.Today, "INV-1", null,
                new List<PurchaseItem> { new PurchaseItem { ProductId = id, ProductName = "Rice", Quantity = 5, BuyingPrice = 55, SellingPrice = 90 } }, admin);

            Assert.True(result.Success, result.Message);
            Assert.Equal(7, Stock(id));
        }
    }
}
