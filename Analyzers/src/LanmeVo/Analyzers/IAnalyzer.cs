/*
 * Declares what every analyzer exposes: run and getResults return lists of AnalyserOutcome, fix
 * and ignoreErrors act on findings, and properties carry the enabled state, progress text in
 * Current, and counts.
 */
using System;
using System.Collections.Generic;

namespace LanmeVo.Analyzers
{
    public interface IAnalyzer
    {
        List<AnalyserOutcome> run();
        List<AnalyserOutcome> getResults();
        void enable();
        void disable();
        void setEnabled(Boolean e);
        void swapEnabled();
        Boolean Enabled { set; get; }
        int Ignored { set; get; }
        String Current { set; get; }
        int ErrorCount { get;  }
        void cleanUp();
        String Name { get; }
        void fix();
        void ignoreErrors();
    }

}
