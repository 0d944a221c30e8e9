/*
 * Stores and reloads the lines of a held sale in UnpaidSaleItems, one row per product or service
 * line; each call opens and disposes its own connection.
 */
using Dapper;
using System.Collections.Generic;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class UnpaidSaleItemsService
    {
        /// <summary>
        /// Inserts one line per call, so the caller must call it once for each line. A service line
        /// can pass a null productId along with its service name and category; IsService is stored
        /// as 1 or 0.
        /// </summary>
        public static void AddItem(
            int unpaidSaleId,
            int? productId,
            int quantity,
            decimal price,
            bool isService,
            string serviceName,
            string serviceCategory)
        {
            using (var connection = Database.GetConnection())
            {
                connection.Execute(
                    @"INSERT INTO UnpaidSaleItems
          (UnpaidSaleId, ProductId, Quantity, Price, IsService, ServiceName, ServiceCategory)
          VALUES
          (@UnpaidSaleId, @ProductId, @Quantity, @Price, @IsService, @ServiceName, @ServiceCategory)",
                    new
                    {
                        UnpaidSaleId = unpaidSaleId,
                        ProductId = productId,
                        Quantity = quantity,
                        Price = price,
                        IsService = isService ? 1 : 0,
                        ServiceName = serviceName,
                        ServiceCategory = serviceCategory
                    });
            }
        }

        /// <summary>
        /// The LEFT JOIN keeps lines whose ProductId is null or matches no product, giving them a
        /// null ProductName instead of dropping them. An unpaid sale Id with no lines yields an
        /// empty list.
        /// </summary>
        public static List<UnpaidSaleItem> GetItemsByUnpaidSaleId(int unpaidSaleId)
        {
            using (var connection = Database.GetConnection())
            {
                return connection.Query<UnpaidSaleItem>(
                    @"SELECT
                 ui.Id,
                 ui.UnpaidSaleId,
                 ui.ProductId,
                 p.Name AS ProductName,
                ui.Quantity,
                ui.Price,
                ui.IsService,
                ui.ServiceName,
                ui.ServiceCategory
                  FROM UnpaidSaleItems ui
                  LEFT JOIN Products p ON p.Id = ui.ProductId
                  WHERE ui.UnpaidSaleId = @UnpaidSaleId",
                    new { UnpaidSaleId = unpaidSaleId })
                    .AsList();
            }
        }
    }
}
