/*
 * Drives the three serial boxes on MainForm's About page by typing, pasting, direct HandleVisit
 * calls and Backspace. Writes and reads back a log file, round-trips a folder through ZipUtil, and
 * pins how RegistryUtil and Ignores answer bad input. The log and zip tests delete the files they
 * create.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using Desktop.Components.QueuedTextBox;
using FolderZipper;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 12: the libraries as their callers use them: the About page's QueuedTextBoxes,
    /// Logger, ZipUtil, and the error paths of RegistryUtil and Ignores.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void SerialBoxesPassOverflowOnAndStepBack()
        {
            MainForm form = Host.ShowMainForm();
            QueuedTextBox[] boxes = { Host.Find<QueuedTextBox>(form, "qtb1"), Host.Find<QueuedTextBox>(form, "qtb2"), Host.Find<QueuedTextBox>(form, "qtb3") };
            Host.Click(Host.Find<Control>(form, "pbFix"));
            boxes[0].Focus();
            // Each character is typed into whichever box has focus: letters are upper-cased, the
            // dash is dropped, and a box holding five characters passes focus on, giving ABC12,
            // XYZ98 and KL.
            foreach (char typed in "ab-c12xyz98kl")
            {
                boxes.Single(b => b.Focused).SelectedText = typed.ToString();
            }
            Assert.Equal(new[] { "ABC12", "XYZ98", "KL" }, boxes.Select(b => b.Text));
            Assert.True(boxes[2].Focused);

            boxes[0].SelectionStart = 0;
            Clipboard.SetText("ABCDE-12345-FGHIJ");
            // Pasting at position 0 of the first box spreads the three groups over all three
            // boxes.
            Host.Raise(boxes[0], "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
            Assert.Equal(new[] { "ABCDE", "12345", "FGHIJ" }, boxes.Select(b => b.Text));
            // A paste that fits in the box stays in it.
            boxes[2].Text = "";
            Clipboard.SetText("K-L");
            Host.Raise(boxes[2], "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
            Assert.Equal("KL", boxes[2].Text);
            // The third box is refilled so the next step starts from ABCDE, 12345 and FGHIJ.
            boxes[2].Text = "FGHIJ";

            // X-Y visits box 1 going forward: XY lands before 12345, the first five characters
            // XY123 stay, 45 moves to the front of FGHIJ, and the last box keeps 45FGH.
            boxes[1].HandleVisit(boxes[0], new QueuedTextBoxEventArgs(QueuedTextBoxDirection.Forward, "X-Y"));
            Assert.Equal(new[] { "XY123", "45FGH" }, boxes.Skip(1).Select(b => b.Text));

            boxes[0].SelectionStart = 0;
            boxes[1].SelectionStart = 0;
            // Backspace at the start of box 1 steps back to the end of box 0, which is position 5.
            Host.Raise(boxes[1], "OnKeyDown", new KeyEventArgs(Keys.Back));
            Assert.Equal(5, boxes[0].SelectionStart);
            form.Close();
        }

        [Fact]
        public void LoggerWritesTheLinesItIsGivenWhileEnabled()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanmeVo", "Logs", "lanmevotest.log");
            File.Delete(file);
            // StartNew points the logger at a new file under AppData\LanmeVo\Logs; the last call
            // points it back at tests.log before this file is read.
            Logger.Logger.StartNew("lanmevotest.log");
            Logger.Logger.Log("first line");
            Logger.Logger.LogWOTime("untimed");
            Logger.Logger.Log(new InvalidOperationException("went wrong"));
            Logger.Logger.Enabled = false;
            Logger.Logger.Log("not written");
            Logger.Logger.Enabled = true;
            Logger.Logger.StartNew("tests.log");

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // Log prefixes a bracketed time, LogWOTime adds only a space, and an exception gives a
            // header line followed by its message.
            Assert.Matches(@"^\[.+\] first line$", lines[0]);
            Assert.Equal(" untimed", lines[1]);
            Assert.EndsWith("] Exception occured:", lines[2]);
            Assert.Equal("went wrong", lines[3]);
            Assert.DoesNotContain("not written", string.Join("\n", lines));
        }

        [Fact]
        public void AZippedFolderUnzipsTheSame()
        {
            string root = Path.Combine(Path.GetTempPath(), "lanmevotest-zip");
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(source, "sub", "b.log"), "beta");
            File.WriteAllText(Path.Combine(source, "skipped.ini"), "ini files are not unzipped");

            // A rooted output path is used as given, so the archive lands in root, beside source.
            ZipUtil.ZipFiles(source, Path.Combine(root, "out.zip"), "secret");
            ZipUtil.UnZipFiles(Path.Combine(root, "out.zip"), Path.Combine(root, "copy"), "secret", true);
            // Entries keep the source folder's name, so the files come back under copy\source.
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(root, "copy", "source", "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(root, "copy", "source", "sub", "b.log")));
            Assert.False(File.Exists(Path.Combine(root, "copy", "source", "skipped.ini")));
            Assert.False(File.Exists(Path.Combine(root, "out.zip")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void RegistryPathsThatCannotBeOpenedAreRefused()
        {
            Host.Ready();
            Assert.Throws<ArgumentException>(() => RegistryUtil.GetKey(""));
            Assert.Throws<ArgumentException>(() => RegistryUtil.GetKey(@"HKLM\SOFTWARE\"));
            // The hive prefix is case-sensitive: hklm is refused where HKLM works, and an empty
            // path or a trailing backslash is refused too.
            Assert.Throws<ArgumentException>(() => RegistryUtil.GetKey(@"hklm\SOFTWARE"));
            Assert.Null(RegistryUtil.GetKey(@"HKLM\SOFTWARE\lanmevotest-missing"));
            Assert.Throws<NullReferenceException>(() => RegistryUtil.DeleteKey(@"HKLM\SOFTWARE\lanmevotest-missing"));
            // Removing an entry that was never added must not throw, and an unknown analyzer name
            // must not report the entry as ignored.
            Ignores.remove("lanmevotest-never-added", "Help Files");
            Assert.False(Ignores.is_ignored("lanmevotest-never-added", "lanmevotest-no-such-analyzer"));
        }
    }
}
