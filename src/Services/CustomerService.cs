/*
 * Manages customer records keyed in practice by a normalized Kenyan phone number. Every add,
 * update, lookup and bulk cleanup passes phones through NormalizePhone first, so one number always
 * compares in the "254XXXXXXXXX" form, and each write checks that no other customer already holds
 * that number. Deletion is refused while the customer has any sales.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Microsoft.Data.Sqlite;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class CustomerService
    {
        public static void AddCustomer(
            string name,
            string phone)
        {
            // Both checks run before normalization, so a missing name or phone is reported even
            // when the phone would also be invalid.
            if (string.IsNullOrWhiteSpace(name))
                throw new InvalidOperationException(
                    "Customer name is required.");

            if (string.IsNullOrWhiteSpace(phone))
                throw new InvalidOperationException(
                    "Phone number is required.");

            // NormalizePhone throws for digit counts it does not recognize, so an invalid number
            // stops the add before any database work.
            string normalizedPhone =
                NormalizePhone(phone)!;

            using var conn =
                Database.GetConnection();

            // Compares normalized forms, so "0712 345 678" is caught as a duplicate of a stored
            // "254712345678".
            int duplicateCount =
                conn.ExecuteScalar<int>(
                    @"SELECT COUNT(*)
          FROM Customers
          WHERE Phone = @Phone",
                    new
                    {
                        Phone = normalizedPhone
                    });

            if (duplicateCount > 0)
                throw new InvalidOperationException(
                    "A customer with the same phone number already exists.");

            conn.Execute(
                @"INSERT INTO Customers
          (
              Name,
              Phone,
              CreatedAt
          )
          VALUES
          (
              @Name,
              @Phone,
              @CreatedAt
          )",
                new
                {
                    Name = name.Trim(),
                    Phone = normalizedPhone,
                    CreatedAt = DateTime.Now
                });
        }

        public static void UpdateCustomer(
            int customerId,
            string name,
            string phone)
        {
            if (customerId <= 0)
                throw new InvalidOperationException(
                    "Invalid customer.");

            if (string.IsNullOrWhiteSpace(name))
                throw new InvalidOperationException(
                    "Customer name is required.");

            if (string.IsNullOrWhiteSpace(phone))
                throw new InvalidOperationException(
                    "Phone number is required.");

            string normalizedPhone =
                NormalizePhone(phone)!;

            using var conn =
                Database.GetConnection();

            // Excluding the customer's own Id lets an update keep its existing number without
            // tripping the duplicate check.
            int duplicateCount =
                conn.ExecuteScalar<int>(
                    @"SELECT COUNT(*)
          FROM Customers
          WHERE Phone = @Phone
          AND Id <> @Id",
                    new
                    {
                        Phone = normalizedPhone,
                        Id = customerId
                    });

            if (duplicateCount > 0)
                throw new InvalidOperationException(
                    "Another customer already uses this phone number.");

            conn.Execute(
                @"UPDATE Customers
          SET Name = @Name,
              Phone = @Phone
          WHERE Id = @Id",
                new
                {
                    Id = customerId,
                    Name = name.Trim(),
                    Phone = normalizedPhone
                });
        }
        /// <summary>
        /// Any row in Sales for this customer blocks deletion; on success reason is set to empty so
        /// the out parameter is always assigned.
        /// </summary>
        public static bool CanDeleteCustomer(
    int customerId,
    out string reason)
        {
            using var conn =
                Database.GetConnection();

            int salesCount =
                conn.ExecuteScalar<int>(
                    @"SELECT COUNT(*)
          FROM Sales
          WHERE CustomerId = @CustomerId",
                    new
                    {
                        CustomerId = customerId
                    });

            if (salesCount > 0)
            {
                reason =
                    "This customer has completed sales history and cannot be deleted.";

                return false;
            }

            reason = string.Empty;

            return true;
        }

        public static void DeleteCustomer(
            int customerId)
        {
            if (customerId <= 0)
                throw new InvalidOperationException(
                    "Invalid customer.");

            // The sales check runs on its own connection before the delete, and its reason text
            // becomes the exception message.
            if (!CanDeleteCustomer(
                    customerId,
                    out string reason))
                throw new InvalidOperationException(reason);

            using var conn =
                Database.GetConnection();

            int deleted =
                conn.Execute(
                    @"DELETE FROM Customers
          WHERE Id = @CustomerId",
                    new
                    {
                        CustomerId = customerId
                    });

            // Zero rows affected means the Id matched nothing, which is reported rather than
            // silently ignored.
            if (deleted == 0)
                throw new InvalidOperationException(
                    "The selected customer no longer exists.");
        }
        public static List<Customer> GetAllCustomers()
        {
            using var conn =
                Database.GetConnection();

            return conn
                .Query<Customer>(
                    @"SELECT * FROM Customers
                  ORDER BY Name, Phone")
                .ToList();
        }
        /// <summary>
        /// Rewrites stored phones into normalized form in place. Rows whose number cannot be
        /// normalized, is already normalized, or would collide with another customer's number are
        /// left unchanged.
        /// </summary>
        public static void NormalizeStoredPhoneNumbers()
        {
            using var conn =
                Database.GetConnection();

            var customers =
                conn.Query<Customer>(
                    @"SELECT Id, Phone
          FROM Customers")
                    .ToList();

            foreach (var customer in customers)
            {
                if (string.IsNullOrWhiteSpace(
                        customer.Phone))
                    continue;

                string? normalized;

                try
                {
                    normalized =
                        NormalizePhone(
                            customer.Phone);
                }
                catch
                {
                    // An unrecognized format throws inside NormalizePhone; the row is skipped so
                    // one bad number does not stop the loop.
                    continue;
                }

                if (normalized == customer.Phone)
                    continue;

                int duplicateCount =
                    conn.ExecuteScalar<int>(
                        @"SELECT COUNT(*)
      FROM Customers
      WHERE Phone = @Phone
      AND Id <> @Id",
                        new
                        {
                            Phone = normalized,
                            Id = customer.Id
                        });

                // Two rows stored as "0712345678" and "254712345678" normalize alike; the first
                // rewrite makes the second count a duplicate, so the second keeps its old form.
                if (duplicateCount > 0)
                    continue;

                conn.Execute(
                    @"UPDATE Customers
      SET Phone = @Phone
      WHERE Id = @Id",
                    new
                    {
                        Phone = normalized,
                        Id = customer.Id
                    });
            }
        }
        /// <summary>
        /// Returns null when both fields are blank, the existing customer when the normalized phone
        /// matches, and otherwise inserts and returns a new customer. A phone without a name is
        /// allowed.
        /// </summary>
        public static Customer? SaveOrGetCustomer(string name, string phone)
        {
            if (string.IsNullOrWhiteSpace(name) &&
                string.IsNullOrWhiteSpace(phone))
                return null;

            if (!string.IsNullOrWhiteSpace(name) &&
                string.IsNullOrWhiteSpace(phone))
                throw new InvalidOperationException(
                    "Phone number is required when customer name is provided.");

            string? normalizedPhone = NormalizePhone(phone);

            using var conn = Database.GetConnection();

            // When normalization gives null the lookup is skipped and a new row is always
            // inserted.
            if (!string.IsNullOrWhiteSpace(normalizedPhone))
            {
                var existing =
                    conn.QueryFirstOrDefault<Customer>(
                        "SELECT * FROM Customers WHERE Phone = @Phone",
                        new { Phone = normalizedPhone });

                if (existing != null)
                    return existing;
            }

            string now =
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // The INSERT and last_insert_rowid() run in one command so the new Id comes back from
            // the same execution.
            int newId =
                conn.ExecuteScalar<int>(
                    @"INSERT INTO Customers (Name, Phone, CreatedAt)
                  VALUES (@Name, @Phone, @CreatedAt);
                  SELECT last_insert_rowid();",
                    new
                    {
                        Name = name,
                        Phone = normalizedPhone,
                        CreatedAt = now
                    });

            // CreatedAt here is a second DateTime.Now reading, so it can differ slightly from the
            // stored string.
            return new Customer
            {
                Id = newId,
                Name = name,
                Phone = normalizedPhone,
                CreatedAt = DateTime.Now
            };
        }

        /// <summary>
        /// Keeps digits only, then maps three shapes to "254" plus nine digits: "0712 345 678" (10
        /// digits, leading 0) becomes "254712345678", "712345678" (9 digits) gains the prefix, and
        /// "+254712345678" (12 digits from 254) is kept. Blank or digit-free input returns null;
        /// any other length throws.
        /// </summary>
        private static string? NormalizePhone(string? phone)
        {
            if (string.IsNullOrWhiteSpace(phone))
                return null;

            string digits = new string(
                phone.Where(char.IsDigit).ToArray());

            if (digits.Length == 0)
                return null;

            if (digits.StartsWith("0") &&
                digits.Length == 10)
                return "254" +
                       digits.Substring(1);

            if (digits.Length == 9)
                return "254" + digits;

            if (digits.StartsWith("254") &&
                digits.Length == 12)
                return digits;

            throw new InvalidOperationException(
                "Invalid Kenyan phone number. Use 07XXXXXXXX or 2547XXXXXXXX.");
        }
    }
}
