/*
 * A supplier with its generated code, contact details and active flag. The suppliers grid builds
 * its columns from these properties.
 */
namespace DalriZo.Models
{
    public class Supplier
    {
        public int Id { get; set; }

        public string SupplierCode { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string? ContactPerson { get; set; }

        public string? Phone { get; set; }

        public string? Email { get; set; }

        public string? Address { get; set; }

        public string? Notes { get; set; }

        public bool IsActive { get; set; }

        public int CreatedBy { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}
