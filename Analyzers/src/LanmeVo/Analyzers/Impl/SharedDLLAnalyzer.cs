/*
 * Flags SharedDLLs registry values whose names are paths of files that no longer exist, and
 * removes those values on fix. routine records each missing file with the SharedDLLs key's full
 * name as Key and the value name as Value. fix reopens that key writable and deletes the value.
 */
using System;
using System.IO;
using Microsoft.Win32;
using LanmeVo.Analyzers;
using Analyzers.LanmeVo.Utils;

namespace LanmeVo.Analyzers.Impl
{
    public class SharedDLLAnalyzer : AbstractAnalyzer
    {

        public override void routine()
        {
            Logger.Logger.Log(" > SharedDLLAnalyzer.routine()");

            int count = 0;
            RegistryKey o = RegistryUtil.GetKey(@"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs");

            foreach (string k in o.GetValueNames())
            {
                try
                {
                    // Current is set only on every progressStep-th value, as a progress hint.
                    count++;
                    // update the progress bar or other Gui elements every once in a while
                    if (count % progressStep == 0)
                        Current = o.ToString() + k;

                    // Each value name is itself the DLL path. File.Exists also returns false for
                    // invalid or inaccessible paths, so those are flagged too.
                    if (!File.Exists(k))
                    {
                        // DLL doesn't exist
                        AnalyserOutcome outcome = new AnalyserOutcome();
                        outcome.Active = true;
                        outcome.Description = "DLL doesn't exist:";
                        outcome.Key = o.Name;
                        outcome.Value = k;
                        outcome.IsFixed = false;
                        this.addResult(outcome);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Logger.Log(ex);
                }
            }
            Logger.Logger.Log(" < SharedDLLAnalyzer.routine()");
        }

        public override string Name
        {
            get { return "Shared DLLs"; }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > SharedDLLAnalyzer.fix()");

            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        using (RegistryKey k = RegistryUtil.GetWritableKey(o.Key))
                            k.DeleteValue(o.Value);
                        o.IsFixed = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.Log(ex);
                    }
                }
            }

            Logger.Logger.Log(" < SharedDLLAnalyzer.fix()");
        }
    }
}
