using System;
using System.IO;
using DalriZo.Data;
using Microsoft.Data.Sqlite;

namespace DalriZo.Services
{
    public static class BackupService
    {
        private static readonly string BackupDirectory =
            Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                "DalriZo",
                "Backups");
        private const int RetentionDays = 7;

        public static void RunAutoBackup()
        {
            try
            {
                Directory.CreateDirectory(BackupDirectory);

                string source =
                    DatabaseInitializer.DatabasePath;

                if (!File.Exists(source))
                    return;

                string timestamp =
                    DateTime.Now.ToString(
                        "yyyy-MM-dd_HH-mm-ss");

                string backupFile =
                    Path.Combine(
                        BackupDirectory,
                        $"backup_{timestamp}.db");

                File.Copy(source, backupFile, true);

                CleanupOldBackups();
            }
            catch
            {
                // silent fail (intentional — POS should not crash on backup issue)
            }
        }

        // Lets the user pick a backup (starting in the Backups folder DatabaseInitializer.CreateBackup
        // writes) and copies it over the database file. Throws when nothing is picked or the copy fails.
        public static void Restore()
        {
            using var dialog = new OpenFileDialog
            {
                Title = "Select Backup to Restore",
                Filter = "Database backups (*.db)|*.db|All files (*.*)|*.*",
                InitialDirectory = Path.Combine(
                    Path.GetDirectoryName(DatabaseInitializer.DatabasePath),
                    "Backups")
            };

            if (dialog.ShowDialog() != DialogResult.OK)
                throw new OperationCanceledException("No backup file was selected.");

            // Pooled connections keep the database file open, which would block the copy.
            SqliteConnection.ClearAllPools();

            File.Copy(dialog.FileName, DatabaseInitializer.DatabasePath, true);
        }

        private static void CleanupOldBackups()
        {
            try
            {
                var files = Directory.GetFiles(BackupDirectory, "backup_*.db");

                foreach (var file in files)
                {
                    var creationTime = File.GetCreationTime(file);

                    if (creationTime < DateTime.Now.AddDays(-RetentionDays))
                    {
                        File.Delete(file);
                    }
                }
            }
            catch
            {
                // ignore cleanup errors
            }
        }
    }
}
