using System.Data;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.BLL
{
    /// <summary>
    /// The programs started from the Run keys of HKCU and HKLM. A disabled item is taken out of
    /// its Run key and kept under HKLM\SOFTWARE\LanmeVo\Startup\&lt;hive&gt; until it is enabled.
    /// </summary>
    public class StartupManager
    {
        private const string RUN = @"\SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private const string DISABLED = @"HKLM\SOFTWARE\LanmeVo\Startup\";
        private static readonly string[] hives = { "HKCU", "HKLM" };

        /// <summary>
        /// Fills Tables[0] (Program, FileName, Location, Status) with the enabled and the
        /// disabled items.
        /// </summary>
        public static void CreateDataSet(DataSet data)
        {
            DataTable table = data.Tables[0];
            table.Rows.Clear();
            foreach (string hive in hives)
            {
                addRows(table, hive + RUN, hive + RUN, "Enabled");
                addRows(table, DISABLED + hive, hive + RUN, "Disabled");
            }
        }

        private static void addRows(DataTable table, string key, string location, string status)
        {
            RegistryKey k = RegistryUtil.GetKey(key);
            if (k == null)
                return;
            foreach (string name in k.GetValueNames())
            {
                table.Rows.Add(name, k.GetValue(name), location, status);
            }
        }

        public static void DisableItem(DataGridViewRow row)
        {
            move(location(row), disabledKey(row), row.Cells[0].Value.ToString());
        }

        public static void EnableItem(DataGridViewRow row)
        {
            move(disabledKey(row), location(row), row.Cells[0].Value.ToString());
        }

        public static void DeleteItem(DataGridViewRow row)
        {
            string key = row.Cells[3].Value.ToString() == "Disabled" ? disabledKey(row) : location(row);
            RegistryUtil.GetWritableKey(key).DeleteValue(row.Cells[0].Value.ToString(), false);
        }

        private static string location(DataGridViewRow row)
        {
            return row.Cells[2].Value.ToString();
        }

        private static string disabledKey(DataGridViewRow row)
        {
            return DISABLED + location(row).Substring(0, 4);
        }

        /// <summary>
        /// Moves one value, with its kind, from one key to another.
        /// </summary>
        private static void move(string from, string to, string name)
        {
            RegistryKey source = RegistryUtil.GetWritableKey(from);
            RegistryUtil.CreateKey(to);
            RegistryUtil.GetWritableKey(to).SetValue(name, source.GetValue(name), source.GetValueKind(name));
            source.DeleteValue(name);
        }
    }
}
