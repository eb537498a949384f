/*
 * Reports entries under the HKLM Uninstall key whose UninstallString names no program that
 * FileUtil.fileExists can find, and on fix backs up each reported key with Backuper before
 * deleting it. Each entry is checked in its own try, so one unreadable entry is logged and
 * skipped.
 */
using System;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{
    
    public class UninstallAnalyzer : AbstractAnalyzer
    {
 
        public override void routine()
        {
            Logger.Logger.Log(" > UninstallAnalyzer.routine()");
            int idx = 0;
            RegistryKey uninstallKey = RegistryUtil.GetKey(@"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            foreach (String sub_key in uninstallKey.GetSubKeyNames())
            {
                try
                {
                    idx++;
                    // Current shows the Uninstall key, not the entry being checked.
                    if (idx % progressStep == 0) Current = uninstallKey.ToString();
                    RegistryKey subkey = uninstallKey.OpenSubKey(sub_key);
                    String value = (String)subkey.GetValue("UninstallString");
                    // fileExists strips a leading quoted part and then trims words off the end,
                    // e.g. MsiExec.exe /X{id} is cut to MsiExec.exe and found in the system
                    // folder.
                    if (value != null && value != "" && !FileUtil.fileExists(value))
                    {
                        var outcome = new AnalyserOutcome();
                        outcome.Active = true;
                        outcome.Description = "File doesn't exist:";
                        outcome.Key = subkey.Name;
                        // Here Value holds the command text, not a value name.
                        outcome.Value = value;
                        addResult(outcome);
                    }
                    subkey.Close();
                }
                catch (Exception e)
                {
                    Logger.Logger.Log(e);
                }
            }
            Logger.Logger.Log(" < UninstallAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "Uninstall Entries";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > UninstallAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // The backup goes into the folder from the latest newBackup call; if it
                        // throws, the key is not deleted and the error is logged.
                        Backuper.backup(o.Key);
                        RegistryUtil.DeleteKey(o.Key);
                        o.IsFixed = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < UninstallAnalyzer.fix()");
        }

    }
}
