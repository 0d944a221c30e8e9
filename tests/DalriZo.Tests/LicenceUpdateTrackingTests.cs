using System.Reflection;
using System.Text;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;
using Settings = DalriZo.Properties.Settings;

namespace DalriZo.Tests
{
    public class LicenceUpdateTrackingTests : IClassFixture<StandIn>
    {
        private readonly StandIn servers;

        public LicenceUpdateTrackingTests(StandIn servers)
        {
            this.servers = servers;
            Settings.Default["LicenseBaseUrl"] = servers.Url + "pos_api/";
            Settings.Default["TrackingUrl"] = servers.Url + "pos_api/track-installation.php";
            Settings.Default["UpdateUrl"] = servers.Url + "pos_api/check-update.php";
        }

        private static bool EnsureLicenseValid() =>
            (bool)typeof(Program).GetMethod("EnsureLicenseValid", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        [Fact]
        public void EnsureLicenseValidIsRefusedByTheLicenceServer()
        {
            TestDb.Fresh();
            bool ok = true;
            var seen = LicenceUpdateModals.Drive(() => ok = EnsureLicenseValid());

            Assert.False(ok);
            Assert.Contains("No valid license found. Please make payment.", seen);
            Assert.Contains("Failed to send STK.", seen);
            Assert.Contains(seen, s => s.StartsWith("Access Denied") && s.Contains("Activation required"));
            Assert.True(string.IsNullOrEmpty(LicenseService.GetSavedLicense()));

            LicenseService.SaveLicense("made-up-licence");
            seen = LicenceUpdateModals.Drive(() => ok = EnsureLicenseValid());
            Assert.False(ok);
            Assert.Contains(seen, s => s.StartsWith("License Required"));
            Assert.Contains(seen, s => s.Contains("Activation failed or license still invalid"));
        }

        [Fact]
        public void MadeUpOrForgedLicenceNeverValidates()
        {
            TestDb.Fresh();
            LicenseService.SaveLicense("made-up-licence");
            Assert.False(LicenseService.ValidateFullLicense(out _));
            string payload = $"{{\"machineId\":\"{LicenseService.GetMachineFingerprint()}\",\"expires\":\"2099-12-31\"}}";
            LicenseService.SaveLicense(Convert.ToBase64String(Encoding.UTF8.GetBytes(payload)) + "." + Convert.ToBase64String(new byte[256]));
            Assert.False(LicenseService.ValidateFullLicense(out int days));
            Assert.Equal(0, days);
        }

        [Fact]
        public void RenewalWarningRenewFindsNoLicenceAndStaysOpen()
        {
            TestDb.Fresh();
            var seen = LicenceUpdateModals.Drive(() => { using var w = new RenewalWarningForm(7); w.ShowDialog(); });

            Assert.Contains(seen, s => s.Contains("expire in 7 day(s)"));
            Assert.Contains("Failed to send STK.", seen);
            Assert.Contains("warning still open", seen);
        }

        private static MainForm OpenTill(User admin)
        {
            SettingsService.Set("LastSeenVersion", "15.6.0");
            var main = new MainForm(admin);
            main.Show();
            return main;
        }

        private static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void TillSendsInstallationAtStartAndEveryFifteenMinutes()
        {
            var admin = TestDb.Fresh();
            int before = servers.Log("tracking.jsonl").Count;
            using var main = OpenTill(admin);
            LicenceUpdateModals.PumpUntil(() => servers.Log("tracking.jsonl").Count == before + 1 && !(bool)Field(main, "_installationTrackingInProgress"));
            var sent = servers.Log("tracking.jsonl").Last();
            Assert.Equal(("admin", "Test Shop", LicenseService.GetMachineFingerprint()),
                (sent.GetProperty("username").GetString(), sent.GetProperty("businessName").GetString(), sent.GetProperty("machineId").GetString()));

            var timer = (System.Windows.Forms.Timer)Field(main, "_installationTrackingTimer");
            Assert.Equal(900000, timer.Interval);
            Assert.True(timer.Enabled);
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
            LicenceUpdateModals.PumpUntil(() => servers.Log("tracking.jsonl").Count == before + 2);
            main.Close();
        }

        [Fact]
        public void CheckForUpdatesTellsTheUserAndDownloadsANewerVersion()
        {
            var admin = TestDb.Fresh();
            string update = Path.Combine(servers.Dir, $"DalriZo-{Guid.NewGuid():N}.exe");
            File.WriteAllBytes(update, new byte[1 << 20]);
            using var newer = new StandIn($"--update-version 99.0.0 --update-file \"{update}\"");
            Settings.Default["UpdateUrl"] = newer.Url + "pos_api/check-update.php";
            using var main = OpenTill(admin);
            var btn = (Button)main.Controls.Find("btnCheckUpdates", true)[0];
            LicenceUpdateModals.PumpUntil(() => btn.Text == "Update Available");

            // Mono raises its internal Application.FormAdded when a form is shown: the progress
            // window's status and percentage are recorded from then on.
            var progress = new List<string>();
            var formAdded = typeof(Application).GetEvent("FormAdded", BindingFlags.NonPublic | BindingFlags.Static);
            EventHandler hook = (s, e) =>
            {
                if (s is UpdateProgressForm f && !progress.Contains("shown"))
                {
                    progress.Add("shown");
                    foreach (var name in new[] { "lblStatus", "lblPercent" })
                        f.Controls.Find(name, true)[0].TextChanged += (c, a) => progress.Add(((Control)c).Text);
                }
            };
            formAdded.GetAddMethod(true).Invoke(null, new object[] { hook });
            var seen = LicenceUpdateModals.Drive(() => { btn.PerformClick(); LicenceUpdateModals.PumpUntil(() => LicenceUpdateModals.Seen.Any(s => s.StartsWith("Update Downloaded"))); });
            formAdded.GetRemoveMethod(true).Invoke(null, new object[] { hook });
            Assert.Contains(seen, s => s.StartsWith("Update Available") && s.Contains("Version 99.0.0 is available (you have 15.6.0)"));
            Assert.Equal(new[] { "shown", "Downloading version 99.0.0..." }, progress.Take(2));
            Assert.Equal(new[] { "100%", "Download complete." }, progress.Skip(progress.Count - 2));
            Assert.Contains(progress, p => p.EndsWith("%") && p != "100%");
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(update));
            Assert.Contains(seen, s => s.Contains(file));
            Assert.Equal(File.ReadAllBytes(update), File.ReadAllBytes(file));
            File.Delete(file);

            Settings.Default["UpdateUrl"] = servers.Url + "pos_api/check-update.php";
            seen = LicenceUpdateModals.Drive(() => { btn.PerformClick(); LicenceUpdateModals.PumpUntil(() => LicenceUpdateModals.Seen.Count > 0); });
            Assert.Contains(seen, s => s.StartsWith("No Updates") && s.Contains("latest version (15.6.0)"));

            Settings.Default["UpdateUrl"] = $"http://127.0.0.1:{StandIn.FreePort()}/pos_api/check-update.php";
            seen = LicenceUpdateModals.Drive(() => { btn.PerformClick(); LicenceUpdateModals.PumpUntil(() => LicenceUpdateModals.Seen.Count > 0); });
            Assert.Contains(seen, s => s.StartsWith("Update Check Failed"));
            main.Close();
        }
    }

