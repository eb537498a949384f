using System;
using System.Windows.Forms;
using Analyzers.LanmeVo.Utils;
using LanmeVo.BLL;

namespace LanmeVo
{
    static class Program
    {
        /// <summary>
        /// The start: /scan starts a scan when the window is shown (the scheduled scan passes it),
        /// /register opens the About page.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            RegistryUtil.CreateKey(@"HKLM\SOFTWARE\LanmeVo");
            Logger.Logger.StartNew(DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".log");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            form.load_scan_onopen = Array.IndexOf(args, "/scan") >= 0;
            form.load_about_onopen = Array.IndexOf(args, "/register") >= 0;
            if (Settings.Settings.getBoolOption("AutoUpdate"))
            {
                VersionChecker.check(true);
            }
            Application.Run(form);
        }
    }
}
