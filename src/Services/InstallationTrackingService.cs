/*
 * Sends this installation's details (machine, version, signed-in user and business) to the
 * tracking server; MainForm calls it at start and every 15 minutes.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using DalriZo.Common;
using DalriZo.Models;

namespace DalriZo.Services
{
    public static class InstallationTrackingService
    {
        private static readonly HttpClient client = new() { Timeout = TimeSpan.FromSeconds(30) };

        public static async Task SyncAsync(User user)
        {
            var payload = new
            {
                machineId = LicenseService.GetMachineFingerprint(),
                machineName = Environment.MachineName,
                os = Environment.OSVersion.ToString(),
                product = ApplicationInfo.Name,
                edition = ApplicationInfo.Edition,
                appVersion = ApplicationInfo.Version,
                userId = user?.Id,
                username = user?.Username,
                role = user?.Role,
                businessName = user?.BusinessName,
                businessLocation = user?.BusinessLocation,
                phoneNumber = user?.PhoneNumber,
                syncedAt = DateTime.UtcNow.ToString("o")
            };

            var content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, "application/json");
            var response = await client.PostAsync(Properties.Settings.Default.TrackingUrl, content);
            response.EnsureSuccessStatusCode();
        }
    }
}
