using System;
using System.Data;
using System.IO;

namespace LanmeVo.BLL
{
    /// <summary>
    /// Lists the backup folders that Backuper.newBackup makes under %AppData%\LanmeVo\Backups.
    /// </summary>
    public class BackupsFiller
    {
        /// <summary>
        /// Fills Tables[3] with one row (Backup = full folder path, Date) per backup.
        /// </summary>
        public static void create(Scanner scanner, DataSet data)
        {
            DataTable table = data.Tables[3];
            table.Rows.Clear();
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanmeVo", "Backups");
            if (!Directory.Exists(dir))
                return;
            foreach (string backup in Directory.GetDirectories(dir))
            {
                table.Rows.Add(backup, Directory.GetCreationTime(backup).ToString());
            }
        }
    }
}
