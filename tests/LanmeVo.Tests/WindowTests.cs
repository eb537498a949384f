using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.BLL;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Jobs 1, 10 and 11: the window opens on the Scan tab (or scanning, with /scan); the About
    /// page's Submit runs the licence check; minimize, close and drag.
    /// </summary>
    public class WindowTests
    {
        private static void mouse(Form form, string handler, int x, int y)
        {
            Host.Raise(form, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void TheWindowOpensOnTheScanTab()
        {
            MainForm form = Host.ShowMainForm();
            Assert.True(form.Visible);
            Assert.Equal(new[] { "panelScan0" }, form.Controls.OfType<Panel>().Where(p => p.Visible).Select(p => p.Name));
            form.Close();
        }

        [Fact]
        public void WithScanTheScanStartsAndClosingStopsItAndStoresFinishedProperly()
        {
            Settings.Settings.setBoolOption("finished_properly", false);
            // Aborted in the middle of a log entry, the scan can leave its log file open, so it
            // writes to one that no other test uses.
            Logger.Logger.StartNew("tests-closed-scan.log");
            MainForm form = Host.ShowMainForm(true);
            Scanner scanner = (Scanner)Host.Field(form, "scanner");
            Thread scan = (Thread)Host.Field(scanner, "thread");
            Assert.True(Host.Find<Panel>(form, "panelScan1").Visible);
            Assert.True(scanner.is_running());
            Host.Click(Host.Find<Control>(form, "pictureBox1"));
            Assert.False(scanner.is_running());
            Assert.True(scan.Join(60000));
            Logger.Logger.StartNew("tests.log");
            Assert.True(Settings.Settings.getBoolOption("finished_properly"));
        }

        [Fact]
        public void TheWindowMinimizesAndIsDragged()
        {
            MainForm form = Host.ShowMainForm();
            int left = form.Left;
            int top = form.Top;
            mouse(form, "OnMouseDown", 10, 10);
            mouse(form, "OnMouseMove", 40, 30);
            mouse(form, "OnMouseUp", 40, 30);
            mouse(form, "OnMouseMove", 90, 90);
            // Under a window manager the new place can show only after a moment (most likely
            // it confirms the moves of Top and Left one at a time), so the test waits for it.
            Host.Until(() => form.Left == left + 30 && form.Top == top + 20);
            Host.Click(Host.Find<Control>(form, "pictureBox2"));
            Host.Until(() => form.WindowState == FormWindowState.Minimized);
            form.Close();
        }

        [Fact]
        public void SubmitRefusesAWrongLengthAndTheLicenceCheckRefusesAWellFormedSerial()
        {
            MainForm form = Host.ShowMainForm();
            Host.Click(Host.Find<Control>(form, "pbFix"));
            Assert.True(Host.Find<Panel>(form, "panelAbout0").Visible);
            Host.Find<TextBox>(form, "qtb1").Text = "ABCDE";
            Host.Find<TextBox>(form, "qtb2").Text = "12345";
            Host.Find<TextBox>(form, "qtb3").Text = "FGHI";
            Control submit = Host.Find<Control>(form, "pictureBox17");
            Assert.Equal(": Serial number format is incorrect. Please check your input",
                Host.Answer(DialogResult.OK, () => Host.Click(submit)).Single());
            Host.Find<TextBox>(form, "qtb3").Text = "FGHIJ";
            Assert.Equal(": Invalid license key", Host.Answer(DialogResult.OK, () => Host.Click(submit)).Single());
            Assert.Null(RegistryUtil.GetKey(@"HKLM\SOFTWARE\LanmeVo").GetValue("SerialKey"));
            Assert.True(Host.Find<Control>(form, "pbRegister").Visible);
            form.Close();
        }
    }
}
