/*
 * Builds a small key tree with one value of each registry kind, backs it up and deletes it, then
 * restores it and deletes the backup through the Backup tab of a live MainForm. The constructor
 * writes the tree and Dispose removes it, so each test starts from the same state whatever the
 * outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.Analyzers;
using Microsoft.Win32;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 8: the Backup tab lists the backups; restore puts a deleted key tree back, values and
    /// kinds included; delete removes the backup.
    /// </summary>
    public class BackupTests : IDisposable
    {
        private const string TREE = @"HKLM\SOFTWARE\lanmevotest-backup";

        public BackupTests()
        {
            Host.Ready();
            RegistryKey key = Host.Key(TREE);
            key.SetValue("text", "some text");
            // -1 as a DWord, and a QWord beyond 32 bits, check that sign and width both survive
            // the backup.
            key.SetValue("dword", -1, RegistryValueKind.DWord);
            key.SetValue("qword", -5000000000L, RegistryValueKind.QWord);
            key.SetValue("binary", new byte[] { 0, 7, 255 }, RegistryValueKind.Binary);
            key.SetValue("multi", new[] { "one", @"C:\two" }, RegistryValueKind.MultiString);
            // The expand string holds a %HOME% reference, a real CRLF and a literal backslash-n,
            // so neither escaping nor expansion may change it.
            key.SetValue("lines", "%HOME%first\r\nsecond\\n", RegistryValueKind.ExpandString);
            Host.Key(TREE + @"\child").SetValue("dword", 42, RegistryValueKind.DWord);
        }

        public void Dispose()
        {
            Host.DeleteKey(TREE);
        }

        [Fact]
        public void RestoreSelectedPutsTheKeyTreeBackAndDeleteSelectedRemovesTheBackup()
        {
            Backuper.newBackup();
            // The key is backed up under the full name RegistryUtil gives it and then deleted, so
            // only the restore can bring it back.
            Backuper.backup(RegistryUtil.GetKey(TREE).Name);
            RegistryUtil.DeleteKey(TREE);
            Assert.Null(RegistryUtil.GetKey(TREE));

            MainForm form = Host.ShowMainForm();
            Host.Click(Host.Find<Control>(form, "imgBackup"));
            DataGridView grid = Host.Find<DataGridView>(form, "gvBackup");
            Func<string, bool> holdsTree = file => File.Exists(file) && File.ReadAllText(file).Contains("lanmevotest-backup");
            // Other backups may be listed too, so the row is chosen by whether its folder's 0.rdb
            // mentions the tree.
            Func<DataGridViewRow, bool> ours = r => holdsTree(Path.Combine(r.Cells[0].Value.ToString(), "0.rdb"));
            Host.Select(grid, ours);
            // The click must raise exactly one message, answered with OK, and that message must
            // report success.
            string restored = Host.Answer(DialogResult.OK, () => Host.Click(Host.Find<Control>(form, "pictureBox19"))).Single();
            Assert.Equal("System Restore: Your system state has been successfully restored", restored);

            RegistryKey key = RegistryUtil.GetKey(TREE);
            Assert.Equal("some text", key.GetValue("text"));
            Assert.Equal(-1, key.GetValue("dword"));
            Assert.Equal(RegistryValueKind.DWord, key.GetValueKind("dword"));
            Assert.Equal(-5000000000L, key.GetValue("qword"));
            Assert.Equal(new byte[] { 0, 7, 255 }, key.GetValue("binary"));
            Assert.Equal(new[] { "one", @"C:\two" }, key.GetValue("multi"));
            // DoNotExpandEnvironmentNames reads %HOME% back as stored.
            Assert.Equal("%HOME%first\r\nsecond\\n", key.GetValue("lines", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
            Assert.Equal(RegistryValueKind.ExpandString, key.GetValueKind("lines"));
            Assert.Equal(42, RegistryUtil.GetKey(TREE + @"\child").GetValue("dword"));

            // The folder is read before the delete, because the delete removes its row.
            string folder = grid.SelectedRows[0].Cells[0].Value.ToString();
            Host.Click(Host.Find<Control>(form, "pictureBox20"));
            Assert.False(Directory.Exists(folder));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == folder);
            form.Close();
        }
    }
}
