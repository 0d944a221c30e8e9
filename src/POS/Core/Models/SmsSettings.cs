/*
 * Holds the SMS gateway connection settings. A new instance defaults to POST and disabled, and the
 * settings form saves one with IsEnabled set to true after a successful test.
 */
namespace POS.Core.Models
{
    public class SmsSettings
    {
        public int Id { get; set; }

        public string ApiUrl { get; set; } = string.Empty;

        public string HttpMethod { get; set; } = "POST";

        public string UserId { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public string SenderId { get; set; } = string.Empty;

        public bool IsEnabled { get; set; } = false;
    }
}
