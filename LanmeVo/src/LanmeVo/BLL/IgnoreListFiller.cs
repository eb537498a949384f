using System.Data;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.BLL
{
    /// <summary>
    /// Lists the ignored keys that Ignores keeps under HKLM\SOFTWARE\LanmeVo\Ignore\&lt;analyzer&gt;.
    /// </summary>
    public class IgnoreListFiller
    {
        /// <summary>
        /// Fills Tables[2] with one row (Category = analyzer Name, Key = ignored key) per entry.
        /// </summary>
        public static void create(Scanner scanner, DataSet data)
        {
            DataTable table = data.Tables[2];
            table.Rows.Clear();
            for (int i = 0; i < 11; i++)
            {
                string name = scanner.getAnalyzer(i).Name;
                RegistryKey key = RegistryUtil.GetKey(@"HKLM\SOFTWARE\LanmeVo\Ignore\" + name);
                if (key == null)
                    continue;
                foreach (string k in key.GetValueNames())
                {
                    table.Rows.Add(name, k);
                }
            }
        }
    }
}
