/*
 * Flags App Paths registry entries whose default value names a file that FileUtil.fileExists
 * rejects, and deletes those entries on fix. routine must run first: it fills results with one
 * outcome per bad entry, storing the entry's full key name and its subkey name. fix then removes
 * each active entry from beneath the App Paths key.
 */
using System;
using Microsoft.Win32;
using Analyzers.LanmeVo.Utils;

namespace LanmeVo.Analyzers.Impl
{
    public class AppPathAnalyzer : AbstractAnalyzer
    {

        public override void routine()
        {
            Logger.Logger.Log(" > AppPathAnalyzer.routine()");

            RegistryKey key = RegistryUtil.GetKey(@"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths");

            int count = 0;
            foreach (String subKey in key.GetSubKeyNames())
            {
                // Current is updated only on every progressStep-th subkey, giving a progress hint
                // without setting it on each entry.
                count++;
                // update the progress bar or other Gui elements every once in a while
                if (count % progressStep == 0)
                    Current = key.ToString() + subKey;

                try
                {
                    RegistryKey o = key.OpenSubKey(subKey);

                    // The empty name reads the key's default value. A non-string value fails the
                    // cast, and the entry is logged and skipped.
                    string value = (String)o.GetValue("");

                    // An entry with no default value is not flagged.
                    if (value != null)
                    {
                        if (!FileUtil.fileExists(value))
                        {
                            // App path in invalid
                            AnalyserOutcome outcome = new AnalyserOutcome();
                            outcome.Active = true;
                            outcome.Description = "File doesn't exist:";
                            outcome.Key = o.Name;
                            outcome.Value = subKey;
                            outcome.IsFixed = false;
                            this.addResult(outcome);
                        }
                    }
                    o.Close();
                }
                catch (Exception ex)
                {
                    Logger.Logger.Log(ex);
                }
            }
            key.Close();

            Logger.Logger.Log(" < AppPathAnalyzer.routine()");
        }

        public override string Name
        {
            get { return "Application Paths"; }
        }

        // fix each found entry.
        public override void fix()
        {
            Logger.Logger.Log(" > AppPathAnalyzer.fix()");

            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // o.Key names the entry itself, so its parent is the App Paths key and
                        // o.Value is the subkey to remove. IsFixed stays false when any step
                        // throws.
                        using (RegistryKey key = RegistryUtil.GetWritableKey(o.Key))
                        using (RegistryKey k = RegistryUtil.GetParent(key))
                            k.DeleteSubKeyTree(o.Value);
                        o.IsFixed = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.Log(ex);
                    }
                }
            }
            Logger.Logger.Log(" < AppPathAnalyzer.fix()");
        }
    }
}
