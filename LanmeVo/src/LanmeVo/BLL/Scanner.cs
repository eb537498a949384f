using System;
using System.Windows.Forms;
using System.Threading;
using LanmeVo.Analyzers;
using LanmeVo.Analyzers.Impl;

namespace LanmeVo.BLL 
{
    /// <summary>
    /// Runs the registry analyzers on a background thread
    /// </summary>
    public class Scanner
    {       
        /// <summary>
        /// The form where the information will be printed
        /// </summary>
        private MainForm form;

        /// <summary>
        /// The thread where the scan is running
        /// </summary>
        private System.Threading.Thread thread;
       
        /// <summary>
        /// If a scan has been started or not
        /// </summary>
        public bool ran;

        /// <summary>
        /// The lock object
        /// </summary>
        private Object lockStatus = new Object();

        /// <summary>
        /// The last finished analyzer (used by the interface)
        /// </summary>
        private int finished;

        /// <summary>
        /// The analyzer being executed (used by the interface)
        /// </summary>
        private int currentAnalyzer;

        /// <summary>
        /// The analyzers
        /// </summary>
        private IAnalyzer[] analyzers = new IAnalyzer[11];

        /// <summary>
        /// Last finished analyzer (atomic).
        /// </summary>
        public int Finished
        {
            get
            {
                int finishedTemp;
                // The lock makes each read and write of the progress fields go through one
                // monitor, which the UI thread reads while the worker thread updates them.
                lock (lockStatus)
                {
                    finishedTemp = this.finished;
                }
                return finishedTemp;
            }
            set
            {
                lock (lockStatus)
                {
                    this.finished = value;
                }
            }
        }

        /// <summary>
        /// Current analyzer being executed (atomic).
        /// </summary>
        public int CurrentAnalyzer
        {
            get
            {
                int currentTemp;
                lock (lockStatus)
                {
                    currentTemp = this.currentAnalyzer;
                }
                return currentTemp;
            }
            set
            {
                lock (lockStatus)
                {
                    this.currentAnalyzer = value;
                }
            }
        }

        public IAnalyzer getAnalyzer(int i)
        {
            return analyzers[i];
        }

        /// <summary>
        /// Status of the current scan
        /// </summary>
        public String CurrentScan
        {
            get
            {
                // CurrentAnalyzer equals 11 after a routine ends, which is one past the array, so
                // this check avoids an out-of-range index. It is read once, as the worker moves it on.
                int current = this.CurrentAnalyzer;
                if (analyzers.Length > current)
                {
                    return analyzers[current].Current;
                }
                return "";
            }
        }

        /// <summary>
        /// Number of errors
        /// </summary>
        public int TotalErrors
        {
            get
            {
                int counter = 0;
                for (int i = 0; i < 11; i++)
                {
                    counter += analyzers[i].ErrorCount;                    
                }
                return counter;
            }
        }

