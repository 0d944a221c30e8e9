/*
 * Restores this machine's licence: asks the licensing server for the licence issued to the
 * machine fingerprint and keeps it only when it validates here.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace DalriZo.Services
{
    public static class LicenseAutoService
    {
        public enum ActivationResult { Success, NoInternet, NoLicense, Error }

        private static readonly HttpClient client = new() { Timeout = TimeSpan.FromSeconds(15) };

        public static ActivationResult TryAutoActivateDetailed()
        {
            try
            {
                string json = JsonSerializer.Serialize(new { machine_id = LicenseService.GetMachineFingerprint() });
                string url = Properties.Settings.Default.LicenseBaseUrl + "check-payment.php";
                string body;
                try
                {
                    body = Task.Run(async () =>
                    {
                        var response = await client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
                        return await response.Content.ReadAsStringAsync();
                    }).GetAwaiter().GetResult();
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
                {
                    return ActivationResult.NoInternet;
                }

                using var doc = JsonDocument.Parse(body);
                var root = doc.RootElement;
                if (!root.TryGetProperty("status", out var status) || status.GetString() != "paid" ||
                    !root.TryGetProperty("license", out var license))
                    return ActivationResult.NoLicense;

                if (!LicenseService.Validate(license.GetString(), out _))
                    return ActivationResult.NoLicense;

                LicenseService.SaveLicense(license.GetString());
                return ActivationResult.Success;
            }
            catch
            {
                return ActivationResult.Error;
            }
        }
    }
}
