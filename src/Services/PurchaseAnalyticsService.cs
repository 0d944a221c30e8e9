/*
 * Builds the purchasing reports by running read-only SQLite queries through Dapper, each returning
 * either row lists or a single summary object. Every public method opens its own connection,
 * builds a parameter set from the caller's filter, and appends one shared WHERE clause to its own
 * SELECT. That shared clause always refers to the purchase table under the alias sp, so each query
 * must keep that alias. Summary methods run several small queries on one connection and copy each
 * result's matching fields into a fresh model, so a query that finds nothing leaves that model's
 * defaults in place.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    /// <summary>
    /// Stateless: every method takes a filter and returns new objects, and no field is shared
    /// between calls.
    /// </summary>
    public static class PurchaseAnalyticsService
    {
        /// <summary>
        /// Each public method disposes the returned connection with a using declaration when it
        /// returns, so connections are never kept between reports.
        /// </summary>
        private static SqliteConnection CreateConnection()
        {
            return DalriZo.Data.Database.GetConnection();
        }

        /// <summary>
        /// Every filter value is always added, including nulls, because each SQL fragment tests its
        /// parameter with IS NULL to switch itself off. A null filter field therefore means no
        /// restriction on that dimension.
        /// </summary>
        private static DynamicParameters BuildParameters(
    PurchaseAnalyticsFilter filter)
        {
            var parameters = new DynamicParameters();

            parameters.Add(
                "@SupplierId",
                filter.SupplierId);

            parameters.Add(
                "@ProductId",
                filter.ProductId);

            parameters.Add(
                "@CategoryId",
                filter.CategoryId);

            // Blank or whitespace-only search text becomes null, which turns the search off.
            // Otherwise the trimmed text is wrapped in percent signs so LIKE matches it anywhere
            // in a value: "  soap " becomes "%soap%".
            parameters.Add(
                "@SearchText",
                string.IsNullOrWhiteSpace(filter.SearchText)
                    ? null
                    : "%" + filter.SearchText.Trim() + "%");

            // Dates are sent as yyyy-MM-dd text so SQLite's DATE() can parse them. Only the day
            // part is kept, so any time on the filter value is ignored.
            parameters.Add(
                "@FromDate",
                filter.FromDate?.ToString("yyyy-MM-dd"));

            parameters.Add(
                "@ToDate",
                filter.ToDate?.ToString("yyyy-MM-dd"));

            return parameters;
        }
        /// <summary>
        /// Both bounds are compared as whole days and are inclusive. A purchase stamped late on the
        /// ToDate day still passes, because DATE() drops the time before comparing.
        /// </summary>
        private static string DateFilterSql => @"
AND
(
    @FromDate IS NULL
    OR DATE(sp.PurchaseDate) >= DATE(@FromDate)
)

AND
(
    @ToDate IS NULL
    OR DATE(sp.PurchaseDate) <= DATE(@ToDate)
)
";

        /// <summary>
        /// Supplier matching is on the purchase header, so it keeps or drops whole purchases.
        /// </summary>
        private static string SupplierFilterSql => @"
AND
(
    @SupplierId IS NULL
    OR sp.SupplierId = @SupplierId
)
";

        /// <summary>
        /// Works per purchase, not per line: a purchase passes when any of its items is the chosen
        /// product. Queries that read item rows therefore still see that purchase's other products
        /// as well.
        /// </summary>
        private static string ProductFilterSql => @"
AND
(
    @ProductId IS NULL
    OR EXISTS
    (
        SELECT 1
        FROM SupplierPurchaseItems spi
        WHERE
            spi.PurchaseId = sp.Id
            AND spi.ProductId = @ProductId
    )
)
";
        /// <summary>
        /// Like the product filter, this keeps a whole purchase as soon as one of its items belongs
        /// to the category, so the purchase's items from other categories also stay in item-level
        /// results.
        /// </summary>
        private static string CategoryFilterSql => @"
AND
(
    @CategoryId IS NULL
    OR EXISTS
    (
        SELECT 1
        FROM SupplierPurchaseItems spi
        INNER JOIN Products p
            ON p.Id = spi.ProductId
        WHERE
            spi.PurchaseId = sp.Id
            AND p.CategoryId = @CategoryId
    )
)
";

        /// <summary>
        /// A purchase matches on its purchase number, its invoice number (null treated as empty),
        /// or a product or supplier name. The name checks sit inside the EXISTS over items, so a
        /// supplier-name match only counts for a purchase that has at least one item with a
        /// matching product row.
        /// </summary>
        private static string SearchFilterSql => @"
AND
(
    @SearchText IS NULL

    OR sp.PurchaseNumber LIKE @SearchText

    OR IFNULL(sp.InvoiceNumber, '') LIKE @SearchText

    OR EXISTS
    (
        SELECT 1
        FROM SupplierPurchaseItems spi

        INNER JOIN Products p
            ON p.Id = spi.ProductId

        LEFT JOIN Suppliers s
            ON s.Id = sp.SupplierId

        WHERE
            spi.PurchaseId = sp.Id
            AND
            (
                p.Name LIKE @SearchText
                OR s.Name LIKE @SearchText
            )
    )
)
";
        /// <summary>
        /// Starts with an always-true condition so every fragment can begin with AND, whichever
        /// filters are active. Callers append GROUP BY, ORDER BY or a closing parenthesis after
        /// this text, so it must stay a pure WHERE clause with no trailing clause.
        /// </summary>
        private static string BuildWhereClause()
        {
            var sql = new System.Text.StringBuilder();

            sql.AppendLine("WHERE 1 = 1");
            sql.AppendLine(DateFilterSql);
            sql.AppendLine(SupplierFilterSql);
            sql.AppendLine(ProductFilterSql);
            sql.AppendLine(CategoryFilterSql);
            sql.AppendLine(SearchFilterSql);

            return sql.ToString();
        }

        /// <summary>
        /// Returns a window of the same length that ends the day before fromDate. For a 10-day
        /// range, daysDifference is 10, previousTo is the day before fromDate, and previousFrom is
        /// 9 days before that, so the previous window also spans 10 inclusive days.
        /// </summary>
        private static (
    DateTime PreviousFrom,
    DateTime PreviousTo
) GetPreviousEquivalentPeriod(
    DateTime fromDate,
    DateTime toDate)
        {
            // Adds one because both ends count. A range with equal from and to dates gives 1, so
            // the previous window is just the day before.
            int daysDifference =
                (toDate.Date - fromDate.Date).Days + 1;

            DateTime previousTo =
                fromDate.Date.AddDays(-1);

            DateTime previousFrom =
                previousTo.AddDays(-(daysDifference - 1));

            return (previousFrom, previousTo);
        }

        /// <summary>
        /// Runs one aggregate query over purchases joined to their item rows, so a purchase with no
        /// items adds nothing. The product count is the number of distinct products across the
        /// matching purchases.
        /// </summary>
        public static PurchaseAnalyticsSummary GetDashboardSummary(
    PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            string sql = @"
SELECT

    IFNULL(SUM(sp.GrandTotal),0)
        AS TotalInvestment,

    COUNT(DISTINCT sp.Id)
        AS TotalPurchases,

    COUNT(DISTINCT spi.ProductId)
        AS TotalProducts,

    IFNULL(SUM(spi.Quantity),0)
        AS TotalQuantity,

    IFNULL(AVG(sp.GrandTotal),0)
        AS AveragePurchase,

    IFNULL(MAX(sp.GrandTotal),0)
        AS LargestPurchase

FROM SupplierPurchases sp

INNER JOIN SupplierPurchaseItems spi
    ON spi.PurchaseId = sp.Id
";

            sql += BuildWhereClause();

            // An aggregate SELECT without GROUP BY always yields exactly one row, even when
            // nothing matches, and the IFNULL wrappers turn empty sums into 0. The fallback object
            // only covers a null result from the query call.
            return
                connection.QueryFirstOrDefault<PurchaseAnalyticsSummary>(
                    sql,
                    BuildParameters(filter))
                ?? new PurchaseAnalyticsSummary();
        }



        /// <summary>
        /// Fills the dashboard cards by running four separate queries on one connection and reusing
        /// the same parameter set. Each ranking query's ties are broken alphabetically by name, so
        /// repeated calls give the same winner.
        /// </summary>
        public static DashboardSummary GetDashboardKpiSummary(
    PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            // Built once and passed to every query below, since all of them use the same shared
            // WHERE clause and parameter names.
            var parameters = BuildParameters(filter);

            var model = new DashboardSummary();

            // TOTAL INVESTMENT

            string totalSql = @"
SELECT

    IFNULL(SUM(sp.GrandTotal),0)

FROM SupplierPurchases sp
";

            // Reads the purchase table alone, with no item join, so each purchase's GrandTotal is
            // added once.
            totalSql += BuildWhereClause();

            model.TotalInvestment =
                connection.ExecuteScalar<decimal>(
                    totalSql,
                    parameters);

            // MOST INVESTED PRODUCT

            string productSql = @"
SELECT

    p.Name
        AS MostInvestedProduct,

    IFNULL(SUM(spi.LineTotal),0)
        AS MostInvestedAmount

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            productSql += BuildWhereClause();

            productSql += @"

GROUP BY

    p.Id,
    p.Name

ORDER BY

    MostInvestedAmount DESC,
    p.Name

LIMIT 1;
";

            // Ranks products by the sum of their line totals within the filtered purchases. When
            // no item row matches, no row comes back, the result is null, and the model keeps its
            // defaults.
            var productResult =
                connection.QueryFirstOrDefault<DashboardSummary>(
                    productSql,
                    parameters);

            if (productResult != null)
            {
                model.MostInvestedProduct =
                    productResult.MostInvestedProduct;

                model.MostInvestedAmount =
                    productResult.MostInvestedAmount;
            }

            // LOWEST INVESTED PRODUCT

            string lowestProductSql = @"
SELECT

    p.Name
        AS LowestInvestedProduct,

    IFNULL(SUM(spi.LineTotal),0)
        AS LowestInvestedAmount

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            // Only products that have at least one item row in the filtered purchases can appear
            // here. Because of the inner joins, a product never bought in the range is never
            // reported as the lowest.
            lowestProductSql += BuildWhereClause();

            lowestProductSql += @"

GROUP BY

    p.Id,
    p.Name

ORDER BY

    LowestInvestedAmount ASC,
    p.Name

LIMIT 1;
";

            var lowestResult =
                connection.QueryFirstOrDefault<DashboardSummary>(
                    lowestProductSql,
                    parameters);

            if (lowestResult != null)
            {
                model.LowestInvestedProduct =
                    lowestResult.LowestInvestedProduct;

                model.LowestInvestedAmount =
                    lowestResult.LowestInvestedAmount;
            }

            // MOST ACTIVE SUPPLIER

            string supplierSql = @"
SELECT

    s.Name
        AS MostActiveSupplier,

    COUNT(DISTINCT sp.PurchaseNumber)
        AS MostActiveSupplierPurchases

FROM SupplierPurchases sp

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId
";

            // Activity is the number of distinct purchase numbers per supplier, so a purchase
            // number that occurs twice counts once. With equal counts, the supplier whose name
            // sorts first wins.
            supplierSql += BuildWhereClause();

            supplierSql += @"

GROUP BY

    s.Id,
    s.Name

ORDER BY

    MostActiveSupplierPurchases DESC,
    s.Name

LIMIT 1;
";

            var supplierResult =
                connection.QueryFirstOrDefault<DashboardSummary>(
                    supplierSql,
                    parameters);

            if (supplierResult != null)
            {
                model.MostActiveSupplier =
                    supplierResult.MostActiveSupplier;

                model.MostActiveSupplierPurchases =
                    supplierResult.MostActiveSupplierPurchases;
            }

            return model;
        }

        /// <summary>
        /// Returns at most the 20 newest matching purchases, one row per purchase with its item
        /// count and total quantity. The inner join to items leaves out purchases that have no
        /// items.
        /// </summary>
        public static List<DashboardRecentPurchaseItem>
    GetRecentPurchases(PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            string sql = @"
SELECT

    sp.PurchaseNumber,

    sp.PurchaseDate,

    s.Name
        AS SupplierName,

    COUNT(spi.Id)
        AS Items,

    IFNULL(SUM(spi.Quantity),0)
        AS Quantity,

    sp.GrandTotal
        AS Investment,

    IFNULL(sp.InvoiceNumber,'')
        AS InvoiceNumber

FROM SupplierPurchases sp

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId

INNER JOIN SupplierPurchaseItems spi
    ON spi.PurchaseId = sp.Id
";

            sql += BuildWhereClause();

            // Grouping on sp.Id keeps two purchases with the same number separate. The ordering
            // uses the day first and then Id, so purchases on the same day appear newest-inserted
            // first.
            sql += @"

GROUP BY

    sp.Id,
    sp.PurchaseNumber,
    sp.PurchaseDate,
    s.Name,
    sp.GrandTotal,
    sp.InvoiceNumber

ORDER BY

    DATE(sp.PurchaseDate) DESC,
    sp.Id DESC

LIMIT 20;
";

            // A separate parameter set is built here because this method runs only one query.
            return connection.Query<
                DashboardRecentPurchaseItem>(
                    sql,
                    BuildParameters(filter))
                .AsList();
        }

        /// <summary>
        /// Lists one row per product with its total quantity, mean buying price and summed line
        /// totals, largest investment first. The supplier column is MAX over supplier names, so a
        /// product bought from several suppliers shows the name that sorts last. The average is per
        /// item row and not weighted by quantity: a line at 10 for 1 unit and one at 20 for 9 units
        /// gives 15.
        /// </summary>
        public static List<InvestmentSummaryItem>
    GetInvestmentSummary(PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            string sql = @"
SELECT

    p.Name
        AS ProductName,

    IFNULL(MAX(s.Name),'')
        AS SupplierName,

    IFNULL(SUM(spi.Quantity),0)
        AS Quantity,

    IFNULL(AVG(spi.BuyingPrice),0)
        AS AverageBuyingPrice,

    IFNULL(SUM(spi.LineTotal),0)
        AS TotalInvestment

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Products p
    ON p.Id = spi.ProductId

LEFT JOIN Suppliers s
    ON s.Id = sp.SupplierId
";

            sql += BuildWhereClause();

            sql += @"

GROUP BY

    p.Id,
    p.Name

ORDER BY

    TotalInvestment DESC,
    ProductName;
";

            var result =
                connection.Query<InvestmentSummaryItem>(
                    sql,
                    BuildParameters(filter));

            return result.AsList();
        }

        /// <summary>
        /// Builds the investment summary cards with four queries on one connection. Each copies its
        /// two fields into the model only when a row is returned.
        /// </summary>
        public static InvestmentSummarySummary
    GetInvestmentSummarySummary(
        PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            var parameters = BuildParameters(filter);

            var model =
                new InvestmentSummarySummary();

            // HIGHEST INVESTMENT PRODUCT

            string highestProductSql = @"
SELECT

    p.Name
        AS HighestInvestmentProduct,

    IFNULL(SUM(spi.LineTotal),0)
        AS HighestInvestmentAmount

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            // The highest and lowest product queries rank on the same per-product line-total sum.
            // The only differences are the sort direction and the output column names, which
            // Dapper maps onto the summary type.
            highestProductSql += BuildWhereClause();

            highestProductSql += @"

GROUP BY

    p.Id,
    p.Name

ORDER BY

    HighestInvestmentAmount DESC,
    p.Name

LIMIT 1;
";

            var highestProduct =
                connection.QueryFirstOrDefault<
                    InvestmentSummarySummary>(
                        highestProductSql,
                        parameters);

            if (highestProduct != null)
            {
                model.HighestInvestmentProduct =
                    highestProduct
                        .HighestInvestmentProduct;

                model.HighestInvestmentAmount =
                    highestProduct
                        .HighestInvestmentAmount;
            }

            // LOWEST INVESTMENT PRODUCT

            string lowestProductSql = @"
SELECT

    p.Name
        AS LowestInvestmentProduct,

    IFNULL(SUM(spi.LineTotal),0)
        AS LowestInvestmentAmount

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            lowestProductSql += BuildWhereClause();

            lowestProductSql += @"

GROUP BY

    p.Id,
    p.Name

ORDER BY

    LowestInvestmentAmount ASC,
    p.Name

LIMIT 1;
";

            var lowestProduct =
                connection.QueryFirstOrDefault<
                    InvestmentSummarySummary>(
                        lowestProductSql,
                        parameters);

            if (lowestProduct != null)
            {
                model.LowestInvestmentProduct =
                    lowestProduct
                        .LowestInvestmentProduct;

                model.LowestInvestmentAmount =
                    lowestProduct
                        .LowestInvestmentAmount;
            }

            // TOP INVESTMENT SUPPLIER

            string topSupplierSql = @"
SELECT

    s.Name
        AS TopInvestmentSupplier,

    IFNULL(SUM(spi.LineTotal),0)
        AS TopInvestmentSupplierAmount

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId
";

            // Ranks suppliers by the sum of line totals on their purchases. This comes from item
            // rows, so it can differ from a sum of purchase GrandTotal values.
            topSupplierSql += BuildWhereClause();

            topSupplierSql += @"

GROUP BY

    s.Id,
    s.Name

ORDER BY

    TopInvestmentSupplierAmount DESC,
    s.Name

LIMIT 1;
";

            var topSupplier =
                connection.QueryFirstOrDefault<
                    InvestmentSummarySummary>(
                        topSupplierSql,
                        parameters);

            if (topSupplier != null)
            {
                model.TopInvestmentSupplier =
                    topSupplier
                        .TopInvestmentSupplier;

                model.TopInvestmentSupplierAmount =
                    topSupplier
                        .TopInvestmentSupplierAmount;
            }

            // BUSIEST PURCHASE MONTH

            string busiestMonthSql = @"
SELECT

    STRFTIME('%Y-%m', sp.PurchaseDate)
        AS BusiestPurchaseMonth,

    COUNT(DISTINCT sp.PurchaseNumber)
        AS BusiestPurchaseMonthPurchaseNumbers

FROM SupplierPurchases sp
";

            // Groups purchases by a year-month key such as "2025-04" and counts distinct purchase
            // numbers in each group.
            busiestMonthSql += BuildWhereClause();

            // With equal counts, the earliest month wins, because the month key sorts as text in
            // date order.
            busiestMonthSql += @"

GROUP BY

    STRFTIME('%Y-%m', sp.PurchaseDate)

ORDER BY

    BusiestPurchaseMonthPurchaseNumbers DESC,
    BusiestPurchaseMonth ASC

LIMIT 1;
";

            var busiestMonth =
                connection.QueryFirstOrDefault<
                    InvestmentSummarySummary>(
                        busiestMonthSql,
                        parameters);

            if (busiestMonth != null)
            {
                model.BusiestPurchaseMonth =
                    busiestMonth
                        .BusiestPurchaseMonth;

                model.BusiestPurchaseMonthPurchaseNumbers =
                    busiestMonth
                        .BusiestPurchaseMonthPurchaseNumbers;
            }

            return model;
        }

        /// <summary>
        /// Produces one row per year-month, newest first, with order, product and unit counts taken
        /// from the purchase-item join.
        /// </summary>
        public static List<PurchaseTrendItem>
    GetPurchaseTrends(
        PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            // The month investment is computed in a correlated subquery over purchases alone, so
            // each GrandTotal is added once. The outer join repeats a purchase once per item row,
            // and a direct sum there would multiply it. The subquery repeats every condition of
            // the shared WHERE clause with sp2/spi2 aliases, so any change to a filter fragment
            // must be copied here too.
            string sql = @"
SELECT

    STRFTIME('%Y-%m', sp.PurchaseDate)
        AS Period,

    COUNT(DISTINCT sp.PurchaseNumber)
        AS PurchaseOrders,

    COUNT(DISTINCT spi.ProductId)
        AS ProductsPurchased,

    IFNULL(SUM(spi.Quantity),0)
        AS UnitsPurchased,

    (
    SELECT IFNULL(SUM(sp2.GrandTotal),0)
    FROM SupplierPurchases sp2

    WHERE
        STRFTIME('%Y-%m', sp2.PurchaseDate)
            = STRFTIME('%Y-%m', sp.PurchaseDate)

        AND
        (
            @FromDate IS NULL
            OR DATE(sp2.PurchaseDate) >= DATE(@FromDate)
        )

        AND
        (
            @ToDate IS NULL
            OR DATE(sp2.PurchaseDate) <= DATE(@ToDate)
        )

        AND
        (
            @SupplierId IS NULL
            OR sp2.SupplierId = @SupplierId
        )

        AND
        (
            @ProductId IS NULL
            OR EXISTS
            (
                SELECT 1
                FROM SupplierPurchaseItems spi2
                WHERE spi2.PurchaseId = sp2.Id
                  AND spi2.ProductId = @ProductId
            )
        )

        AND
        (
            @CategoryId IS NULL
            OR EXISTS
            (
                SELECT 1
                FROM SupplierPurchaseItems spi2
                INNER JOIN Products p2
                    ON p2.Id = spi2.ProductId
                WHERE spi2.PurchaseId = sp2.Id
                  AND p2.CategoryId = @CategoryId
            )
        )

        AND
        (
            @SearchText IS NULL

            OR sp2.PurchaseNumber LIKE @SearchText

            OR IFNULL(sp2.InvoiceNumber,'') LIKE @SearchText

            OR EXISTS
            (
                SELECT 1
                FROM SupplierPurchaseItems spi2

                INNER JOIN Products p2
                    ON p2.Id = spi2.ProductId

                LEFT JOIN Suppliers s2
                    ON s2.Id = sp2.SupplierId

                WHERE spi2.PurchaseId = sp2.Id
                  AND
                  (
                      p2.Name LIKE @SearchText
                      OR s2.Name LIKE @SearchText
                  )
            )
        )
)
AS TotalInvestment

FROM SupplierPurchases sp

INNER JOIN SupplierPurchaseItems spi
    ON spi.PurchaseId = sp.Id
";

            sql += BuildWhereClause();

            // Grouping and ordering use the same year-month expression as the subquery, which
            // keeps each row's investment aligned with its counts.
            sql += @"

GROUP BY

    STRFTIME('%Y-%m', sp.PurchaseDate)

ORDER BY

    STRFTIME('%Y-%m', sp.PurchaseDate) DESC;
";

            var result =
                connection.Query<PurchaseTrendItem>(
                    sql,
                    BuildParameters(filter));

            return result.AsList();
        }

        /// <summary>
        /// Fills the trend cards: the total, the count of distinct purchase numbers, the growth
        /// against the previous window of equal length, and the month with the largest investment.
        /// Growth and the period labels are set only when both filter dates are present; otherwise
        /// they keep the model's defaults.
        /// </summary>
        public static PurchaseTrendSummary
    GetPurchaseTrendsSummary(
        PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            var parameters = BuildParameters(filter);

            PurchaseTrendSummary model =
                new PurchaseTrendSummary();

            // TOTAL INVESTMENT

            string investmentSql = @"
SELECT

    IFNULL(SUM(sp.GrandTotal),0)

FROM SupplierPurchases sp
";

            // Reads purchases without the item join, so every GrandTotal counts once.
            investmentSql += BuildWhereClause();

            model.TotalInvestment =
                connection.ExecuteScalar<decimal>(
                    investmentSql,
                    parameters);

            // TOTAL PURCHASE NUMBERS

            string purchaseNumbersSql = @"
SELECT

    COUNT(DISTINCT sp.PurchaseNumber)

FROM SupplierPurchases sp
";

            purchaseNumbersSql += BuildWhereClause();

            model.TotalPurchaseNumbers =
                connection.ExecuteScalar<int>(
                    purchaseNumbersSql,
                    parameters);

            // GROWTH PERCENTAGE

            if (filter.FromDate.HasValue &&
                filter.ToDate.HasValue)
            {
                // The current figure is the filtered total computed above, so growth compares it
                // with the previous window.
                decimal currentInvestment =
                    model.TotalInvestment;

                var previousPeriod =
                    GetPreviousEquivalentPeriod(
                        filter.FromDate.Value,
                        filter.ToDate.Value);

                // Labels show only month and year of each window's start, so two short windows in
                // the same month get the same label.
                model.CurrentPeriodLabel =
                    $"{filter.FromDate.Value:MMM yyyy}";

                model.PreviousPeriodLabel =
                    $"{previousPeriod.PreviousFrom:MMM yyyy}";

                // A fresh parameter set is used so the two extra previous-window dates are not
                // added to the shared set that the later peak query reuses.
                var previousParameters =
                    BuildParameters(filter);

                previousParameters.Add(
                    "@PreviousFromDate",
                    previousPeriod.PreviousFrom
                        .ToString("yyyy-MM-dd"));

                previousParameters.Add(
                    "@PreviousToDate",
                    previousPeriod.PreviousTo
                        .ToString("yyyy-MM-dd"));

                // Sums GrandTotal over the previous window, restricted by the two previous-window
                // bounds. BETWEEN on DATE() values includes both end days.
                string previousInvestmentSql = @"
SELECT

    IFNULL(SUM(sp.GrandTotal),0)

FROM SupplierPurchases sp

WHERE
    DATE(sp.PurchaseDate)
        BETWEEN
            DATE(@PreviousFromDate)
        AND
            DATE(@PreviousToDate)
";

                decimal previousInvestment =
                    connection.ExecuteScalar<decimal>(
                        previousInvestmentSql,
                        previousParameters);

                // Guarded so a zero previous total never reaches the division. With previous 120
                // and current 150, growth is (150 − 120) / 120 × 100 = 25; with previous 150 and
                // current 120, it is −20.
                if (previousInvestment > 0)
                {
                    model.PurchaseGrowthPercentage =
                        ((currentInvestment -
                          previousInvestment)
                          / previousInvestment)
                          * 100;
                }
                else if (currentInvestment > 0)
                {
                    // With no previous spending but some current spending, growth is reported as a
                    // flat 100 rather than an undefined ratio.
                    model.PurchaseGrowthPercentage =
                        100;
                }
                else
                {
                    // Both windows at zero, or a previous total that is not positive while the
                    // current total is also not positive, gives 0.
                    model.PurchaseGrowthPercentage =
                        0;
                }
            }

            // PEAK PURCHASING PERIOD

            string peakPeriodSql = @"
SELECT

    STRFTIME('%Y-%m', sp.PurchaseDate)
        AS PeakPurchasingPeriod,

    IFNULL(SUM(sp.GrandTotal),0)
        AS PeakPurchasingInvestment

FROM SupplierPurchases sp
";

            // Picks the year-month with the largest GrandTotal sum, with the earliest month
            // winning a tie.
            peakPeriodSql += BuildWhereClause();

            peakPeriodSql += @"

GROUP BY

    STRFTIME('%Y-%m', sp.PurchaseDate)

ORDER BY

    PeakPurchasingInvestment DESC,
    PeakPurchasingPeriod ASC

LIMIT 1;
";

            var peakPeriod =
                connection.QueryFirstOrDefault<
                    PurchaseTrendSummary>(
                        peakPeriodSql,
                        parameters);

            if (peakPeriod != null)
            {
                // A row with an empty period key is shown as "N/A" instead of a blank label.
                model.PeakPurchasingPeriod =
                    string.IsNullOrWhiteSpace(
                        peakPeriod
                            .PeakPurchasingPeriod)
                            ? "N/A"
                            : peakPeriod
                                .PeakPurchasingPeriod;

                model.PeakPurchasingInvestment =
                    peakPeriod
                        .PeakPurchasingInvestment;
            }

            return model;
        }

        /// <summary>
        /// Returns one row per calendar month in ascending order. Year and month are cast to
        /// integers, so "03" maps to 3 and ordering is numeric.
        /// </summary>
        public static List<MonthlyComparisonItem>
    GetMonthlyComparison(
        PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            string sql = @"
SELECT

    CAST(STRFTIME('%Y', sp.PurchaseDate) AS INTEGER)
        AS Year,

    CAST(STRFTIME('%m', sp.PurchaseDate) AS INTEGER)
        AS Month,

    COUNT(DISTINCT sp.PurchaseNumber)
    AS PurchaseCount,

IFNULL(SUM(spi.Quantity),0)
    AS TotalQuantity,

    IFNULL(SUM(sp.GrandTotal),0)
        AS TotalInvestment

FROM SupplierPurchases sp

INNER JOIN SupplierPurchaseItems spi
    ON spi.PurchaseId = sp.Id
";

            sql += BuildWhereClause();

            // Grouping on year and month separately keeps the same month of different years apart.
            sql += @"

GROUP BY

    STRFTIME('%Y', sp.PurchaseDate),
    STRFTIME('%m', sp.PurchaseDate)

ORDER BY

    Year,
    Month;
";

            var result =
                connection.Query<MonthlyComparisonItem>(
                    sql,
                    BuildParameters(filter));

            return result.AsList();
        }

        /// <summary>
        /// Builds the monthly comparison cards: the total, the best and worst month by GrandTotal
        /// sum, and the number of months with their average. Every query reuses the one parameter
        /// set.
        /// </summary>
        public static MonthlyComparisonSummary
    GetMonthlyComparisonSummary(
        PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            var parameters = BuildParameters(filter);

            var model =
                new MonthlyComparisonSummary();

            // TOTAL INVESTMENT

            string investmentSql = @"
SELECT

    IFNULL(SUM(sp.GrandTotal),0)

FROM SupplierPurchases sp
";

            investmentSql += BuildWhereClause();

            model.TotalInvestment =
                connection.ExecuteScalar<decimal>(
                    investmentSql,
                    parameters);

            // HIGHEST INVESTMENT MONTH

            string highestSql = @"
SELECT

    STRFTIME('%Y-%m', sp.PurchaseDate)
    AS HighestInvestmentMonth,

    IFNULL(SUM(sp.GrandTotal),0)
        AS HighestInvestmentAmount

FROM SupplierPurchases sp
";

            // Month totals here come from the purchase table alone, so each purchase counts once.
            highestSql += BuildWhereClause();

            highestSql += @"

GROUP BY

    STRFTIME('%Y-%m', sp.PurchaseDate)

ORDER BY

    HighestInvestmentAmount DESC

LIMIT 1;
";

            var highest =
                connection.QueryFirstOrDefault<
                    MonthlyComparisonSummary>(
                        highestSql,
                        parameters);

            if (highest != null)
            {
                model.HighestInvestmentMonth =
                    highest.HighestInvestmentMonth;

                model.HighestInvestmentAmount =
                    highest.HighestInvestmentAmount;
            }

            // LOWEST INVESTMENT MONTH

            string lowestSql = @"
SELECT

    STRFTIME('%Y-%m', sp.PurchaseDate)
    AS LowestInvestmentMonth,

    IFNULL(SUM(sp.GrandTotal),0)
        AS LowestInvestmentAmount

FROM SupplierPurchases sp
";

            // Only months that contain at least one matching purchase can be the lowest; empty
            // months never appear, because grouping only sees existing rows.
            lowestSql += BuildWhereClause();

            lowestSql += @"

GROUP BY

    STRFTIME('%Y-%m', sp.PurchaseDate)

ORDER BY

    LowestInvestmentAmount ASC

LIMIT 1;
";

            var lowest =
                connection.QueryFirstOrDefault<
                    MonthlyComparisonSummary>(
                        lowestSql,
                        parameters);

            if (lowest != null)
            {
                model.LowestInvestmentMonth =
                    lowest.LowestInvestmentMonth;

                model.LowestInvestmentAmount =
                    lowest.LowestInvestmentAmount;
            }

            // MONTHS COMPARED + AVERAGE

            string averageSql = @"
SELECT

    COUNT(*) AS MonthsCompared,

    IFNULL(AVG(MonthInvestment),0)
        AS AverageMonthlyInvestment

FROM
(
    SELECT

    STRFTIME('%Y-%m', sp.PurchaseDate)
        AS Period,

    SUM(sp.GrandTotal)
        AS MonthInvestment

    FROM SupplierPurchases sp
";

            // The inner query makes one row per month with purchases. The outer COUNT(*) counts
            // those months and AVG averages their totals: months totalling 100, 200 and 300 give 3
            // months and an average of 200.
            averageSql += BuildWhereClause();

            averageSql += @"

    GROUP BY
        STRFTIME('%Y-%m', sp.PurchaseDate)
);
";

            // The outer aggregate always returns one row, so this result is present even when no
            // month matches, with a count of 0 and an average of 0.
            var average =
                connection.QueryFirstOrDefault<
                    MonthlyComparisonSummary>(
                        averageSql,
                        parameters);

            if (average != null)
            {
                model.MonthsCompared =
                    average.MonthsCompared;

                model.AverageMonthlyInvestment =
                    average.AverageMonthlyInvestment;
            }

            return model;
        }

        /// <summary>
        /// Lists every filtered item row with its buying price next to the product's previous
        /// buying price, the difference, and a trend word.
        /// </summary>
        public static List<SupplierPriceHistoryItem>
    GetSupplierPriceHistory(
        PurchaseAnalyticsFilter filter)
        {
            using var connection = CreateConnection();

            // The previous price is the same product's price on the latest earlier purchase from
            // any supplier, not just this row's supplier. Earlier means an earlier day, or the
            // same day with a smaller purchase Id. That lookup ignores the report filters, so the
            // previous purchase can lie outside the date range. The same subquery is repeated for
            // the price, the difference and each trend case, so all copies must change together.
            string sql = @"
SELECT

    s.Id
        AS SupplierId,

    s.Name
        AS SupplierName,

    p.Id
        AS ProductId,

    p.Name
        AS ProductName,

    sp.PurchaseDate,

    sp.PurchaseNumber,

    spi.BuyingPrice
        AS CurrentBuyingPrice,

    (
    SELECT prev.BuyingPrice
    FROM SupplierPurchaseItems prev

    INNER JOIN SupplierPurchases prevPurchase
        ON prevPurchase.Id = prev.PurchaseId

    WHERE
        prev.ProductId = spi.ProductId

        AND
        (
            DATE(prevPurchase.PurchaseDate)
                < DATE(sp.PurchaseDate)

            OR
            (
                DATE(prevPurchase.PurchaseDate)
                    = DATE(sp.PurchaseDate)

                AND prevPurchase.Id < sp.Id
            )
        )

    ORDER BY

        prevPurchase.PurchaseDate DESC,
        prevPurchase.Id DESC

    LIMIT 1
)
AS PreviousBuyingPrice,

COALESCE
(
    spi.BuyingPrice
    -
    (
        SELECT prev.BuyingPrice
        FROM SupplierPurchaseItems prev

        INNER JOIN SupplierPurchases prevPurchase
            ON prevPurchase.Id = prev.PurchaseId

        WHERE
            prev.ProductId = spi.ProductId

            AND
            (
                DATE(prevPurchase.PurchaseDate)
                    < DATE(sp.PurchaseDate)

                OR
                (
                    DATE(prevPurchase.PurchaseDate)
                        = DATE(sp.PurchaseDate)

                    AND prevPurchase.Id < sp.Id
                )
            )

        ORDER BY

            prevPurchase.PurchaseDate DESC,
            prevPurchase.Id DESC

        LIMIT 1
    ),
    0.0
)
AS PriceChange,

CASE

    WHEN
        (
            SELECT prev.BuyingPrice
            FROM SupplierPurchaseItems prev

            INNER JOIN SupplierPurchases prevPurchase
                ON prevPurchase.Id = prev.PurchaseId

            WHERE
                prev.ProductId = spi.ProductId

                AND
                (
                    DATE(prevPurchase.PurchaseDate)
                        < DATE(sp.PurchaseDate)

                    OR
                    (
                        DATE(prevPurchase.PurchaseDate)
                            = DATE(sp.PurchaseDate)

                        AND prevPurchase.Id < sp.Id
                    )
                )

            ORDER BY

                prevPurchase.PurchaseDate DESC,
                prevPurchase.Id DESC

            LIMIT 1
        )
        IS NULL

        THEN 'No Change'

    WHEN
        spi.BuyingPrice >
        (
            SELECT prev.BuyingPrice
            FROM SupplierPurchaseItems prev

            INNER JOIN SupplierPurchases prevPurchase
                ON prevPurchase.Id = prev.PurchaseId

            WHERE
                prev.ProductId = spi.ProductId

                AND
                (
                    DATE(prevPurchase.PurchaseDate)
                        < DATE(sp.PurchaseDate)

                    OR
                    (
                        DATE(prevPurchase.PurchaseDate)
                            = DATE(sp.PurchaseDate)

                        AND prevPurchase.Id < sp.Id
                    )
                )

            ORDER BY

                prevPurchase.PurchaseDate DESC,
                prevPurchase.Id DESC

            LIMIT 1
        )
        THEN 'Increased'

    WHEN
        spi.BuyingPrice <
        (
            SELECT prev.BuyingPrice
            FROM SupplierPurchaseItems prev

            INNER JOIN SupplierPurchases prevPurchase
                ON prevPurchase.Id = prev.PurchaseId

            WHERE
                prev.ProductId = spi.ProductId

                AND
                (
                    DATE(prevPurchase.PurchaseDate)
                        < DATE(sp.PurchaseDate)

                    OR
                    (
                        DATE(prevPurchase.PurchaseDate)
                            = DATE(sp.PurchaseDate)

                        AND prevPurchase.Id < sp.Id
                    )
                )

            ORDER BY

                prevPurchase.PurchaseDate DESC,
                prevPurchase.Id DESC

            LIMIT 1
        )
        THEN 'Decreased'

    ELSE 'No Change'

END
AS Trend

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            // Filters apply only to the rows listed; the previous-price subqueries still search
            // all purchases.
            sql += BuildWhereClause();

            // Newest purchases come first; rows of the same purchase date are ordered by supplier
            // and then product name.
            sql += @"

ORDER BY

    sp.PurchaseDate DESC,
    s.Name,
    p.Name;
";

            var result =
                connection.Query<
                    SupplierPriceHistoryItem>(
                        sql,
                        BuildParameters(filter));

            return result.AsList();

        }

        /// <summary>
        /// Builds the price-change cards: the largest single increase and reduction, and the
        /// supplier-product pairs with the smallest and largest price spread. Each query's fields
        /// are copied only when a row comes back.
        /// </summary>
        public static
    DalriZo.Models.SupplierPriceHistorySummary
        GetSupplierPriceHistorySummary(
            PurchaseAnalyticsFilter filter)
        {
            using var connection =
                CreateConnection();

            // Shared by all four queries below, which all end with the same filter clause.
            var parameters =
                BuildParameters(filter);

            var model =
                new DalriZo.Models.SupplierPriceHistorySummary();

            // BIGGEST PRICE INCREASE

            string increaseSql = @"
SELECT

    ProductName
        AS BiggestPriceIncreaseProduct,

    MAX(PriceChange)
        AS BiggestPriceIncreaseAmount

FROM
(
    SELECT

        p.Name
            AS ProductName,

        COALESCE
        (
            spi.BuyingPrice
            -
            (
                SELECT prev.BuyingPrice

                FROM SupplierPurchaseItems prev

                INNER JOIN SupplierPurchases prevPurchase
                    ON prevPurchase.Id = prev.PurchaseId

                WHERE
                    prev.ProductId = spi.ProductId

                    AND
                    (
                        DATE(prevPurchase.PurchaseDate)
                            < DATE(sp.PurchaseDate)

                        OR
                        (
                            DATE(prevPurchase.PurchaseDate)
                                = DATE(sp.PurchaseDate)

                            AND prevPurchase.Id < sp.Id
                        )
                    )

                ORDER BY

                    prevPurchase.PurchaseDate DESC,
                    prevPurchase.Id DESC

                LIMIT 1
            ),
            0.0
        )
        AS PriceChange

    FROM SupplierPurchaseItems spi

    INNER JOIN SupplierPurchases sp
        ON sp.Id = spi.PurchaseId

    INNER JOIN Products p
        ON p.Id = spi.ProductId
";

            // The inner query computes each filtered item row's change against the product's
            // previous buying price, with 0.0 when there is none. An item at 9.00 after an earlier
            // 8.50 gets a change of 0.50.
            increaseSql += BuildWhereClause();

            // Only positive changes are kept. Because MAX without GROUP BY is an aggregate, SQLite
            // returns one row and fills the bare ProductName from the row holding the maximum.
            // When no change is positive, that single row has null columns.
            increaseSql += @"
)
WHERE PriceChange > 0

ORDER BY

    PriceChange DESC

LIMIT 1;
";

            var increaseResult =
                connection
                    .QueryFirstOrDefault<
                        DalriZo.Models.SupplierPriceHistorySummary>(
                            increaseSql,
                            parameters);

            if (increaseResult != null)
            {
                model.BiggestPriceIncreaseProduct =
                    increaseResult
                        .BiggestPriceIncreaseProduct;

                model.BiggestPriceIncreaseAmount =
                    increaseResult
                        .BiggestPriceIncreaseAmount;
            }

            // BIGGEST PRICE REDUCTION

            string reductionSql = @"
SELECT

    ProductName
        AS BiggestPriceReductionProduct,

    MIN(PriceChange)
        AS BiggestPriceReductionAmount

FROM
(
    SELECT

        p.Name
            AS ProductName,

        COALESCE
        (
            spi.BuyingPrice
            -
            (
                SELECT prev.BuyingPrice

                FROM SupplierPurchaseItems prev

                INNER JOIN SupplierPurchases prevPurchase
                    ON prevPurchase.Id = prev.PurchaseId

                WHERE
                    prev.ProductId = spi.ProductId

                    AND
                    (
                        DATE(prevPurchase.PurchaseDate)
                            < DATE(sp.PurchaseDate)

                        OR
                        (
                            DATE(prevPurchase.PurchaseDate)
                                = DATE(sp.PurchaseDate)

                            AND prevPurchase.Id < sp.Id
                        )
                    )

                ORDER BY

                    prevPurchase.PurchaseDate DESC,
                    prevPurchase.Id DESC

                LIMIT 1
            ),
            0.0
        )
        AS PriceChange

    FROM SupplierPurchaseItems spi

    INNER JOIN SupplierPurchases sp
        ON sp.Id = spi.PurchaseId

    INNER JOIN Products p
        ON p.Id = spi.ProductId
";

            reductionSql += BuildWhereClause();

            // The mirror of the increase query: only negative changes are kept, and MIN picks the
            // largest drop, reported as a negative amount. For example, 7.00 after 8.50 gives
            // −1.50.
            reductionSql += @"
)
WHERE PriceChange < 0

ORDER BY

    PriceChange ASC

LIMIT 1;
";

            var reductionResult =
                connection
                    .QueryFirstOrDefault<
                        DalriZo.Models.SupplierPriceHistorySummary>(
                            reductionSql,
                            parameters);

            if (reductionResult != null)
            {
                model.BiggestPriceReductionProduct =
                    reductionResult
                        .BiggestPriceReductionProduct;

                model.BiggestPriceReductionAmount =
                    reductionResult
                        .BiggestPriceReductionAmount;
            }

            // MOST PRICE STABLE

            string stableSql = @"
SELECT

    s.Name
        AS MostPriceStableSupplier,

    p.Name
        AS MostPriceStableProduct,

    (
        MAX(spi.BuyingPrice)
        -
        MIN(spi.BuyingPrice)
    ) AS PriceVariation

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            // Spread is the highest minus the lowest buying price of one product from one supplier
            // within the filtered rows: prices 10, 12 and 11 give 2.
            stableSql += BuildWhereClause();

            // HAVING keeps only pairs with at least two item rows, so a product bought once, which
            // would have a spread of 0, can never win. Ties go to the supplier and then product
            // name that sorts first.
            stableSql += @"

GROUP BY

    s.Id,
    s.Name,
    p.Id,
    p.Name

HAVING

    COUNT(*) > 1

ORDER BY

    PriceVariation ASC,
    s.Name,
    p.Name

LIMIT 1;
";

            var stableResult =
                connection
                    .QueryFirstOrDefault<
                        DalriZo.Models.SupplierPriceHistorySummary>(
                            stableSql,
                            parameters);

            if (stableResult != null)
            {
                model.MostPriceStableSupplier =
                    stableResult
                        .MostPriceStableSupplier;

                model.MostPriceStableProduct =
                    stableResult
                        .MostPriceStableProduct;
            }

            // MOST PRICE VOLATILE

            string volatileSql = @"
SELECT

    s.Name
        AS MostPriceVolatileSupplier,

    p.Name
        AS MostPriceVolatileProduct,

    (
        MAX(spi.BuyingPrice)
        -
        MIN(spi.BuyingPrice)
    ) AS PriceVariation

FROM SupplierPurchaseItems spi

INNER JOIN SupplierPurchases sp
    ON sp.Id = spi.PurchaseId

INNER JOIN Suppliers s
    ON s.Id = sp.SupplierId

INNER JOIN Products p
    ON p.Id = spi.ProductId
";

            // Same spread and two-row rule as the stable query, ranked in descending order to find
            // the largest spread, with ties broken by name.
            volatileSql += BuildWhereClause();

            volatileSql += @"

GROUP BY

    s.Id,
    s.Name,
    p.Id,
    p.Name

HAVING

    COUNT(*) > 1

ORDER BY

    PriceVariation DESC,
    s.Name,
    p.Name

LIMIT 1;
";

            var volatileResult =
                connection
                    .QueryFirstOrDefault<
                        DalriZo.Models.SupplierPriceHistorySummary>(
                            volatileSql,
                            parameters);

            if (volatileResult != null)
            {
                model.MostPriceVolatileSupplier =
                    volatileResult
                        .MostPriceVolatileSupplier;

                model.MostPriceVolatileProduct =
                    volatileResult
                        .MostPriceVolatileProduct;
            }

            return model;
        }
    }
}
