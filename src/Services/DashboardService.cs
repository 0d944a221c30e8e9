/*
 * Builds dashboard report rows with raw SQL against the sales, sale item, product and expense
 * tables, returning them as dynamic rows. Each report picks SQL date bounds or an ORDER BY from a
 * fixed set of period and basis strings, falling back to a default for unrecognized ones, and
 * splices them into the query. Cost of goods is worked out the same way throughout: service items
 * count as zero where excluded, and each sold item uses its own recorded CostPrice when positive,
 * else the product's BuyingPrice.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class DashboardService
    {
        /// <summary>
        /// Returns one row per calendar day of the chosen month with income, cost of goods, net
        /// income, expenses and profit, newest day first.
        /// </summary>
        public static List<dynamic> GetCurrentMonth(string period)
        {
            string startFilter;
            string endFilter;

            switch (period)
            {
                // The previous month runs from its first day up to, but not including, the first
                // of the current month.
                case "Last Month":
                    startFilter = "DATE('now','start of month','-1 month')";
                    endFilter = "DATE('now','start of month')";
                    break;

                case "Current Month":
                // Any unrecognized period is treated as the current month; the end bound is
                // tomorrow so today is included, e.g. on the 15th this yields the 1st through the
                // 15th.
                default:
                    startFilter = "DATE('now','start of month')";
                    endFilter = "DATE('now','+1 day')";
                    break;
            }

            using var conn = Database.GetConnection();

            // Profit is income minus cost of goods minus expenses, e.g. income 1000, COGS 600,
            // expenses 100 gives NetIncome 400 and Profit 300; IFNULL turns days with no activity
            // into zeros.
            return conn.Query(
                $@"
        SELECT
    d.Date,

    IFNULL(s.Income,0) AS TotalIncome,
    IFNULL(c.COGS,0) AS COGS,

    IFNULL(s.Income,0)
    - IFNULL(c.COGS,0) AS NetIncome,

    IFNULL(e.Expenses,0) AS Expenses,

    IFNULL(s.Income,0)
    - IFNULL(c.COGS,0)
    - IFNULL(e.Expenses,0) AS Profit

        FROM
(
    WITH RECURSIVE Dates(Date) AS
    (
        SELECT {startFilter}

        UNION ALL

        SELECT DATE(Date,'+1 day')
        FROM Dates
        WHERE DATE(Date,'+1 day') < {endFilter}
    )

    SELECT Date
    FROM Dates
) d

        LEFT JOIN
        (
            SELECT DATE(SaleDate) AS Date, SUM(Total) AS Income
            FROM Sales
            GROUP BY DATE(SaleDate)
        ) s ON s.Date = d.Date

        LEFT JOIN
        (
            SELECT DATE(ExpenseDate) AS Date, SUM(Amount) AS Expenses
            FROM Expenses
            GROUP BY DATE(ExpenseDate)
        ) e ON e.Date = d.Date

        LEFT JOIN
(
    SELECT DATE(s.SaleDate) AS Date,
           SUM(
    CASE 
    WHEN si.IsService = 1 THEN 0
    ELSE
        si.Quantity *
        CASE 
            WHEN si.CostPrice > 0 THEN si.CostPrice
            ELSE p.BuyingPrice
        END
END
) AS COGS
    FROM SaleItems si
JOIN Sales s ON s.Id = si.SaleId
LEFT JOIN Products p ON p.Id = si.ProductId
    GROUP BY DATE(s.SaleDate)
) c ON c.Date = d.Date

        ORDER BY d.Date DESC
    "
            ).ToList();
        }
        /// <summary>
        /// Returns monthly totals for the chosen year, newest month first; only months with at
        /// least one sale or expense appear, since the month list comes from those two tables.
        /// </summary>
        public static List<dynamic> GetMonthlySales(string period)
        {
            string filter = "";

            switch (period)
            {
                case "Last Year":
                    // Months are "YYYY-MM" strings, so the first four characters are compared with
                    // the target year.
                    filter = @"WHERE substr(m.Month,1,4) = strftime('%Y', DATE('now','-1 year'))";
                    break;

                case "Current Year":
                // Any unrecognized period is treated as the current year.
                default:
                    filter = @"WHERE substr(m.Month,1,4) = strftime('%Y','now')";
                    break;
            }

            using var conn = DalriZo.Data.Database.GetConnection();

            return conn.Query(
                $@"
        SELECT
    m.Month,

    IFNULL(s.Income,0) AS TotalIncome,
    IFNULL(c.COGS,0) AS COGS,

    IFNULL(s.Income,0)
    - IFNULL(c.COGS,0) AS NetIncome,

    IFNULL(e.Expenses,0) AS Expenses,

    IFNULL(s.Income,0)
    - IFNULL(c.COGS,0)
    - IFNULL(e.Expenses,0) AS Profit

        FROM
        (
    SELECT strftime('%Y-%m', SaleDate) AS Month
    FROM Sales

    UNION

    SELECT strftime('%Y-%m', ExpenseDate)
    FROM Expenses
) m

        LEFT JOIN
        (
            SELECT strftime('%Y-%m', SaleDate) AS Month, SUM(Total) AS Income
            FROM Sales
            GROUP BY Month
        ) s ON s.Month = m.Month

        LEFT JOIN
        (
            SELECT strftime('%Y-%m', ExpenseDate) AS Month, SUM(Amount) AS Expenses
            FROM Expenses
            GROUP BY Month
        ) e ON e.Month = m.Month

            LEFT JOIN
(
    SELECT strftime('%Y-%m', s.SaleDate) AS Month,
           SUM(
    CASE 
    WHEN si.IsService = 1 THEN 0
    ELSE
        si.Quantity *
        CASE 
            WHEN si.CostPrice > 0 THEN si.CostPrice
            ELSE p.BuyingPrice
        END
END
) AS COGS
    FROM SaleItems si
    JOIN Sales s ON s.Id = si.SaleId
    LEFT JOIN Products p ON p.Id = si.ProductId
    GROUP BY Month
) c ON c.Month = m.Month

{filter}

        ORDER BY m.Month DESC
    "
            ).ToList();
        }

        /// <summary>
        /// Ranks up to ten products by a chosen measure over a chosen period, with quantity, sales,
        /// capital invested, gross profit, margin and return per product.
        /// </summary>
        public static List<dynamic> GetTopProducts(
            string period,
            string basedOnSelection)
        {
            string filter = "";

            switch (period)
            {
                // strftime('%w') gives 0 for Sunday to 6 for Saturday, so stepping back that many
                // days lands on the latest Sunday; on a Wednesday it goes back 3 days.
                case "Current Week":
                    filter =
                        @"WHERE DATE(s.SaleDate) >=
            DATE('now',
            '-' || strftime('%w','now') || ' days')";
                    break;

                case "Current Month":
                    filter =
                        @"WHERE DATE(s.SaleDate) >= DATE('now','start of month')";
                    break;

                case "Last Month":
                    filter =
                        @"WHERE DATE(s.SaleDate) >=
            DATE('now','start of month','-1 month')
            AND DATE(s.SaleDate) < DATE('now','start of month')";
                    break;

                // Covers the three full months before the current one and leaves the current month
                // out.
                case "Last 3 Months":
                    filter =
                        @"WHERE DATE(s.SaleDate) >=
            DATE('now','start of month','-3 months')
            AND DATE(s.SaleDate) < DATE('now','start of month')";
                    break;

                case "Current Year":
                    filter =
                        @"WHERE DATE(s.SaleDate) >= DATE('now','start of year')";
                    break;

                // Any unrecognized period leaves the filter empty, so all sales are counted.
                case "All Time":
                default:
                    filter = "";
                    break;
            }

            string orderByClause;

            // The ORDER BY text always comes from one of these fixed strings, never from the
            // caller's value directly.
            switch (basedOnSelection)
            {
                case "Gross Profit Contribution":
                    orderByClause =
                        "GrossProfitContribution DESC";
                    break;

                case "Profit Margin":
                    orderByClause =
                        "ProfitMargin DESC";
                    break;

                case "Return on Investment":
                    orderByClause =
                        "ReturnOnInvestment DESC";
                    break;

                case "Sales Contribution":
                default:
                    orderByClause =
                        "SalesContribution DESC";
                    break;
            }

            using var conn =
                Database.GetConnection();

            // Margin is gross profit over sales and return is gross profit over cost, each times
            // 100, e.g. sales 500 and cost 400 give 20 and 25; either becomes 0 when its divisor
            // is not positive. The inner join to Products leaves out items whose product row is
            // missing.
            return conn.Query(
                $@"
        SELECT
            p.Name AS Product,

            p.Stock AS Stock,

            SUM(si.Quantity) AS QuantitySold,

            -- =========================
            -- SALES CONTRIBUTION
            -- =========================
            SUM(
                si.Quantity * si.Price
            ) AS SalesContribution,

            -- =========================
            -- CAPITAL INVESTED
            -- =========================
            SUM(
                si.Quantity *
                CASE
                    WHEN si.CostPrice > 0
                        THEN si.CostPrice
                    ELSE p.BuyingPrice
                END
            ) AS CapitalInvested,

            -- =========================
            -- GROSS PROFIT CONTRIBUTION
            -- =========================
            SUM(
                si.Quantity * si.Price
            )
            -
            SUM(
                si.Quantity *
                CASE
                    WHEN si.CostPrice > 0
                        THEN si.CostPrice
                    ELSE p.BuyingPrice
                END
            ) AS GrossProfitContribution,

            -- =========================
            -- PROFIT MARGIN %
            -- =========================
            CASE
                WHEN SUM(si.Quantity * si.Price) > 0
                    THEN
                        (
                            (
                                SUM(si.Quantity * si.Price)
                                -
                                SUM(
                                    si.Quantity *
                                    CASE
                                        WHEN si.CostPrice > 0
                                            THEN si.CostPrice
                                        ELSE p.BuyingPrice
                                    END
                                )
                            )
                            /
                            SUM(si.Quantity * si.Price)
                        ) * 100
                ELSE 0
            END AS ProfitMargin,

            -- =========================
            -- RETURN ON INVESTMENT %
            -- =========================
            CASE
                WHEN
                    SUM(
                        si.Quantity *
                        CASE
                            WHEN si.CostPrice > 0
                                THEN si.CostPrice
                            ELSE p.BuyingPrice
                        END
                    ) > 0
                THEN
                    (
                        (
                            SUM(si.Quantity * si.Price)
                            -
                            SUM(
                                si.Quantity *
                                CASE
                                    WHEN si.CostPrice > 0
                                        THEN si.CostPrice
                                    ELSE p.BuyingPrice
                                END
                            )
                        )
                        /
                        SUM(
                            si.Quantity *
                            CASE
                                WHEN si.CostPrice > 0
                                    THEN si.CostPrice
                                ELSE p.BuyingPrice
                            END
                        )
                    ) * 100
                ELSE 0
            END AS ReturnOnInvestment

        FROM SaleItems si

        JOIN Sales s
            ON s.Id = si.SaleId

        JOIN Products p
            ON p.Id = si.ProductId

        {filter}

        GROUP BY si.ProductId

        ORDER BY {orderByClause}

        LIMIT 10

    "
            ).ToList();
        }
        /// <summary>
        /// Ranks up to ten service categories by revenue over the chosen period, grouping by
        /// trimmed name so " Repair" and "Repair" merge and blank names are dropped.
        /// </summary>
        public static List<dynamic> GetTopServices(string period)
        {
            string filter = "";

            switch (period)
            {
                case "Current Week":
                    // Filters start with AND because the query already has a WHERE clause.
                    filter = @"AND DATE(s.SaleDate) >=
                    DATE('now',
                    '-' || strftime('%w','now') || ' days')";
                    break;

                case "Current Month":
                    filter = @"AND DATE(s.SaleDate) >= DATE('now','start of month')";
                    break;

                case "Last Month":
                    filter = @"AND DATE(s.SaleDate) >= DATE('now','start of month','-1 month')
                    AND DATE(s.SaleDate) < DATE('now','start of month')";
                    break;

                case "Last 3 Months":
                    filter = @"AND DATE(s.SaleDate) >= DATE('now','start of month','-3 months')
                    AND DATE(s.SaleDate) < DATE('now','start of month')";
                    break;

                case "Current Year":
                    filter = @"AND DATE(s.SaleDate) >= DATE('now','start of year')";
                    break;
                // There is no default branch, so an unrecognized period keeps the initial empty
                // filter and covers all time.
                case "All Time":
                    filter = "";
                    break;
            }

            using var conn = DalriZo.Data.Database.GetConnection();

            return conn.Query(
                $@"
            SELECT
                TRIM(si.ServiceCategory) AS ServiceName,
                SUM(si.Quantity) AS Count,
                SUM(si.Quantity * si.Price) AS Revenue
                FROM SaleItems si
                JOIN Sales s ON s.Id = si.SaleId
                WHERE si.IsService = 1
                AND TRIM(si.ServiceCategory) != ''
                {filter}
                GROUP BY TRIM(si.ServiceCategory)
                ORDER BY Revenue DESC
                LIMIT 10
            "
            ).ToList();
        }
        /// <summary>
        /// Sums cost of goods for non-service items sold between the two dates, both days included
        /// and times of day ignored, e.g. from and to on the same date cover that one day; no
        /// matching rows gives 0.
        /// </summary>
        public static decimal GetTotalCOGS(
        DateTime from,
        DateTime to)
        {
            using var conn = Database.GetConnection();

            string start = from.Date.ToString("yyyy-MM-dd");
            string end = to.Date.ToString("yyyy-MM-dd");

            return conn.ExecuteScalar<decimal>(@"
SELECT IFNULL(SUM(si.Quantity *
    CASE
        WHEN si.CostPrice > 0 THEN si.CostPrice
        ELSE p.BuyingPrice
    END), 0)
FROM SaleItems si
JOIN Sales s ON s.Id = si.SaleId
LEFT JOIN Products p ON p.Id = si.ProductId
WHERE DATE(s.SaleDate) >= DATE(@Start)
AND DATE(s.SaleDate) <= DATE(@End)
AND si.IsService = 0
",
    new
    {
        Start = start,
        End = end
    });
        }
    }
}
