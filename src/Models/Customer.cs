/*
 * A customer row; walk-in sales have none. The phone is stored normalised and is unique.
 */
namespace DalriZo.Models
{
    public class Customer
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public string? Phone { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}
