/*
 * Checks every entry of the system font list for a font file that exists either at the stored path
 * or in the Fonts folder, and records each missing one through addResult. fix() deletes the value
 * of every Active finding, leaving the other fonts in place.
 */
using System;
using System.IO;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{
    public class FontsAnalyzer : AbstractAnalyzer
    {

        public override void routine()
        {
            Logger.Logger.Log(" > FontsAnalyzer.routine()");
            // Counts the visited values so that Current changes on every tenth font.
            int idx = 0;
            // Each value name here is a font's display name, and its data is a file name or a full
            // path.
            RegistryKey fontsKey = RegistryUtil.GetKey(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts");
            foreach (String v in fontsKey.GetValueNames())
            {
                try
                {
                    idx++;
                    if (idx % progressStep == 0) Current = fontsKey.ToString() + v;
                    String sysDir = Environment.SystemDirectory;
                    // A value whose data is not a string throws at this cast; the catch logs it
                    // and the loop goes on to the next font.
                    String s = (String)fontsKey.GetValue(v);
                    // A relative name is looked up in the Fonts folder, which is a sibling of the
                    // system directory.
                    if (!File.Exists(s) && !File.Exists(sysDir + @"//..//Fonts//" + s))
                    {
                        var outcome = new AnalyserOutcome();
                        outcome.Active = true;
                        outcome.Description = "File doesn't exist:";
                        // Every finding here shares the one Fonts key, and addResult filters by
                        // Key, so ignoring any font entry also hides all other font findings for
                        // this analyzer.
                        outcome.Key = fontsKey.Name;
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
            Logger.Logger.Log(" < FontsAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "Fonts Entries";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > FontsAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // Only the named value is deleted; if the delete throws, IsFixed stays
                        // false.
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
            Logger.Logger.Log(" < FontsAnalyzer.fix()");
        }

    }
}
