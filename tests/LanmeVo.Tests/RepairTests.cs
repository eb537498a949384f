/*
 * Sets up an Uninstall entry and two SharedDLLs values that all point at missing files, then
 * checks the repair three ways. In the unregistered window the repair only offers to register.
 * Scanner.fix runs on a scanner from Host.Scan. The Results tab is read after ResultsFiller.save.
 * The fix tests wait for is_running to turn false and then delete the backup folders they made,
 * found by creation time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.BLL;
using Microsoft.Win32;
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
        private const string CLSID = @"HKCR\CLSID\{7e57c1a5-0000-4000-8000-0000000000f1}";

        public RepairTests()
        {
            Host.Ready();
            Host.Key(UNINSTALL).SetValue("UninstallString", "/nonexistent/uninstall");
            // Analyzer 3 finds both shared values; the fix test deselects one of them.
            Host.Key(SHARED).SetValue("/nonexistent/lanmevotest-a.dll", 1);
            Host.Key(SHARED).SetValue("/nonexistent/lanmevotest-b.dll", 1);
        }

        public void Dispose()
        {
            Host.DeleteKey(UNINSTALL);
            // false, because the fix test may already have removed value a.
            Host.Key(SHARED).DeleteValue("/nonexistent/lanmevotest-a.dll", false);
            Host.Key(SHARED).DeleteValue("/nonexistent/lanmevotest-b.dll", false);
            // A deselected result puts the whole SharedDLLs key on the ignore list under its full
            // name, so that entry is taken off here.
            Ignores.remove(RegistryUtil.GetKey(SHARED).Name, "Shared DLLs");
            Host.DeleteKey(CLSID);
            Host.DeleteKey(@"HKCR\lanmevotest.fixed");
            Host.DeleteKey(@"HKCR\lanmevotest.kept");
            Ignores.remove(Registry.ClassesRoot.Name + @"\lanmevotest.kept", "COM/ActiveX Entries");
        }

        private static string[] backupsSince(DateTime before)
        {
            // Each backup is a folder under AppData\LanmeVo\Backups; those created at or after
            // before belong to this test.
            string backups = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanmeVo", "Backups");
            return Directory.GetDirectories(backups).Where(d => Directory.GetCreationTime(d) >= before).ToArray();
        }

        [Fact]
        public void UnregisteredTheWindowOffersToRegisterAndRepairsNothing()
        {
            MainForm form = Host.ScanInWindow();
            // Cancel declines the offer; the key must survive and the results panel must stay up.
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
            // One second of slack lets a backup stamped in the starting second still count.
            DateTime before = DateTime.Now.AddSeconds(-1);
            scanner.fix();
            // fix works in the background, so the checks wait until it stops.
            Host.Until(() => !scanner.is_running());

            Assert.Null(RegistryUtil.GetKey(UNINSTALL));
            Assert.Null(RegistryUtil.GetKey(SHARED).GetValue("/nonexistent/lanmevotest-a.dll"));
            Assert.NotNull(RegistryUtil.GetKey(SHARED).GetValue("/nonexistent/lanmevotest-b.dll"));
            Assert.True(Ignores.is_ignored(RegistryUtil.GetKey(SHARED).Name, "Shared DLLs"));
            // There must be exactly one new backup, and its 0.rdb must hold the deleted uninstall
            // key.
            string backup = backupsSince(before).Single();
            Assert.Contains("lanmevotest-repair", File.ReadAllText(Path.Combine(backup, "0.rdb")));
            Directory.Delete(backup, true);
        }

        [Fact]
        public void ComFixDropsOnlyTheDanglingAppIdAndSparesADeselectedClass()
        {
            // The class key keeps a default value, so fixing its dangling AppID must remove only
            // that value.
            Host.Key(CLSID).SetValue("", "still used");
            Host.Key(CLSID).SetValue("AppID", "{7e57c1a5-0000-4000-8000-0000000000f2}");
            // Both classes name a CLSID that does not exist; the kept one is deselected before the
            // fix.
            Host.Key(@"HKCR\lanmevotest.fixed\CLSID").SetValue("", "{7e57c1a5-0000-4000-8000-0000000000f3}");
            Host.Key(@"HKCR\lanmevotest.kept\CLSID").SetValue("", "{7e57c1a5-0000-4000-8000-0000000000f3}");
            Scanner scanner = Host.Scan(0);
            scanner.getAnalyzer(0).getResults().Single(o => o.Key.EndsWith("lanmevotest.kept")).Active = false;
            DateTime before = DateTime.Now.AddSeconds(-1);
            scanner.fix();
            Host.Until(() => !scanner.is_running());

            Assert.Null(RegistryUtil.GetKey(CLSID).GetValue("AppID"));
            Assert.Equal("still used", RegistryUtil.GetKey(CLSID).GetValue(""));
            Assert.Null(RegistryUtil.GetKey(@"HKCR\lanmevotest.fixed"));
            Assert.NotNull(RegistryUtil.GetKey(@"HKCR\lanmevotest.kept"));
            // Every backup made since before is removed; how many there are is not checked.
            foreach (string backup in backupsSince(before))
                Directory.Delete(backup, true);
        }

        [Fact]
        public void TheResultsTabShowsTheSavedLastScanAfterARestart()
        {
            Scanner scanner = Host.Scan(3);
            // Marking one result fixed and setting Ignored to 4 gives the saved row 2 found (the
            // constructor's two shared values), 1 fixed and 4 ignored.
            scanner.getAnalyzer(3).getResults()[0].IsFixed = true;
            scanner.getAnalyzer(3).Ignored = 4;
            ResultsFiller.save(scanner);

            MainForm form = Host.ShowMainForm();
            Host.Click(Host.Find<Control>(form, "imgResults"));
            DataGridView grid = Host.Find<DataGridView>(form, "gvResults");
            // A fresh MainForm must read the saved scan back; the row is picked by analyzer name.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "Shared DLLs");
            Assert.Equal(new object[] { "Shared DLLs", "2", "1", "4" }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            Assert.Equal("Found: 2 Fixed: 1", Host.Find<Label>(form, "lblRes").Text);
            form.Close();
        }
    }
}