    // Drives the modal windows that open during an action, as the user would: Welcome → Go to
    // Activation; Subscription → Restore, then Pay with a name and phone, closed once the pay reply
    // shows; the renewal warning → Renew, then Continue; message boxes recorded and answered
    // (Yes to questions).
    internal static class LicenceUpdateModals
    {
        public static List<string> Seen = new();

        public static List<string> Drive(Action action)
        {
            Seen = new List<string>();
            var step = new Dictionary<Form, int>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                foreach (Form f in open)
                {
                    step.TryGetValue(f, out int n);
                    if (f is WelcomeForm && n == 0) Click(f, "btnProceed");
                    else if (f is SubscriptionForm)
                    {
                        string status = Find(f, "lblStatus").Text;
                        if (n == 0) { Find(f, "txtBusinessName").Text = "Test Shop"; Find(f, "txtPhone").Text = "0712345678"; Click(f, "btnRestore"); }
                        else if (n == 1 && status.StartsWith("No valid")) { Seen.Add(status); Click(f, "btnPay"); }
                        else if (n == 2 && status == "Failed to send STK.") { Seen.Add(status); f.DialogResult = DialogResult.Cancel; }
                        else continue;
                    }
                    else if (f is RenewalWarningForm)
                    {
                        if (open.Any(o => o is SubscriptionForm)) continue;
                        if (n == 0) { Seen.Add(Find(f, "lblMessage").Text); Click(f, "btnRenew"); }
                        else if (n == 1) { Seen.Add("warning still open"); Click(f, "btnContinue"); }
                        else continue;
                    }
                    else if (n == 0)
                    {
                        Seen.Add(f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text)));
                        f.DialogResult = f is CustomQuestionBox ? DialogResult.Yes : DialogResult.OK;
                    }
                    else continue;
                    step[f] = n + 1;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return Seen;
        }

        public static void PumpUntil(Func<bool> done, int seconds = 20)
        {
            for (var until = DateTime.Now.AddSeconds(seconds); !done(); System.Threading.Thread.Sleep(10))
            {
                Assert.True(DateTime.Now < until, "timed out; seen: " + string.Join(" | ", Seen));
                Application.DoEvents();
            }
        }

        private static Control Find(Form f, string name) => f.Controls.Find(name, true)[0];

        private static void Click(Form f, string name) => f.BeginInvoke(new Action(() => ((Button)Find(f, name)).PerformClick()));
    }
}
