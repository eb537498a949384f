using System;
using System.Data;
using Analyzers.LanmeVo.Utils;
using LanmeVo.Analyzers;
using Microsoft.Win32;

namespace LanmeVo.BLL
{
    /// <summary>
    /// Keeps the counts of the last scan or repair under HKLM\SOFTWARE\LanmeVo\Results, one key per
    /// analyzer Name, so that the Results tab shows them after a restart.
    /// </summary>
    public class ResultsFiller
    {
        private const string KEY = @"HKLM\SOFTWARE\LanmeVo\Results";

        public static void save(Scanner scanner)
        {
            RegistryUtil.CreateKey(KEY);
            RegistryUtil.GetWritableKey(KEY).SetValue("LastScan", DateTime.Now.ToString());
            for (int i = 0; i < 11; i++)
            {
                IAnalyzer analyzer = scanner.getAnalyzer(i);
                int cleaned = 0;
                foreach (AnalyserOutcome o in analyzer.getResults())
                {
                    if (o.IsFixed)
                        cleaned++;
                }
                RegistryUtil.CreateKey(KEY + @"\" + analyzer.Name);
                RegistryKey key = RegistryUtil.GetWritableKey(KEY + @"\" + analyzer.Name);
                key.SetValue("Errors", analyzer.ErrorCount);
                key.SetValue("Cleaned", cleaned);
                key.SetValue("Ignored", analyzer.Ignored);
            }
        }

        /// <summary>
        /// Fills Tables[1] (Name, Errors, Cleaned, Ignored) from what save stored, and adds the
        /// errors found and cleaned to the sums.
        /// </summary>
        public static void create(Scanner scanner, DataSet data, ref int errors, ref int fixes)
        {
            DataTable table = data.Tables[1];
            table.Rows.Clear();
            for (int i = 0; i < 11; i++)
            {
                string name = scanner.getAnalyzer(i).Name;
                RegistryKey key = RegistryUtil.GetKey(KEY + @"\" + name);
                if (key == null)
                    continue;
                int found = (int)key.GetValue("Errors", 0);
                int cleaned = (int)key.GetValue("Cleaned", 0);
                table.Rows.Add(name, found, cleaned, key.GetValue("Ignored", 0));
                errors += found;
                fixes += cleaned;
            }
        }

        /// <summary>
        /// The line under the error list: when the last scan ran.
        /// </summary>
        public static string info()
        {
            RegistryKey key = RegistryUtil.GetKey(KEY);
            return key == null ? "" : "Last scan: " + key.GetValue("LastScan");
        }
    }
}
