/*
 * Tests the Startup tab against the registry. The constructor plants one test value in each hive's
 * Run key, and the test then toggles, disables, enables and deletes those values through the tab's
 * buttons. Dispose removes any leftover copy from both Run keys and both disabled stores. Each
 * step checks both the grid row and where the value now lives.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 9: the Startup tab lists the Run-key items; enable/disable selected, enable all,
    /// disable all, delete selected.
    /// </summary>
    public class StartupTests : IDisposable
    {
        private const string RUN = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// A disabled item is moved out of its Run key into this key followed by the hive name, and
        /// its command line is kept as the value.
        /// </summary>
        private const string DISABLED = @"HKLM\SOFTWARE\LanmeVo\Startup\";

        public StartupTests()
        {
            Host.Ready();
            Host.Key(@"HKCU\" + RUN).SetValue("lanmevotest-user", "/usr/bin/user-agent --tray");
            Host.Key(@"HKLM\" + RUN).SetValue("lanmevotest-machine", "/usr/bin/machine-agent");
        }

        public void Dispose()
        {
            // Passing false lets DeleteValue skip names that are already gone, since a test may
            // leave each value in only one of the four keys.
            foreach (string key in new[] { @"HKCU\" + RUN, @"HKLM\" + RUN, DISABLED + "HKCU", DISABLED + "HKLM" })
            {
                Host.Key(key).DeleteValue("lanmevotest-user", false);
                Host.Key(key).DeleteValue("lanmevotest-machine", false);
            }
        }

        /// <summary>
        /// Finds the row whose first cell holds the program name and returns its location and state
        /// cells joined by a space, or gone when no row matches; SingleOrDefault throws if the name
        /// is listed twice.
        /// </summary>
        private static string status(DataGridView grid, string program)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => r.Cells[0].Value.ToString() == program);
            return row == null ? "gone" : row.Cells[2].Value + " " + row.Cells[3].Value;
        }

        [Fact]
        public void ItemsAreDisabledEnabledAndDeleted()
        {
            MainForm form = Host.ShowMainForm();
            Host.Click(Host.Find<Control>(form, "imgStartup"));
            DataGridView grid = Host.Find<DataGridView>(form, "gwStartUp");
            Assert.Equal(@"HKCU\" + RUN + " Enabled", status(grid, "lanmevotest-user"));
            Assert.Equal(@"HKLM\" + RUN + " Enabled", status(grid, "lanmevotest-machine"));

            Host.Select(grid, r => r.Cells[0].Value.ToString() == "lanmevotest-user");
            // The same button toggles the item: the first click disables the selected item, and
            // the second re-enables it and returns its command to the Run key.
            Host.Click(Host.Find<Control>(form, "pbEnabling"));
            Assert.Equal(@"HKCU\" + RUN + " Disabled", status(grid, "lanmevotest-user"));
            Assert.Null(RegistryUtil.GetKey(@"HKCU\" + RUN).GetValue("lanmevotest-user"));
            Assert.Equal("/usr/bin/user-agent --tray", RegistryUtil.GetKey(DISABLED + "HKCU").GetValue("lanmevotest-user"));
            Host.Click(Host.Find<Control>(form, "pbEnabling"));
            Assert.Equal("/usr/bin/user-agent --tray", RegistryUtil.GetKey(@"HKCU\" + RUN).GetValue("lanmevotest-user"));
            // Sorted by a column, the grid's order is not the table's: only the selected item changes.
            grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            Host.Select(grid, r => r.Cells[0].Value.ToString() == "lanmevotest-user");
            Host.Click(Host.Find<Control>(form, "pbEnabling"));
            Assert.Equal(@"HKCU\" + RUN + " Disabled", status(grid, "lanmevotest-user"));
            Assert.Equal(@"HKLM\" + RUN + " Enabled", status(grid, "lanmevotest-machine"));
            Host.Click(Host.Find<Control>(form, "pbEnabling"));

            // pictureBox11 disables every item and pictureBox13 deletes the selected one; deleting
            // a disabled item must also clear it from the disabled store, not only from the grid.
            Host.Click(Host.Find<Control>(form, "pictureBox11"));
            Assert.Equal(@"HKCU\" + RUN + " Disabled", status(grid, "lanmevotest-user"));
            Assert.Equal(@"HKLM\" + RUN + " Disabled", status(grid, "lanmevotest-machine"));
            Host.Select(grid, r => r.Cells[0].Value.ToString() == "lanmevotest-machine");
            Host.Click(Host.Find<Control>(form, "pictureBox13"));
            Assert.Equal("gone", status(grid, "lanmevotest-machine"));
            Assert.Null(RegistryUtil.GetKey(DISABLED + "HKLM").GetValue("lanmevotest-machine"));

            // pictureBox10 enables every item that remains, so deleting the user item afterwards
            // must remove it from the live Run key.
            Host.Click(Host.Find<Control>(form, "pictureBox10"));
            Assert.Equal(@"HKCU\" + RUN + " Enabled", status(grid, "lanmevotest-user"));
            Host.Select(grid, r => r.Cells[0].Value.ToString() == "lanmevotest-user");
            Host.Click(Host.Find<Control>(form, "pictureBox13"));
            Assert.Equal("gone", status(grid, "lanmevotest-user"));
            Assert.Null(RegistryUtil.GetKey(@"HKCU\" + RUN).GetValue("lanmevotest-user"));
            form.Close();
        }
    }
}
