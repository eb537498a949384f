/*
 * Compares each subkey of the per-user Start Menu MenuOrder key against folders of the same name
 * under the user's and the all users' Programs folders. A subkey name that matches neither folder
 * is recorded as a finding through addResult. fix() deletes the subkey of every Active finding.
 */
using System;
using System.IO;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{

    public class StartMenuItemsAnalyzer : AbstractAnalyzer
    {
        
        public override void routine()
        {
            Logger.Logger.Log(" > StartMenuItemsAnalyzer.routine()");
            // Counts the visited subkeys so that Current changes on every tenth one.
            int idx = 0;
            RegistryKey key = RegistryUtil.GetKey(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MenuOrder\Start Menu\Programs");
            // When the MenuOrder key is missing, the scan ends with no findings.
            if (key != null)
            {
                foreach (String subkey in key.GetSubKeyNames())
                {
                    try
                    {
                        idx++;
                        if (idx % progressStep == 0) Current = key.ToString()+subkey;
                        // Each subkey name is checked as a folder under the user's Programs folder
                        // and under the all users' Programs folder.
                        String s = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                        // Neither folder path depends on the subkey, so both are looked up again
                        // on each pass with the same result.
                        String commonProgs = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
                        // A subkey "Games" passes when a Games folder exists under either Programs
                        // folder; it is flagged only when both are missing.
                        if (!Directory.Exists(s+@"\"+subkey) && !Directory.Exists(commonProgs + @"\" + subkey))
                        {
                            var outcome = new AnalyserOutcome();
                            outcome.Active = true;
                            outcome.Description = "Path doesn't exist:";
                            // Key holds the full path of this subkey, so each finding is ignored
                            // on its own and fix() deletes exactly this subkey.
                            outcome.Key = key.Name + @"\" + subkey;
                            // Only the per-user path is reported, even though the common folder
                            // was also checked.
                            outcome.Value = s + @"\" + subkey;
                            addResult(outcome);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < StartMenuItemsAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "Windows Startup Items";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > StartMenuItemsAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        // Only the registry subkey is deleted, and no folder on disk is touched;
                        // IsFixed is set only after the delete succeeds.
                        RegistryUtil.DeleteKey(o.Key);
                        o.IsFixed = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < StartMenuItemsAnalyzer.fix()");
        }

    }

}
