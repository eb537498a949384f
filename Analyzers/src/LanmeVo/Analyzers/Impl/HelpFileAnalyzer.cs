/*
 * Checks the values under HKLM\SOFTWARE\Microsoft\Windows\Help, treating each value name as a file
 * name and its data as a folder, and reports a value when folder, backslash and name do not form
 * an existing file. fix deletes the reported values. A failure on one value is logged and the rest
 * are still checked.
 */
using System;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{

    /// <summary>
    /// Provides analyzer for HELP messages registry entries.
    /// </summary>
    public class HelpFileAnalyzer : AbstractAnalyzer
    {
        
        public override void routine()
        {
            Logger.Logger.Log(" > HelpFileAnalyzer.routine()");
            int idx = 0;
            try
            {
                RegistryKey key = RegistryUtil.GetKey(@"HKLM\SOFTWARE\Microsoft\Windows\Help");
                foreach (String v in key.GetValueNames())
                {
                    try
                    {
                        idx++;
                        // The key text and the value name are joined with no separator, for
                        // display only.
                        if (idx % progressStep == 0) Current = key.ToString() + v;
                        // Data that is not a string makes this cast throw; the error is logged and
                        // the value is skipped.
                        string path = (string)key.GetValue(v);
                        // e.g. data C:\Help under the name app.hlp is checked as C:\Help\app.hlp.
                        if (!System.IO.File.Exists(path + @"\" + v))
                        {
                            var outcome = new AnalyserOutcome();
                            outcome.Active = true;
                            outcome.Description = "File doesn't exist:";
                            // Every finding carries the same Help key, and Value holds the value
                            // name that fix removes.
                            outcome.Key = key.Name;
                            outcome.Value = v;
                            outcome.IsFixed = false;
                            addResult(outcome);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Logger.Log(e);
            }
            Logger.Logger.Log(" < HelpFileAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "Help Files";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > HelpFileAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // The Help key is opened for writing once per finding.
                        using (RegistryKey key = RegistryUtil.GetWritableKey(o.Key))
                            key.DeleteValue(o.Value);
                        o.IsFixed = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < HelpFileAnalyzer.fix()");
        }

    }

}
