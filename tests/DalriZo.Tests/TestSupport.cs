using DalriZo.Data;
using DalriZo.Models;
using DalriZo.Services;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalriZo.Tests
{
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
}
