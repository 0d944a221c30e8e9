using DalriZo.Data;
using DalriZo.Models;
using DalriZo.Services;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Settings = DalriZo.Properties.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace DalriZo.Tests
{
    internal static class TestRun
    {
        // What's New plays a sound. Mono with no sound card falls back to a silent device on which a sound never
        // ends: each one spins a thread-pool thread at full CPU until the run ends, starving later HTTP calls and
        // stand-ins (slow tests, hangs). An ALSA "null" device lets each sound end at once.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            string alsa = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alsa-null.conf");
            File.WriteAllText(alsa, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
        }
    }

    // A fresh database file at the program's own path, with the first admin registered.
    internal static class TestDb
    {
        public static User Fresh()
        {
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            if (File.Exists(DatabaseInitializer.DatabasePath)) File.Delete(DatabaseInitializer.DatabasePath);
            DatabaseInitializer.Initialize();
            using (var c = Database.GetConnection())
                Dapper.SqlMapper.Execute(c,
                    "INSERT INTO Users (Username, Password, Role, IsActive, BusinessName, BusinessLocation, PhoneNumber, CreatedAt) VALUES ('admin', @p, 'Admin', 1, 'Test Shop', 'Town', '0700000000', '2026-01-01 00:00:00')",
                    new { p = AuthService.HashPassword("secret") });
            StockMovementService.EnsureActivated();
            return AuthService.Login("admin", "secret");
        }
    }

    // Runs an action while every modal window that opens is recorded (its title and label texts)
    // and closed with the given answer, as a cashier pressing the button would.
    internal static class Dialogs
    {
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible)
                    {
                        seen.Add(f.Text + ": " + string.Join(" ", AllControls(f).OfType<Label>().Select(l => l.Text)));
                        f.DialogResult = answer;
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static IEnumerable<Control> AllControls(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }

    // Mono's file dialog opens in the folder it last used (kept in ~/.mono/mwf_config) or, when that is gone, in
    // ~/Desktop, and refuses every name while its folder is missing: go to the file's folder, type the name and
    // press Save/Open (posted, so a box it opens is a modal window of its own). False for other windows.
    internal static class FileDialogs
    {
        public static bool Choose(Form dialog, string path)
        {
            var view = Dialogs.AllControls(dialog).FirstOrDefault(c => c.GetType().Name == "MWFFileView");
            if (view == null) return false;
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
            Dialogs.AllControls(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            var button = Dialogs.AllControls(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
            dialog.BeginInvoke(new Action(button.PerformClick));
            return true;
        }
    }

    // stubs/outside_servers.py on a free port for the tests of one class (M-PESA queries answered at once), with its
    // logs in a temporary folder and its output kept. The output is read on threads of its own: Mono's asynchronous
    // pipe reads would each hold a thread-pool thread for the server's life. Disposing it puts the URL settings back.
    public sealed class StandIn : IDisposable
    {
        private readonly Process proc;
        private readonly List<string> output = new();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "dalrizo-stub-" + Guid.NewGuid().ToString("N"));
        public readonly int Port = FreePort();
        public string Url => $"http://127.0.0.1:{Port}/";

        public StandIn() : this("") { }

        internal StandIn(string args)
        {
            Directory.CreateDirectory(Dir);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "outside_servers.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            proc = Process.Start(new ProcessStartInfo("python3", $"stubs/outside_servers.py --port {Port} --stk-wait 0 --sms-log \"{Dir}/sms.jsonl\" --tracking-log \"{Dir}/tracking.jsonl\" {args}")
                { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            foreach (var reader in new[] { proc.StandardOutput, proc.StandardError })
                new System.Threading.Thread(() => { for (string l; (l = reader.ReadLine()) != null;) lock (output) output.Add(l); }) { IsBackground = true }.Start();
            for (var until = DateTime.Now.AddSeconds(10); !Output.Any(l => l.StartsWith("Stand-in servers on")); System.Threading.Thread.Sleep(20))
                if (DateTime.Now > until || proc.HasExited) throw new TimeoutException("stand-in not started: " + string.Join(" | ", Output));
        }

        public List<string> Output { get { lock (output) return output.ToList(); } }

        // The records kept in one of its logs (sms.jsonl, tracking.jsonl).
        public List<JsonElement> Log(string name)
        {
            string log = Path.Combine(Dir, name);
            return File.Exists(log) ? File.ReadAllLines(log).Where(l => l.Trim() != "").Select(l => JsonDocument.Parse(l).RootElement).ToList() : new List<JsonElement>();
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (var name in new[] { "LicenseBaseUrl", "UpdateUrl", "TrackingUrl", "MpesaBaseUrl" })
                Settings.Default[name] = Settings.Default.Properties[name].DefaultValue;
            if (!proc.HasExited) proc.Kill();
            proc.WaitForExit(5000);
            proc.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
