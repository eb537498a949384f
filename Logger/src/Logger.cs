/*
 * Appends timestamped lines and exception details to a log file under the user's application-data
 * folder, through static state shared by all callers. StartNew or Continue must run first to set
 * the path; until then, or while Enabled is false, each Log call returns without writing. Each
 * write opens the file in append mode and closes it again.
 */
using System;
using System.IO;

namespace Logger
{
    public class Logger
    {
        /// <summary>
        /// The full log file path; while it is null every Log call writes nothing.
        /// </summary>
        static String filePath = null;
        private static bool enabled = true;

        public static bool Enabled
	    {
		    set { enabled = value; }
            get { return enabled; }
	    }

        public static void StartNew(string filename)
        {
            try
            {
                string dataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LanmeVo\\Logs\\";
                Directory.CreateDirectory(dataPath);

                // If folder lookup or directory creation throws, the error is swallowed and
                // filePath keeps its earlier value, null on a first call.
                filePath = dataPath + filename;
            }
            catch (Exception) { }
        }

        public static void Continue(string filename)
        {
            try
            {
                string dataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LanmeVo\\Logs\\";
                Directory.CreateDirectory(dataPath);

                filePath = dataPath + filename;
            }
            catch (Exception) { }
        }

        public static void Log(Exception e)
        {
            if (enabled && filePath != null)
            {
                // Opening in append mode creates the file when absent; errors here are not caught
                // and reach the caller.
                TextWriter file = new StreamWriter(filePath, true);
                file.WriteLine("[" + DateTime.Now.ToLongTimeString() + "] Exception occured:");
                file.WriteLine(e.Message);
                file.WriteLine(e.StackTrace);
                file.Close();
            }
        }

        public static void Log(string s)
        {
            if (enabled && filePath != null)
            {
                TextWriter file = new StreamWriter(filePath, true);
                file.WriteLine("[" + DateTime.Now.ToLongTimeString() + "] " + s);
                file.Close();
            }
        }

        public static void LogWOTime(string s)
        {
            if (enabled && filePath != null)
            {
                TextWriter file = new StreamWriter(filePath, true);
                // Writes one leading space instead of the bracketed time.
                file.WriteLine(" " + s);
                file.Close();
            }
        }
    }
}
