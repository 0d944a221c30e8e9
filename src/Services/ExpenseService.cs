/*
 * Records and reads shop expenses in the Expenses table and their categories in ExpenseCategories.
 * ExpenseDate keeps only the day (yyyy-MM-dd), which DashboardService groups with DATE() and
 * strftime; ranges are inclusive calendar days, as in SalesService.GetTotalSalesByRange.
 */
using Dapper;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class ExpenseService
    {
        public static void AddExpense(DateTime expenseDate, decimal amount, string description, string category, int userId)
        {
            using var conn = Database.GetConnection();

            conn.Execute(@"INSERT INTO Expenses
                  (ExpenseDate, Amount, Description, Category, UserId, CreatedAt)
                  VALUES
                  (@ExpenseDate, @Amount, @Description, @Category, @UserId, @CreatedAt)",
                new
                {
                    ExpenseDate = expenseDate.ToString("yyyy-MM-dd"),
                    Amount = amount,
                    Description = description,
                    Category = category,
                    UserId = userId,
                    CreatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
        }

        // A null userId lists every user's expenses.
        public static List<Expense> GetExpenses(DateTime from, DateTime to, int? userId)
        {
            using var conn = Database.GetConnection();

            return conn.Query<Expense>(@"
                SELECT e.Id, e.ExpenseDate, e.Category, e.Description, e.Amount,
                       u.Username AS CreatedBy, e.CreatedAt
                FROM Expenses e
                LEFT JOIN Users u ON u.Id = e.UserId
                WHERE DATE(e.ExpenseDate) >= DATE(@Start)
                  AND DATE(e.ExpenseDate) <= DATE(@End)
                  AND (@UserId IS NULL OR e.UserId = @UserId)
                ORDER BY e.ExpenseDate DESC, e.Id DESC",
                new
                {
                    Start = from.Date.ToString("yyyy-MM-dd"),
                    End = to.Date.ToString("yyyy-MM-dd"),
                    UserId = userId
                }).ToList();
        }

        public static decimal GetTotalExpenses(DateTime from, DateTime to)
        {
            using var conn = Database.GetConnection();

            return conn.ExecuteScalar<decimal>(@"
                SELECT IFNULL(SUM(Amount), 0)
                FROM Expenses
                WHERE DATE(ExpenseDate) >= DATE(@Start)
                  AND DATE(ExpenseDate) <= DATE(@End)",
                new
                {
                    Start = from.Date.ToString("yyyy-MM-dd"),
                    End = to.Date.ToString("yyyy-MM-dd")
                });
        }

        public static List<string> GetCategories()
        {
            using var conn = Database.GetConnection();

            return conn.Query<string>(
                "SELECT Name FROM ExpenseCategories WHERE IsActive = 1 ORDER BY Name").ToList();
        }

        // A name already stored (active or not) is made active again instead of inserted twice,
        // since Name is UNIQUE.
        public static void AddCategory(string name)
        {
            using var conn = Database.GetConnection();

            conn.Execute(@"
                INSERT INTO ExpenseCategories (Name, IsActive, CreatedAt)
                VALUES (@Name, 1, @CreatedAt)
                ON CONFLICT(Name) DO UPDATE SET IsActive = 1",
                new
                {
                    Name = name.Trim(),
                    CreatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
        }
    }
}
