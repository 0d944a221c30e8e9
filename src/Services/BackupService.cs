using System;
using System.IO;
using DalriZo.Data;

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
