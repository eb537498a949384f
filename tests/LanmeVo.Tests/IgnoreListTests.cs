/*
 * Plants an App Paths key whose default value names a missing file, so the Application Paths
 * analyzer reports it. The tests then check that Ignores hides the key from scans, and that
 * MainForm's Ignore list page shows the key and can remove it. Dispose clears both ignore entries
 * the tests may add; removing an entry that is already gone does not fail.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.BLL;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 6: Settings > Ignore list. An ignored key is left out of a scan and listed; removed
    /// (one, or all), it is found again.
    /// </summary>
    public class IgnoreListTests : IDisposable
    {
        private const string APP = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\lanmevotest-ignored.exe";
        private readonly string key;

        public IgnoreListTests()
        {
            Host.Ready();
            Host.Key(APP).SetValue("", "/nonexistent/ignored.exe");
            // The key is kept in the full form that scan results carry, because found compares it
            // with Key exactly.
            key = RegistryUtil.GetKey(APP).Name;
        }

        public void Dispose()
        {
            Host.DeleteKey(APP);
            Ignores.remove(key, "Application Paths");
            Ignores.remove("lanmevotest-other", "Help Files");
        }

        private static bool found(string key)
        {
            // Each call runs a fresh scan of analyzer 4 only.
            return Host.Scan(4).getAnalyzer(4).getResults().Any(o => o.Key == key);
        }

        private static DataGridView ignoreList(MainForm form)
        {
            Host.Click(Host.Find<Control>(form, "imgSettings"));
            Host.Click(Host.Find<Control>(form, "imgIgnoreListSettings"));
            return Host.Find<DataGridView>(form, "gvIgnore");
        }

        [Fact]
        public void AnIgnoredKeyIsListedLeftOutOfTheScanAndComesBackOnceRemoved()
        {
            Assert.True(found(key));
            Ignores.add(key, "Application Paths");
            Assert.False(found(key));

            MainForm form = Host.ShowMainForm();
            DataGridView grid = ignoreList(form);
            // Column 0 holds the analyzer name and column 1 the key.
            Host.Select(grid, r => r.Cells[1].Value.ToString() == key);
            Assert.Equal("Application Paths", grid.SelectedRows[0].Cells[0].Value);
            Host.Click(Host.Find<Control>(form, "pictureBox16"));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value.ToString() == key);
            form.Close();
            // The removal must still hold for later scans after the form closes.
            Assert.True(found(key));
        }

        [Fact]
        public void RemoveAllEmptiesTheList()
        {
            Ignores.add(key, "Application Paths");
            Ignores.add("lanmevotest-other", "Help Files");
            MainForm form = Host.ShowMainForm();
            DataGridView grid = ignoreList(form);
            Assert.True(grid.Visible);
            Host.Click(Host.Find<Control>(form, "pictureBox12"));
            Assert.Equal(0, grid.RowCount);
            // The second entry is gone from Ignores too, not only from the grid.
            Assert.False(Ignores.is_ignored("lanmevotest-other", "Help Files"));
            // Reopening the page with an empty list shows the hint instead of the grid.
            Host.Click(Host.Find<Control>(form, "imgIgnoreListSettings"));
            Assert.True(Host.Find<Label>(form, "lblIgnoreHint").Visible);
            form.Close();
        }
    }
}
