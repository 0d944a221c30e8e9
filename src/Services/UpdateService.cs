/*
 * Asks the update server for the latest UpdateInfo and compares it with ApplicationInfo.Version.
 * A silent check only reports whether a newer version exists; a user's check tells the result and,
 * if asked, downloads the new version to the temp folder with progress shown.
 */
using System.IO;
using System.Net.Http;
using System.Text.Json;
using DalriZo.Common;
using DalriZo.Forms;

namespace DalriZo.Services
{
    public static class UpdateService
    {
        private static readonly HttpClient client = new();

        public static async Task<bool> CheckForUpdates(bool userInitiated)
        {
            string json = await client.GetStringAsync(Properties.Settings.Default.UpdateUrl);
            var info = JsonSerializer.Deserialize<UpdateInfo>(json) ?? new UpdateInfo();
            bool newer = Version.TryParse(info.version, out var latest) && latest > Version.Parse(ApplicationInfo.Version);

            if (!userInitiated)
                return newer;

            if (!newer)
            {
                CustomMessageBox.ShowBox("No Updates",
                    $"You are running the latest version ({ApplicationInfo.Version}).",
                    CustomMessageType.Information);
                return false;
            }

            if (CustomQuestionBox.ShowBox("Update Available",
                    $"Version {info.version} is available (you have {ApplicationInfo.Version}).\n\nDownload it now?") != DialogResult.Yes)
                return true;

            string file = await DownloadAsync(info);
            CustomMessageBox.ShowBox("Update Downloaded",
                $"Version {info.version} has been downloaded to:\n{file}",
                CustomMessageType.Success);
            return true;
        }

        private static async Task<string> DownloadAsync(UpdateInfo info)
        {
            var uri = new Uri(new Uri(Properties.Settings.Default.UpdateUrl), info.url);
            string name = Path.GetFileName(uri.LocalPath);
            string file = Path.Combine(Path.GetTempPath(), string.IsNullOrWhiteSpace(name) ? $"DalriZo-{info.version}.exe" : name);

            using var progress = new UpdateProgressForm();
            progress.Show();
            progress.UpdateStatus($"Downloading version {info.version}...");

            using var response = await client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead);
            response.EnsureSuccessStatusCode();
            long total = response.Content.Headers.ContentLength ?? 0;

            using (var source = await response.Content.ReadAsStreamAsync())
            using (var target = File.Create(file))
            {
                var buffer = new byte[81920];
                long done = 0;
                int read;
                while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await target.WriteAsync(buffer, 0, read);
                    done += read;
                    if (total > 0)
                        progress.UpdateProgress((int)(done * 100 / total));
                }
            }

            progress.UpdateProgress(100);
            progress.UpdateStatus("Download complete.");
            return file;
        }
    }
}
