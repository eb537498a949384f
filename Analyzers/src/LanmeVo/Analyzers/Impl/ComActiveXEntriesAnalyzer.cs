/*
 * Finds COM class registrations that point at missing entries and removes them on fix. routine
 * makes two passes: CLSID subkeys whose AppID value names an ID with no HKCR\AppID key, and HKCR
 * subkeys whose CLSID default value names an ID with no HKCR\CLSID key. Value records which pass
 * raised a finding, and fix uses it to choose between deleting one value and deleting a whole key.
 * fix then rescans the second kind and deletes each match that is still listed as an active
 * finding.
 */
using System;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{

    public class ComActiveXEntriesAnalyzer : AbstractAnalyzer
    {

        /// <summary>
        /// Accepts text at least 10 long, wrapped in braces, that splits into exactly five parts on
        /// hyphens, e.g. {00000000-0000-0000-0000-000000000000}; hex digits and group lengths are
        /// not checked.
        /// </summary>
        private bool isID(String s)
        {
            if (s == null || s.Length < 10)
                return false;
            if (s[0] == '{' && s[s.Length - 1] == '}')
            {
                String[] ss = s.Split('-');
                if (ss.Length == 5)
                    return true;
                return false;
            }
            return false;
        }

        public override void routine()
        {
            Logger.Logger.Log(" > ComActiveXEntriesAnalyzer.routine()");
            RegistryKey classesRoot = RegistryUtil.GetKey(@"HKCR");
            RegistryKey clsidKey = RegistryUtil.GetKey(@"HKCR\CLSID");
            foreach (String subKey in clsidKey.GetSubKeyNames())
            {
                // The subkey is opened again for each read here, and these handles are not kept.
                if (isID(subKey) && clsidKey.OpenSubKey(subKey).GetValue("AppID") != null)
                {
                    String s = (String)clsidKey.OpenSubKey(subKey).GetValue("AppID");
                    // A finding is raised when the lookup of HKCR\AppID\<id> yields null.
                    if (isID(s) && RegistryUtil.GetKey(@"HKCR\AppID\" + s) == null)
                    {
                        var outcome = new AnalyserOutcome();
                        outcome.Active = true;
                        outcome.Description = "AppID error:";
                        // The full name of the CLSID subkey is stored, for fix and for the Ignores
                        // lookup.
                        outcome.Key = clsidKey.OpenSubKey(subKey).Name;
                        outcome.Value = "AppID";
                        outcome.IsFixed = false;
                        addResult(outcome);
                    }
                }
            }

            foreach (String subKey in classesRoot.GetSubKeyNames())
            {
                // Most HKCR subkeys have no CLSID subkey, so the chained call throws there; the
                // error is logged and s stays empty, which isID rejects.
                String s = "";
                try
                {
                    s = (String)classesRoot.OpenSubKey(subKey).OpenSubKey("CLSID").GetValue("");
                }
                catch (Exception e)
                {
                    Logger.Logger.Log(e);
                }
                // The reverse check: the class named by the default value has no key under
                // HKCR\CLSID.
                if (isID(s) && clsidKey.OpenSubKey(s) == null)
                {
                    var outcome = new AnalyserOutcome();
                    outcome.Active = true;
                    outcome.Description = "ClsID error:";
                    // "Clsid" differs from "AppID", so fix deletes this whole HKCR subkey.
                    outcome.Key = classesRoot.OpenSubKey(subKey).Name;
                    outcome.Value = "Clsid";
                    outcome.IsFixed = false;
                    addResult(outcome);
                }
            }
            Logger.Logger.Log(" > ComActiveXEntriesAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                // This Name is also the Ignores subkey under which these findings are marked.
                return "COM/ActiveX Entries";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" < ComActiveXEntriesAnalyzer.fix()");
            try
            {
                RegistryKey classesRoot = RegistryUtil.GetKey(@"HKCR");
                RegistryKey clsidKey = RegistryUtil.GetKey(@"HKCR\CLSID");
                foreach (AnalyserOutcome o in results)
                {
                    if (o.Active)
                    {
                        try
                        {
                            // For an AppID error only the AppID value goes, and the CLSID entry
                            // stays; for a ClsID error the whole class key is deleted.
                            if (o.Value == "AppID")
                            {
                                using (RegistryKey clsid = RegistryUtil.GetWritableKey(o.Key))
                                    clsid.DeleteValue(o.Value);
                            }
                            else
                            {
                                RegistryUtil.DeleteKey(o.Key);
                            }
                            // IsFixed is set only after the delete returned without an error.
                            o.IsFixed = true;
                        }
                        catch (Exception e)
                        {
                            Logger.Logger.Log(e);
                        }
                    }
                }
                // This repeats the CLSID scan, and deletes a match only where it is a selected
                // finding that is still there.
                foreach (String subKey in classesRoot.GetSubKeyNames())
                {
                    String s = "";
                    try
                    {
                        s = (String)classesRoot.OpenSubKey(subKey).OpenSubKey("CLSID").GetValue("");
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                    try
                    {
                        // Keys the first loop deleted are no longer listed, so this meets only
                        // ClsID findings whose key is still present; the Exists test reopens the
                        // subkey for each finding it checks.
                        if (isID(s) && clsidKey.OpenSubKey(s) == null && results.Exists(o => o.Active && o.Key == classesRoot.OpenSubKey(subKey).Name))
                        {
                            // A delete here does not set IsFixed on the finding.
                            RegistryUtil.DeleteKey(classesRoot.OpenSubKey(subKey).Name);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
                Logger.Logger.Log(" < ComActiveXEntriesAnalyzer.fix()");
            }
            catch (Exception e)
            {
                Logger.Logger.Log(e);
            }
        }

    }
}