        /// <summary>
        /// Number of errors of the current analyzer
        /// </summary>
        public String ErrorsFound
        {
            get
            {
                // As in CurrentScan, there is no current analyzer once a routine has set
                // CurrentAnalyzer to 11.
                int current = this.CurrentAnalyzer;
                if (analyzers.Length > current)
                {
                    return analyzers[current].ErrorCount.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="form">The main form</param>
        public Scanner(MainForm form)
        {            
            this.form = form;            
            
            analyzers[0] = new ComActiveXEntriesAnalyzer();            
            analyzers[1] = new UninstallAnalyzer();            
            analyzers[2] = new FontsAnalyzer();            
            analyzers[3] = new SharedDLLAnalyzer();            
            analyzers[4] = new AppPathAnalyzer();            
            analyzers[5] = new HelpFileAnalyzer();            
            analyzers[6] = new StartMenuItemsAnalyzer();            
            analyzers[7] = new FilePathRefAnalyzer();            
            analyzers[8] = new ShortcutsAnalyzer();            
            analyzers[9] = new EmptyKeysAnalyzer();
            analyzers[10] = new FileAssAnalyzer();  
        }

        /// <summary>
        /// Change scan settings
        /// </summary>
        /// <param name="id">The analyzer index</param>
        /// <param name="scan">true for scan, false for not</param>
        public void setScanningItem(String id, bool scan)
        {                        
            // id is the analyzer index as text; non-numeric text throws FormatException and values
            // outside 0 to 10 throw IndexOutOfRangeException.
            int idNum = Int32.Parse(id);
            analyzers[idNum].setEnabled(scan);            
        }

        public void swapScanningItem(String id)
        {
            int idNum = Int32.Parse(id);
            analyzers[idNum].swapEnabled();
        }

        public bool getScanningItem(int i)
        {
            return analyzers[i].Enabled;
        }

        /// <summary>
        /// Starts a scan
        /// </summary>
        public void scan()
        {
            this.ran = true;
            this.thread = new System.Threading.Thread(new ThreadStart(this.thread_routine));
            this.thread.Start();
        }

        /// <summary>
        /// Pauses the current scan
        /// </summary>
        public void pause()
        {
            // Thread.Suspend and Resume throw ThreadStateException if the thread is not in a
            // suitable state, and thread is null before the first scan or fix.
            thread.Suspend();
        }

        /// <summary>
        /// Resumes the current scan
        /// </summary>
        public void resume()
        {
            thread.Resume();
        }

        /// <summary>
        /// Completelly stops the scan, and "closes" the thread
        /// </summary>
        public void stop()
        {
            if (thread != null)
            {
                // Abort raises ThreadAbortException inside whichever analyzer is running, so that
                // analyzer may stop partway through its work.
                thread.Abort();
            }
            thread = null;
        }

        /// <summary>
        /// Thread routine in charge of scanning.
        /// Goes through all enabled analyzers, checking for errors.
        /// </summary>
        private void thread_routine()
        {
            int i;

            // Finished starts at -1 so the interface can tell that no analyzer has completed yet,
            // since 0 means the first analyzer is done.
            this.Finished = -1;
            // Disabled analyzers are skipped without touching CurrentAnalyzer or Finished, so
            // Finished holds the last enabled index that completed, not a count.
            for (i = 0; i < 11; ++i)
            {
                if (analyzers[i].Enabled)
                {
                    this.CurrentAnalyzer = i;
                    analyzers[i].run();
                    this.Finished = i;
                }
            }
            // Setting the index past the last slot (11) signals completion; CurrentScan then
            // returns an empty string instead of indexing out of range.
            this.CurrentAnalyzer = 11;
        }

        /// <summary>
        /// Thread routine in charge of fixing.
        /// Goes through all enabled analyzers, fixing their errors
        /// and then ignoring the remaining ones.
        /// </summary>
        private void thread_fix_routine()
        {
            int i;
            this.Finished = -1;
            for (i = 0; i < 11; ++i)
            {
                if (analyzers[i].Enabled)
                {
                    this.CurrentAnalyzer = i;
                    analyzers[i].fix();
                    // Errors left after fix are ignored so a later count does not report them
                    // again.
                    analyzers[i].ignoreErrors();
                    this.Finished = i;
                }
            }
            this.CurrentAnalyzer = 11;            
        }

        public void cleanUp()
        {
            // Resetting Finished to 0 rather than -1 marks analyzer 0 as finished until a new
            // routine starts.
            this.CurrentAnalyzer = 0;
            this.Finished = 0;
            this.ran = false;
            for (int i = 0; i < 11; ++i)
            {
                analyzers[i].cleanUp();
            }
        }

        /// <summary>
        /// Creates a backup and starts the fix routine.
        /// </summary>
        public void fix()
        {
            // The backup is taken synchronously before the fix thread starts, so no analyzer
            // changes the registry until it exists.
            Backuper.newBackup();
            // This replaces the thread reference, so a scan thread still running is no longer
            // reachable by pause, resume or stop.
            this.thread = new System.Threading.Thread(new ThreadStart(thread_fix_routine));
            this.thread.Start();            
        }

        public bool is_running()
        {            
            // False both before any thread was created and after the routine has returned or been
            // aborted.
            return (thread != null) && thread.IsAlive;            
        }
    }
}
