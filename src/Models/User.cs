/*
 * A signed-in account: its hashed password, role ("Admin" or "Cashier"), active flag and the
 * business details asked for on first use.
 */
namespace DalriZo.Models
{
    public class User
    {
        public int Id { get; set; }

        public string Username { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public string Role { get; set; } = string.Empty;

        public bool IsActive { get; set; }

        public string? BusinessName { get; set; }

        public string? BusinessLocation { get; set; }

        public string? PhoneNumber { get; set; }

        public bool BusinessProfileCompleted { get; set; }
    }
}
