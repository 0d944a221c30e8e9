/*
 * Computes net income for a date range as total sales minus total expenses.
 */
using System.Linq;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class ReportingService
    {
        public static decimal GetNetIncome(System.DateTime from, System.DateTime to)
        {
            var sales = SalesService.GetTotalSalesByRange(from, to);
            var expenses = ExpenseService.GetTotalExpenses(from, to);
            // A negative result means expenses exceeded sales.
            return sales - expenses;
        }
    }
}
