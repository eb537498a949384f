using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanmeVo.Tests
{
    /// <summary>
    /// What the tests share: the machine as Program.Main and the start command leave it (the
    /// registry seed, HKLM\SOFTWARE\LanmeVo, the log, schtasks and sc on PATH), and ways to
    /// drive the window.
    /// </summary>
    public static class Host
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));

        static Host()
        {
            RegistrySeed.Seed.Apply();
            RegistryUtil.CreateKey(@"HKLM\SOFTWARE\LanmeVo");
            Logger.Logger.StartNew("tests.log");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            string tasks = Path.Combine(Path.GetTempPath(), "lanmevo-tests-schtasks.json");
            File.Delete(tasks);
            Environment.SetEnvironmentVariable("SCHTASKS_FILE", tasks);
            // Xvfb starts the pointer at the screen's centre, over the centred window's check
            // boxes; in a corner it sends the controls no events that a test did not raise.
            Cursor.Position = new System.Drawing.Point(0, 0);
        }

        public static void Ready() { }

        public static MainForm ShowMainForm(bool scanOnOpen = false)
        {
            Ready();
            MainForm form = new MainForm();
            form.load_scan_onopen = scanOnOpen;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A scan with the given analyzers only, run to its end.
        /// </summary>
        public static LanmeVo.BLL.Scanner Scan(params int[] analyzers)
        {
            LanmeVo.BLL.Scanner scanner = new LanmeVo.BLL.Scanner(null);
            for (int i = 0; i < 11; i++)
            {
                scanner.setScanningItem(i.ToString(), analyzers.Contains(i));
            }
            scanner.scan();
            Until(() => !scanner.is_running());
            return scanner;
        }

        /// <summary>
        /// The window started with /scan, once the scan has ended and Next has been clicked.
        /// </summary>
        public static MainForm ScanInWindow()
        {
            MainForm form = ShowMainForm(true);
            LanmeVo.BLL.Scanner scanner = (LanmeVo.BLL.Scanner)Field(form, "scanner");
            Until(() => scanner.CurrentAnalyzer == 11 && !((System.Windows.Forms.Timer)Field(form, "updateTimer")).Enabled);
            Click(Find<Control>(form, "pbNext"));
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks a control the way the window does: its Click event and the handlers on it.
        /// </summary>
        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Raises one of the control's events (OnClick, OnKeyDown, ...) as user input does.
        /// </summary>
        public static void Raise(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Select(DataGridView grid, Func<DataGridViewRow, bool> which)
        {
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(which).Selected = true;
        }

        /// <summary>
        /// Runs action, answers each message box it opens and returns "caption: text" of each.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(f.Text + ": " + Field(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Pumps the window's messages until done holds, for at most a minute.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static RegistryKey Key(string path)
        {
            RegistryUtil.CreateKey(path);
            return RegistryUtil.GetWritableKey(path);
        }

        public static void DeleteKey(string path)
        {
            if (RegistryUtil.GetKey(path) != null)
                RegistryUtil.DeleteKey(path);
        }

        /// <summary>
        /// Writes a Shell Link file whose LinkInfo holds target as its local base path.
        /// </summary>
        public static void WriteLink(string path, string target)
        {
            byte[] name = Encoding.Default.GetBytes(target);
            byte[] b = new byte[76 + 28 + name.Length + 2];
            BitConverter.GetBytes(0x4C).CopyTo(b, 0);
            BitConverter.GetBytes(2).CopyTo(b, 20);
            BitConverter.GetBytes(b.Length - 76).CopyTo(b, 76);
            BitConverter.GetBytes(28).CopyTo(b, 80);
            BitConverter.GetBytes(1).CopyTo(b, 84);
            BitConverter.GetBytes(28).CopyTo(b, 92);
            BitConverter.GetBytes(29 + name.Length).CopyTo(b, 100);
            name.CopyTo(b, 104);
            File.WriteAllBytes(path, b);
        }
    }

    /// <summary>
    /// A web server on 127.0.0.1 that the test starts; it is also the proxy through which the
    /// program's fixed URLs reach it. It keeps each request and answers with respond.
    /// </summary>
    public sealed class WebPeer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        public readonly List<string> Urls = new List<string>();
        public readonly List<byte[]> Bodies = new List<byte[]>();
        public readonly string Url;

        public WebPeer(Func<string, string> respond)
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy(Url);
            new Thread(delegate ()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    MemoryStream body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    lock (Urls)
                    {
                        Urls.Add(context.Request.RawUrl);
                        Bodies.Add(body.ToArray());
                    }
                    string answer = respond(context.Request.RawUrl);
                    context.Response.StatusCode = answer == null ? 404 : 200;
                    byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "not found");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = proxy;
            listener.Close();
        }
    }
}
