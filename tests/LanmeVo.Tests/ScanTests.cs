/*
 * Writes, for each of the eleven analyzers, one entry its rule should report and one it should
 * not, scans with all of them, and checks each analyzer's results by index. As the needle arrays
 * show, the order is 0 COM/ActiveX, 1 Uninstall, 2 Fonts, 3 SharedDLLs, 4 App Paths, 5 Help, 6
 * Start Menu order, 7 the lanmevotest values, 8 shortcuts, 9 empty keys and 10 file types. The
 * other two tests drive MainForm: one covers the results page with its selection header and ignore
 * link, the other the hint text and an empty scan. Dispose deletes the test keys, only the test
 * values in the shared Fonts and SharedDLLs keys, and the shortcut folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.Analyzers;
using LanmeVo.BLL;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 2: a scan with every analyzer finds the bad entry of each rule and not the good one.
    /// </summary>
    public class ScanTests : IDisposable
    {
        private const string CV = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\";
        /// <summary>
        /// The last two hex digits and the brace are left off; each use appends them, as in GUID +
        /// "01}".
        /// </summary>
        private const string GUID = "{7e57c1a5-0000-4000-8000-0000000000";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "lanmevo-scan-test");

        public ScanTests()
        {
            Host.Ready();
            // CLSID 01 names an AppID that has no key; CLSID 02 names one whose key is created
            // below.
            Host.Key(@"HKCR\CLSID\" + GUID + "01}").SetValue("AppID", GUID + "a1}");
            Host.Key(@"HKCR\CLSID\" + GUID + "02}").SetValue("AppID", GUID + "a2}");
            Host.Key(@"HKCR\AppID\" + GUID + "a2}");
            // badclass points at CLSID 03, which is never created; goodclass points at 01, which
            // is.
            Host.Key(@"HKCR\lanmevotest.badclass\CLSID").SetValue("", GUID + "03}");
            Host.Key(@"HKCR\lanmevotest.goodclass\CLSID").SetValue("", GUID + "01}");
            // The bad uninstall command is an unquoted missing path with an argument; the good one
            // is a quoted existing path with arguments.
            Host.Key(CV + @"Uninstall\lanmevotest-bad").SetValue("UninstallString", "/nonexistent/uninstall /S");
            Host.Key(CV + @"Uninstall\lanmevotest-good").SetValue("UninstallString", "\"/bin/sh\" -c true");
            Host.Key(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts").SetValue("lanmevotest bad", "/nonexistent/font.ttf");
            Host.Key(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts").SetValue("lanmevotest good", "/bin/sh");
            Host.Key(CV + "SharedDLLs").SetValue("/nonexistent/lanmevotest.dll", 1);
            Host.Key(CV + "SharedDLLs").SetValue("/bin/sh", 1);
            Host.Key(CV + @"App Paths\lanmevotest-bad.exe").SetValue("", "/nonexistent/app.exe");
            Host.Key(CV + @"App Paths\lanmevotest-good.exe").SetValue("", "/bin/sh");
            // Help values pair a file name with a folder; the bad one's folder does not exist.
            Host.Key(@"HKLM\SOFTWARE\Microsoft\Windows\Help").SetValue("lanmevotest-bad.hlp", "/nonexistent");
            Host.Key(@"HKLM\SOFTWARE\Microsoft\Windows\Help").SetValue("sh", "/bin");
            Host.Key(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MenuOrder\Start Menu\Programs\lanmevotest-missing");
            Host.Key(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MenuOrder\Start Menu\Programs\tmp");
            // The bad value adds a ,-101 suffix to a missing file; the good one contains a
            // wildcard and must not be reported.
            Host.Key(@"HKLM\SOFTWARE\lanmevotest").SetValue("bad", @"C:\lanmevotest\missing.dll,-101");
            Host.Key(@"HKLM\SOFTWARE\lanmevotest").SetValue("good", @"C:\lanmevotest\wild*card.dll");
            // empty\child has no values and neither has empty; full has a value, so only its child
            // is empty.
            Host.Key(@"HKU\lanmevotest\empty\child");
            Host.Key(@"HKU\lanmevotest\full\child");
            Host.Key(@"HKU\lanmevotest\full").SetValue("value", "x");
            // Each extension points at a file type whose open command runs a quoted program with
            // %1; only the bad program is missing.
            Host.Key(@"HKCR\.lanmevotestbad").SetValue("", "lanmevotestbad.file");
            Host.Key(@"HKCR\lanmevotestbad.file\shell\open\command").SetValue("", "\"/nonexistent/viewer\" \"%1\"");
            Host.Key(@"HKCR\.lanmevotestgood").SetValue("", "lanmevotestgood.file");
            Host.Key(@"HKCR\lanmevotestgood.file\shell\open\command").SetValue("", "\"/bin/sh\" \"%1\"");
            Directory.CreateDirectory(dir);
            Host.WriteLink(Path.Combine(dir, "bad.lnk"), "/nonexistent/program");
            Host.WriteLink(Path.Combine(dir, "good.lnk"), "/bin/sh");
        }

        public void Dispose()
        {
            // Whole keys are deleted here, HKCR\AppID and the HKCU Explorer key included; the
            // shared keys are cleaned value by value below.
            foreach (string k in new[] { @"HKCR\CLSID\" + GUID + "01}", @"HKCR\CLSID\" + GUID + "02}", @"HKCR\AppID",
                @"HKCR\lanmevotest.badclass", @"HKCR\lanmevotest.goodclass", CV + @"Uninstall\lanmevotest-bad",
                CV + @"Uninstall\lanmevotest-good", CV + @"App Paths\lanmevotest-bad.exe", CV + @"App Paths\lanmevotest-good.exe",
                @"HKLM\SOFTWARE\Microsoft\Windows\Help", @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer",
                @"HKLM\SOFTWARE\lanmevotest", @"HKU\lanmevotest", @"HKCR\.lanmevotestbad", @"HKCR\lanmevotestbad.file",
                @"HKCR\.lanmevotestgood", @"HKCR\lanmevotestgood.file" })
            {
                Host.DeleteKey(k);
            }
            Host.Key(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts").DeleteValue("lanmevotest bad");
            Host.Key(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts").DeleteValue("lanmevotest good");
            Host.Key(CV + "SharedDLLs").DeleteValue("/nonexistent/lanmevotest.dll");
            Host.Key(CV + "SharedDLLs").DeleteValue("/bin/sh");
            Directory.Delete(dir, true);
        }

        private static string found(IAnalyzer analyzer)
        {
            // Results become Key | Value lines, lower-cased so the lower-case needles below match
            // whatever case the registry returns.
            return string.Join("\n", analyzer.getResults().Select(o => o.Key + " | " + o.Value)).ToLowerInvariant();
        }

        [Fact]
        public void EachAnalyzerFindsItsBadEntryAndNotTheGoodOne()
        {
            Scanner scanner = Host.Scan(Enumerable.Range(0, 11).ToArray());
            // CurrentAnalyzer at 11 means all eleven analyzers ran, and ErrorsFound must be empty.
            Assert.Equal(11, scanner.CurrentAnalyzer);
            Assert.Equal("", scanner.ErrorsFound);

            // bad[i] and good[i] are the needles for analyzer i; a needle starting with | matches
            // the start of a result's Value instead of its Key.
            string[] bad = { GUID + "01}", "uninstall\\lanmevotest-bad", "lanmevotest bad", "/nonexistent/lanmevotest.dll",
                "lanmevotest-bad.exe", "lanmevotest-bad.hlp", "lanmevotest-missing", "| bad", "bad.lnk",
                "lanmevotest\\empty\\child", ".lanmevotestbad" };
            string[] good = { GUID + "02}", "lanmevotest-good", "lanmevotest good", "| /bin/sh", "lanmevotest-good.exe",
                "| sh", "programs\\tmp", "| good", "good.lnk", "lanmevotest\\full | ", ".lanmevotestgood" };
            for (int i = 0; i < 11; i++)
            {
                Assert.Contains(bad[i], found(scanner.getAnalyzer(i)));
                Assert.DoesNotContain(good[i], found(scanner.getAnalyzer(i)));
            }
            // The second COM/ActiveX pass: a class whose CLSID is missing, not one whose CLSID is there.
            Assert.Contains("lanmevotest.badclass", found(scanner.getAnalyzer(0)));
            Assert.DoesNotContain("lanmevotest.goodclass", found(scanner.getAnalyzer(0)));
            // An empty key is reported with its empty parent, from the deepest up.
            Assert.Contains("\\lanmevotest\\empty | ", found(scanner.getAnalyzer(9)));
            Assert.DoesNotContain("users\\lanmevotest | ", found(scanner.getAnalyzer(9)));
        }

        [Fact]
        public void TheWindowListsTheErrorsAndIgnoresOne()
        {
            MainForm form = Host.ScanInWindow();
            Scanner scanner = (Scanner)Host.Field(form, "scanner");
            Assert.True(Host.Find<Panel>(form, "panelScan2").Visible);
            int total = scanner.TotalErrors;
            Label header = Host.Find<Label>(form, "lblHeader");
            // Every error starts selected, so the header reads total of total.
            Assert.Equal(total + " of " + total + " Errors Selected for Repair", header.Text);

            Panel errors = Host.Find<Panel>(form, "panelErrors");
            Control expand = Host.Find<Control>(errors, "btnExpand1");
            Host.Click(expand);
            // Unchecking the first Uninstall row lowers only the selected count; ignoring that row
            // afterwards lowers the total as well.
            Host.Click(Host.Find<Control>(errors, "btnCheck1_0"));
            // Each draw disposes the controls that the draw before it replaced.
            Assert.True(expand.IsDisposed);
            Assert.Equal(total - 1 + " of " + total + " Errors Selected for Repair", header.Text);
            string key = scanner.getAnalyzer(1).getResults()[0].Key;
            Host.Click(Host.Find<Control>(errors, "lblIgnore1_0"));
            Assert.Equal(total - 1 + " of " + (total - 1) + " Errors Selected for Repair", header.Text);
            Assert.True(Ignores.is_ignored(key, "Uninstall Entries"));
            // The ignore entry is removed so that later scans report the key again.
            Ignores.remove(key, "Uninstall Entries");
            form.Close();
        }

        [Fact]
        public void HoverShowsTheHintAndWithNothingCheckedTheNoErrorsPageShows()
        {
            MainForm form = Host.ShowMainForm();
            TextBox hint = Host.Find<TextBox>(form, "edtHint");
            // checkBox10 belongs to the file-type analyzer, index 10 of the scan.
            Host.Raise(Host.Find<Control>(form, "checkBox10"), "OnMouseEnter", EventArgs.Empty);
            Assert.Equal("Finds file types whose associated program no longer exists.", hint.Text);
            Host.Raise(Host.Find<Control>(form, "checkBox10"), "OnMouseLeave", EventArgs.Empty);
            Assert.StartsWith("Please select the items you wish to scan", hint.Text);
            for (int i = 0; i < 11; i++)
            {
                // One click each unchecks all eleven boxes, so the scan finds no errors.
                Host.Click(Host.Find<Control>(form, "checkBox" + i));
            }
            Host.Click(Host.Find<Control>(form, "imgStart"));
            Scanner scanner = (Scanner)Host.Field(form, "scanner");
            Host.Until(() => scanner.CurrentAnalyzer == 11);
            Assert.Equal(0, scanner.TotalErrors);
            // With no errors found, Next must show panelScan4.
            Host.Click(Host.Find<Control>(form, "pbNext"));
            Assert.True(Host.Find<Panel>(form, "panelScan4").Visible);
            form.Close();
        }
    }
}
