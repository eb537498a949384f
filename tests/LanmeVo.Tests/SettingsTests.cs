/*
 * Exercises the general settings page of the main form. A checkbox option must survive closing and
 * reopening the form, and it must be readable through Settings.Settings. The update check must
 * choose its message from the XML it is served. The report button must upload a multipart body
 * whose file part is a zip of the logs. Each WebPeer is given a function from requested URL to
 * response body, where null means no answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace LanmeVo.Tests
{
    /// <summary>
    /// Job 5: Settings > General. The options survive a restart; "Check for updates" and "Send
    /// report" reach their servers (here a server the test starts, as the program's proxy).
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Every test reaches the settings page the same way, by showing a fresh main form and
        /// clicking its settings image, and the caller must close the returned form.
        /// </summary>
        private static MainForm settingsPage()
        {
            MainForm form = Host.ShowMainForm();
            Host.Click(Host.Find<Control>(form, "imgSettings"));
            return form;
        }

        [Fact]
        public void TheOptionsAreKeptAcrossRestarts()
        {
            MainForm form = settingsPage();
            PCheckbox.PCheckBox option = Host.Find<PCheckbox.PCheckBox>(form, "pCheckBox3");
            // The option is flipped from its current value rather than set, so the test holds
            // whether the stored setting starts true or false.
            bool before = option.Check;
            Host.Click(option);
            form.Close();

            form = settingsPage();
            option = Host.Find<PCheckbox.PCheckBox>(form, "pCheckBox3");
            Assert.Equal(!before, option.Check);
            // Reopening the form proves the checkbox reloads its state; these asserts also check
            // that the stored CreateRestorePoint value agrees with it, and the second click
            // restores the starting state for later runs.
            Assert.Equal(!before, Settings.Settings.getBoolOption("CreateRestorePoint"));
            Host.Click(option);
            Assert.Equal(before, Settings.Settings.getBoolOption("CreateRestorePoint"));
            // A key that was never written reads as false instead of failing.
            Assert.False(Settings.Settings.getBoolOption("lanmevotest-never-set"));
            form.Close();
        }

        [Fact]
        public void CheckForUpdatesOffersAnUpdateThatAppliesOrSaysThereIsNone()
        {
            string xml = null;
            MainForm form = settingsPage();
            using (WebPeer server = new WebPeer(url => url == "http://updates.example/autoupdate.xml" ? xml : null))
            {
                // Each check answers No to the dialog and expects exactly one text, so Single()
                // fails if the click shows no message or more than one.
                Func<string> check = () => Host.Answer(DialogResult.No, () => Host.Click(Host.Find<Control>(form, "pictureBox8"))).Single();
                xml = "<a><update from='4.0' to='4.1.0.0' text='Version 4.2 is out' link='http://updates.example/' registered='any'/>"
                    + "<info from='1.0' to='9.0' text='A tip' link='http://updates.example/' registered='no'/></a>";
                Assert.Equal("LanmeVo Update: Version 4.2 is out", check());
                // Newer than the range, or only for registered copies: nothing applies.
                xml = "<a><update from='4.2' to='5.0' text='too new' link='x' registered='any'/>"
                    + "<update from='4.0' to='4.1' text='registered only' link='x' registered='yes'/></a>";
                Assert.Equal("LanmeVo Update: You have the latest version", check());
                // With no XML served, the check reports that no updates are available, which is a
                // different message from an XML that holds no matching entry.
                xml = null;
                Assert.Equal("LanmeVo Update: No updates available at the moment", check());

                // Yes opens a web link only: a link that names a program on this machine is not run.
                string script = Path.Combine(Path.GetTempPath(), "lanmevotest-update.sh");
                string started = script + ".started";
                File.Delete(started);
                File.WriteAllText(script, "#!/bin/sh\ntouch " + started + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                // The link is a local executable script that would create the marker file if it
                // were started.
                xml = "<a><update from='4.0' to='4.1.0.0' text='Run it?' link='" + script + "' registered='any'/></a>";
                Host.Answer(DialogResult.Yes, () => Host.Click(Host.Find<Control>(form, "pictureBox8")));
                // The half-second wait gives a started process time to create the marker before
                // the test asserts that the marker is absent.
                System.Threading.Thread.Sleep(500);
                Assert.False(File.Exists(started));
                File.Delete(script);
            }
            form.Close();
        }

        [Fact]
        public void SendReportUploadsTheZippedLogsWithTheSystemInfo()
        {
            bool up = true;
            string logs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanmeVo", "Logs");
            MainForm form = settingsPage();
            using (WebPeer server = new WebPeer(url => up && url == "http://reports.example/diagnostic_report.php" ? "ok" : null))
            {
                Func<string> click = () => Host.Answer(DialogResult.OK, () => Host.Click(Host.Find<Control>(form, "pictureBox22"))).Single();
                // The report lists the running processes. Under Mono, a process that ends while
                // it is listed makes ProcessName throw; that is the machine's timing, so the
                // click is repeated a few times.
                Func<string> send = () =>
                {
                    for (int tries = 1; ; tries++)
                    {
                        try { return click(); }
                        catch (Exception e) when (tries < 5 && e.GetBaseException().Message.EndsWith("has exited.")) { }
                    }
                };
                Assert.Equal("Success: Diagnostic report was successfully submitted!", send());
                // The zip built for the upload must not be left in the logs folder after a
                // successful send.
                Assert.Empty(Directory.GetFiles(logs, "*.zip"));

                byte[] body = server.Bodies.Last();
                string text = Encoding.GetEncoding(28591).GetString(body);
                Assert.Contains("name=\"logfile\"", text);
                // The file part starts after the first blank line of the body and ends before the
                // last boundary; these string offsets are reused as byte offsets into body, so the
                // decoding must give exactly one character per byte.
                int start = text.IndexOf("\r\n\r\n") + 4;
                ZipInputStream zip = new ZipInputStream(new MemoryStream(body, start, text.LastIndexOf("\r\n--") - start));
                string logged = "";
                while (zip.GetNextEntry() != null)
                {
                    logged += new StreamReader(zip).ReadToEnd();
                }
                Assert.Contains("SYSTEM INFO", logged);
                Assert.Contains("Application is not registered", logged);
                Assert.Contains("SERVICE_NAME: Schedule", logged);

                up = false;
                // With the server no longer answering, the same button must report an error
                // instead of success.
                Assert.StartsWith("Error: There was an error sending diagnostic report.", send());
            }
            foreach (string zip in Directory.GetFiles(logs, "*.zip"))
            {
                File.Delete(zip);
            }
            form.Close();
        }
    }
}
