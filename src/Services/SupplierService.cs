/*
 * Manages supplier records in the SQLite Suppliers table, and every write method first requires
 * the caller's Role to be Admin. Each method opens its own connection from Database.GetConnection
 * and disposes it before returning, so calls share no state. Adding and editing run a trimmed,
 * case-insensitive duplicate-name check against active suppliers and pass phones through
 * NormalizePhone. NormalizeStoredPhoneNumbers uses that same routine to rewrite existing rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using DalriZo.Data;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class SupplierService
    {
        /// <summary>
        /// Builds the next code from the highest Id plus one, padded to six digits. An empty table
        /// gives a null MAX(Id), read as 0, so the code is SUP-000001; a highest Id of 41 gives
        /// SUP-000042.
        /// </summary>
        private static string GenerateSupplierCode()
        {
            using (var connection = Database.GetConnection())
            {
                int next = connection.ExecuteScalar<int?>(
                    "SELECT MAX(Id) FROM Suppliers") ?? 0;

                return $"SUP-{(next + 1):D6}";
            }
        }

        /// <summary>
        /// Rejects a name that matches an active supplier after trimming and lowercasing, so ' acme
        /// ' clashes with 'ACME', while a disabled supplier's name can be reused. Fills in the
        /// code, creator, timestamp, active flag and normalized phone on the passed object itself,
        /// then returns the new row's Id.
        /// </summary>
        public static int AddSupplier(User currentUser, Supplier supplier)
        {
            if (currentUser.Role != "Admin")
                throw new UnauthorizedAccessException("Only administrators can add suppliers.");

            using (var connection = Database.GetConnection())
            {
                int duplicateCount = connection.ExecuteScalar<int>(
                    @"SELECT COUNT(1)
                  FROM Suppliers
                  WHERE LOWER(TRIM(Name)) = LOWER(TRIM(@Name))
                    AND IsActive = 1",
                    new { Name = supplier.Name });

                if (duplicateCount > 0)
                    throw new InvalidOperationException("A supplier with the same name already exists.");

                supplier.SupplierCode = GenerateSupplierCode();

                supplier.CreatedBy = currentUser.Id;
                supplier.CreatedAt = DateTime.Now;
                supplier.IsActive = true;
                // Runs after the duplicate check and code generation; an invalid phone throws
                // here, before anything is inserted.
                supplier.Phone = NormalizePhone(supplier.Phone);

                // IsActive is written as 1 or 0, and CreatedAt as local-time text in the form
                // yyyy-MM-dd HH:mm:ss.
                connection.Execute(
                    @"INSERT INTO Suppliers
                (
                    SupplierCode,
                    Name,
                    ContactPerson,
                    Phone,
                    Email,
                    Address,
                    Notes,
                    IsActive,
                    CreatedBy,
                    CreatedAt
                )
                VALUES
                (
                    @SupplierCode,
                    @Name,
                    @ContactPerson,
                    @Phone,
                    @Email,
                    @Address,
                    @Notes,
                    @IsActive,
                    @CreatedBy,
                    @CreatedAt
                )",
                    new
                    {
                        supplier.SupplierCode,
                        supplier.Name,
                        supplier.ContactPerson,
                        supplier.Phone,
                        supplier.Email,
                        supplier.Address,
                        supplier.Notes,
                        IsActive = supplier.IsActive ? 1 : 0,
                        supplier.CreatedBy,
                        CreatedAt = supplier.CreatedAt.ToString("yyyy-MM-dd HH:mm:ss")
                    });

                // SQLite's last_insert_rowid is per connection, so this must run on the same
                // connection as the INSERT to return its Id.
                return connection.ExecuteScalar<int>(
                    "SELECT last_insert_rowid();");
            }
        }


        /// <summary>
        /// The phone is normalized before any connection opens, so an invalid number throws without
        /// touching the database. The duplicate check excludes this supplier's own Id, so an
        /// unchanged name can be saved. SupplierCode, IsActive and the creation fields are never
        /// changed here.
        /// </summary>
        public static void UpdateSupplier(
            User currentUser,
            Supplier supplier)
        {
            if (currentUser.Role != "Admin")
                throw new UnauthorizedAccessException(
                    "Only administrators can update suppliers.");

            supplier.Phone = NormalizePhone(supplier.Phone);
            using (var connection = Database.GetConnection())
            {
                int duplicateCount = connection.ExecuteScalar<int>(
                    @"SELECT COUNT(1)
          FROM Suppliers
          WHERE LOWER(TRIM(Name)) = LOWER(TRIM(@Name))
            AND Id <> @Id
            AND IsActive = 1",
                    new { supplier.Name, supplier.Id });

                if (duplicateCount > 0)
                    throw new InvalidOperationException(
                        "A supplier with the same name already exists.");

                connection.Execute(
                    @"UPDATE Suppliers
          SET
              Name = @Name,
              ContactPerson = @ContactPerson,
              Phone = @Phone,
              Email = @Email,
              Address = @Address,
              Notes = @Notes
          WHERE Id = @Id",
                    supplier);
            }
        }


        /// <summary>
        /// Clears IsActive instead of deleting, so the row and its code remain and GetAllSuppliers
        /// still lists it; an unknown Id affects no rows.
        /// </summary>
        public static void DisableSupplier(
            User currentUser,
            int supplierId)
        {
            if (currentUser.Role != "Admin")
                throw new UnauthorizedAccessException(
                    "Only administrators can disable suppliers.");

            using (var connection = Database.GetConnection())
            {
                connection.Execute(
                    @"UPDATE Suppliers
          SET IsActive = 0
          WHERE Id = @Id",
                    new { Id = supplierId });
            }
        }

        /// <summary>
        /// Sets IsActive back to 1 without repeating the duplicate-name check that AddSupplier and
        /// UpdateSupplier run.
        /// </summary>
        public static void EnableSupplier(User currentUser, int supplierId)
        {
            if (currentUser.Role != "Admin")
                throw new UnauthorizedAccessException(
                    "Only administrators can enable suppliers.");

            using (var connection = Database.GetConnection())
            {
                connection.Execute(
                    @"UPDATE Suppliers
                SET IsActive = 1
                WHERE Id = @Id",
                    new { Id = supplierId });
            }
        }


        /// <summary>
        /// Returns null when no row has the given Id.
        /// </summary>
        public static Supplier GetSupplierById(int supplierId)
        {
            using (var connection = Database.GetConnection())
            {
                return connection.QueryFirstOrDefault<Supplier>(
                    @"SELECT *
          FROM Suppliers
          WHERE Id = @Id",
                    new { Id = supplierId });
            }
        }


        /// <summary>
        /// IsActive DESC puts active suppliers (1) before disabled ones (0), and each group is
        /// sorted by name.
        /// </summary>
        public static List<Supplier> GetAllSuppliers()
        {
            using (var connection = Database.GetConnection())
            {
                return connection.Query<Supplier>(
                    @"SELECT *
          FROM Suppliers
          ORDER BY IsActive DESC, Name")
                    .ToList();
            }
        }


        public static List<Supplier> GetActiveSuppliers()
        {
            using (var connection = Database.GetConnection())
            {
                return connection.Query<Supplier>(
                    @"SELECT *
          FROM Suppliers
          WHERE IsActive = 1
          ORDER BY Name")
                    .ToList();
            }
        }


        public static List<Supplier> SearchSuppliers(string searchText)
        {
            using (var connection = Database.GetConnection())
            {
                // Wraps the trimmed text in % wildcards to match a substring; an empty search
                // becomes %% and matches every active supplier. Phones are stored normalized, so a
                // search for 712 finds 254712345678 but a search for 0712 does not.
                searchText = "%" + searchText.Trim() + "%";

                return connection.Query<Supplier>(
                    @"SELECT *
          FROM Suppliers
          WHERE IsActive = 1
            AND
            (
                Name LIKE @Search
                OR SupplierCode LIKE @Search
                OR IFNULL(ContactPerson, '') LIKE @Search
                OR IFNULL(Phone, '') LIKE @Search
            )
          ORDER BY Name",
                    new { Search = searchText })
                    .ToList();
            }
        }

        /// <summary>
        /// Reads only Id and Phone. Blank phones are left as they are, not set to null. Numbers
        /// that NormalizePhone rejects are skipped, and rows already in normal form are not
        /// written, so a second run changes nothing.
        /// </summary>
        public static void NormalizeStoredPhoneNumbers()
        {
            using (var connection = Database.GetConnection())
            {
                var suppliers = connection.Query<Supplier>(
                    @"SELECT Id, Phone
          FROM Suppliers").ToList();

                foreach (var supplier in suppliers)
                {
                    if (string.IsNullOrWhiteSpace(supplier.Phone))
                        continue;

                    string normalized;

                    try
                    {
                        normalized = NormalizePhone(supplier.Phone);
                    }
                    catch
                    {
                        // Keep invalid legacy entries untouched.
                        continue;
                    }

                    if (normalized == supplier.Phone)
                        continue;

                    connection.Execute(
                        @"UPDATE Suppliers
              SET Phone = @Phone
              WHERE Id = @Id",
                        new
                        {
                            Phone = normalized,
                            supplier.Id
                        });
                }
            }
        }

        /// <summary>
        /// Keeps only the digits, then accepts three shapes: ten digits starting with 0 ('0712 345
        /// 678' becomes 254712345678), any nine digits (712345678 becomes 254712345678), or twelve
        /// digits starting with 254 ('+254 712 345 678' stays 254712345678). Blank input, or input
        /// with no digits, returns null; any other shape throws.
        /// </summary>
        private static string NormalizePhone(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone))
                return null;

            string digits = new string(phone.Where(char.IsDigit).ToArray());

            if (digits.Length == 0)
                return null;

            if (digits.StartsWith("0") && digits.Length == 10)
                return "254" + digits.Substring(1);

            if (digits.Length == 9)
                return "254" + digits;

            if (digits.StartsWith("254") && digits.Length == 12)
                return digits;


            throw new InvalidOperationException(
                "Invalid Kenyan phone number. Use 07XXXXXXXX or 2547XXXXXXXX.");
        }
    }
}
