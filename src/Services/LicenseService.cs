/*
 * Keeps the licence the licensing server issued in the Settings table and checks it offline. A
 * licence is base64(JSON payload) + "." + base64(RSA-SHA256 signature of the payload bytes); the
 * payload names the machine fingerprint and the expiry date. This build carries only the public half
 * of the signing key, whose private half was never kept, so no licence validates here.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace DalriZo.Services
{
    public static class LicenseService
    {
        private const string SettingKey = "License";
        private const string PublicKeyXml =
            "<RSAKeyValue><Modulus>roc8xmfU2MeK7FJ+UmRrq6QZLuBlYKxlRrIzELhzUB5urrZuAzfYF+lpJikE4S7PshXykWgZ2tamVWlJ5GPs5rrX81vK07PO2UYmjTUBx3VnF9JP4BFWP6ZxGlsfF8LrjWhTRavZZB+id7OzAOBGsHoStycXlkrfZtDV+vRfLM6v3NLQzk1tA2fPPYpIhnxFKgotIOpiU+6NUviH+2MXH4G/WcYqzFYXJnLwd2hoTVMZUF7ynx++7w2naKCydKamZva1LleFmeQUtbmNfZFEgx068swmahAQuVABlh4yoG8Y2tpLLUlkREcKGlj2d4u5k2rwMKxSJjcXJp3IfEfL/Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static string GetSavedLicense() => SettingsService.Get(SettingKey);

        public static void SaveLicense(string license) => SettingsService.Set(SettingKey, license?.Trim() ?? "");

        public static bool ValidateFullLicense(out int daysRemaining) => Validate(GetSavedLicense(), out daysRemaining);

        internal static bool Validate(string license, out int daysRemaining)
        {
            daysRemaining = 0;
            try
            {
                var parts = (license ?? "").Trim().Split('.');
                if (parts.Length != 2) return false;

                byte[] payload = Convert.FromBase64String(parts[0]);
                byte[] signature = Convert.FromBase64String(parts[1]);

                using (var rsa = RSA.Create())
                {
                    rsa.FromXmlString(PublicKeyXml);
                    if (!rsa.VerifyData(payload, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                        return false;
                }

                using var doc = JsonDocument.Parse(payload);
                var root = doc.RootElement;
                if (!string.Equals(root.GetProperty("machineId").GetString(), GetMachineFingerprint(), StringComparison.OrdinalIgnoreCase))
                    return false;

                var expires = DateTime.Parse(root.GetProperty("expires").GetString(), System.Globalization.CultureInfo.InvariantCulture);
                daysRemaining = (expires.Date - DateTime.Today).Days;
                return daysRemaining >= 0;
            }
            catch
            {
                return false;
            }
        }

        public static string GetMachineFingerprint()
        {
            string raw = string.Join("|", Environment.MachineName, Environment.ProcessorCount,
                Environment.OSVersion.Platform, Environment.Is64BitOperatingSystem);
            using var sha = SHA256.Create();
            return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(raw))).Replace("-", "").Substring(0, 32);
        }
    }
}
