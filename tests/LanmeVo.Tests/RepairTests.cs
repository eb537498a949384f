using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.BLL;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 3: the repair. Unregistered, the window offers to register; behind the licence check
    /// (where tests begin) Scanner.fix takes a backup, fixes what is selected and ignores the rest.
    /// Job 4: the Results tab shows what the last scan saved.
    /// </summary>
    public class RepairTests : IDisposable
    {
        private const string UNINSTALL = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\lanmevotest-repair";
        private const string SHARED = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs";

        public RepairTests()
        {
            Host.Ready();
            Host.Key(UNINSTALL).SetValue("UninstallString", "/nonexistent/uninstall");
            Host.Key(SHARED).SetValue("/nonexistent/lanmevotest-a.dll", 1);
            Host.Key(SHARED).SetValue("/nonexistent/lanmevotest-b.dll", 1);
        }

        public void Dispose()
        {
            Host.DeleteKey(UNINSTALL);
            Host.Key(SHARED).DeleteValue("/nonexistent/lanmevotest-a.dll", false);
            Host.Key(SHARED).DeleteValue("/nonexistent/lanmevotest-b.dll", false);
            Ignores.remove(RegistryUtil.GetKey(SHARED).Name, "Shared DLLs");
        }

        [Fact]
        public void UnregisteredTheWindowOffersToRegisterAndRepairsNothing()
        {
            MainForm form = Host.ScanInWindow();
            string offer = Host.Answer(DialogResult.Cancel, () => Host.Click(Host.Find<Control>(form, "pictureBox14"))).Single();
            Assert.Contains("register your copy of LanmeVo to fix these errors", offer);
            Assert.NotNull(RegistryUtil.GetKey(UNINSTALL));
            Assert.True(Host.Find<Panel>(form, "panelScan2").Visible);
            form.Close();
        }

        [Fact]
        public void FixBacksUpRepairsTheSelectedErrorsAndIgnoresTheRest()
        {
            Scanner scanner = Host.Scan(1, 3);
            scanner.getAnalyzer(3).getResults().Single(o => o.Value == "/nonexistent/lanmevotest-b.dll").Active = false;
            string backups = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanmeVo", "Backups");
            DateTime before = DateTime.Now.AddSeconds(-1);
            scanner.fix();
            Host.Until(() => !scanner.is_running());

            Assert.Null(RegistryUtil.GetKey(UNINSTALL));
            Assert.Null(RegistryUtil.GetKey(SHARED).GetValue("/nonexistent/lanmevotest-a.dll"));
            Assert.NotNull(RegistryUtil.GetKey(SHARED).GetValue("/nonexistent/lanmevotest-b.dll"));
            Assert.True(Ignores.is_ignored(RegistryUtil.GetKey(SHARED).Name, "Shared DLLs"));
            string backup = Directory.GetDirectories(backups).Single(d => Directory.GetCreationTime(d) >= before);
            Assert.Contains("lanmevotest-repair", File.ReadAllText(Path.Combine(backup, "0.rdb")));
            Directory.Delete(backup, true);
        }

        [Fact]
        public void TheResultsTabShowsTheSavedLastScanAfterARestart()
        {
            Scanner scanner = Host.Scan(3);
            scanner.getAnalyzer(3).getResults()[0].IsFixed = true;
            scanner.getAnalyzer(3).Ignored = 4;
            ResultsFiller.save(scanner);

            MainForm form = Host.ShowMainForm();
            Host.Click(Host.Find<Control>(form, "imgResults"));
            DataGridView grid = Host.Find<DataGridView>(form, "gvResults");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "Shared DLLs");
            Assert.Equal(new object[] { "Shared DLLs", "2", "1", "4" }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            Assert.Equal("Found: 2 Fixed: 1", Host.Find<Label>(form, "lblRes").Text);
            form.Close();
        }
    }
}
