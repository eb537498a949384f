/*
 * Base class for analyzers: a subclass's routine fills the shared results list through addResult,
 * and its fix acts on the findings marked Active. addResult drops any finding whose Key is marked
 * in Ignores under this analyzer's Name. run calls routine and returns the same list object that
 * getResults returns, so a later cleanUp empties lists already handed out. Current is guarded by
 * its own lock because it holds progress text that subclasses set during a scan.
 */
using System;
using System.Collections.Generic;
using Analyzers.LanmeVo.Utils;

namespace LanmeVo.Analyzers
{
    public abstract class AbstractAnalyzer : IAnalyzer
    {

        /// <summary>
        /// Subclasses set Current once every 10 items they visit, e.g. on the 10th, 20th and 30th
        /// key.
        /// </summary>
        protected const int progressStep = 10;
        private Object lockString = new Object();
        private Object lockResults = new Object();
        protected List<AnalyserOutcome> results;
        private bool enabled;
        private string current;
        /// <summary>
        /// Changed only through the Ignored property and reset to 0 by cleanUp; nothing in this
        /// class counts into it.
        /// </summary>
        private int ignored;

        #region Constructors

        public AbstractAnalyzer()
        {
            results = new List<AnalyserOutcome>();
            enabled = true;
        }

        #endregion

        #region Accessors

        public void enable()
        {
            enabled = true;
        }

        public void disable()
        {
            enabled = false;
        }

        public int ErrorCount
        {
            get
            {
                int count;
                // Only this read of the count takes lockResults.
                lock (lockResults)
                {
                    count = results.Count;
                }
                return count;
            }
        }

        public int Ignored
        {
            get
            {
                return ignored;
            }
            set
            {
                ignored = value;
            }
        }

        public List<AnalyserOutcome> getResults()
        {
            return results;
        }

        /// <summary>
        /// Runs analysis.
        /// </summary>
        /// <returns>List of analyser outcomes from analysis performed.</returns>
        public List<AnalyserOutcome> run()
        {
            // Findings accumulate on top of earlier runs unless cleanUp is called first.
            routine();
            return results;
        }

        protected void addResult(AnalyserOutcome res)
        {
            // This is one registry lookup per finding; only marks stored under this analyzer's own
            // Name hide it.
            if (!Ignores.is_ignored(res.Key, Name))
            {
                results.Add(res);
            }
        }

        public void setEnabled(bool e)
        {
            this.enabled = e;
        }

        public void swapEnabled()
        {
            this.enabled = !this.enabled;
        }

        #endregion

        #region Properties

        public String Current
        {
            get
            {
                String s;
                lock (lockString)
                {
                    s = current;
                }
                return s;
            }
            set
            {
                lock (lockString)
                {
                    current = value;
                }
            }
        }

        /// <summary>
        /// Name of analyser.
        /// </summary>
        public abstract String Name
        {
            get;
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method responsible for registry scanning.
        /// </summary>
        public abstract void routine();

        /// <summary>
        /// Cleans analyser result list.
        /// </summary>
        public void cleanUp()
        {
            // The list is cleared in place, so any list earlier returned by run or getResults
            // becomes empty too.
            this.results.Clear();
            ignored = 0;
        }

        /// <summary>
        /// Respsonsible for fixing analyser errors.
        /// </summary>
        public abstract void fix();

        public void ignoreErrors()
        {
            // Every finding that is not yet fixed is recorded, whether or not it is Active, so
            // after a fix pass the unselected findings and the failed ones are both ignored.
            foreach (AnalyserOutcome o in results)
            {
                if (!o.IsFixed)
                {
                    Ignores.add(o.Key, this.Name);
                }
            }
        }

        #endregion

    }
}
