using System;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{

    public class ComActiveXEntriesAnalyzer : AbstractAnalyzer
    {

        /// <summary>
        /// A string counts as a GUID when it is wrapped in braces and split by hyphens into 5
        /// parts. For example "{1-2-3-4-5}" passes once it has at least 10 characters.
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
            RegistryKey KeyName = RegistryUtil.GetKey(@"HKCR");
            RegistryKey subKeyName = RegistryUtil.GetKey(@"HKCR\CLSID");
            foreach (String subKey in subKeyName.GetSubKeyNames())
            {
                // Only CLSIDs with an AppID are checked. The finding is raised when that AppID has
                // no key under HKCR\AppID.
                if (isID(subKey) && subKeyName.OpenSubKey(subKey).GetValue("AppID") != null)
                {
                    String s = (String)subKeyName.OpenSubKey(subKey).GetValue("AppID");
                    if (isID(s) && RegistryUtil.GetKey(@"HKCR\AppID\" + s) == null)
                    {
                        var keyAndIp = new AnalyserOutcome();
                        keyAndIp.Active = true;
                        keyAndIp.Description = "AppID error:";
                        keyAndIp.Key = subKeyName.OpenSubKey(subKey).Name;
                        keyAndIp.Value = "AppID";
                        keyAndIp.IsFixed = false;
                        addResult(keyAndIp);
                    }
                }
            }

            // Second pass: for each class under HKCR that has a CLSID default, it checks whether
            // that CLSID exists under HKCR\CLSID.
            foreach (String subKey in KeyName.GetSubKeyNames())
            {
                String s = "";
                try
                {
                    // For keys with no CLSID subkey, OpenSubKey returns null, so the exception is
                    // caught and s stays empty. isID then rejects it.
                    s = (String)KeyName.OpenSubKey(subKey).OpenSubKey("CLSID").GetValue("");
                }
                catch (Exception e)
                {
                    Logger.Logger.Log(e);
                }
                if (isID(s) && subKeyName.OpenSubKey(s) == null)
                {
                    var keyAndIp = new AnalyserOutcome();
                    keyAndIp.Active = true;
                    keyAndIp.Description = "ClsID error:";
                    keyAndIp.Key = KeyName.OpenSubKey(subKey).Name;
                    keyAndIp.Value = "Clsid";
                    keyAndIp.IsFixed = false;
                    addResult(keyAndIp);
                }
            }
            Logger.Logger.Log(" > ComActiveXEntriesAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "COM/ActiveX Entries";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" < ComActiveXEntriesAnalyzer.fix()");
            try
            {
                RegistryKey KeyName = RegistryUtil.GetKey(@"HKCR");
                RegistryKey subKeyName = RegistryUtil.GetKey(@"HKCR\CLSID");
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
                foreach (String subKey in KeyName.GetSubKeyNames())
                {
                    String s = "";
                    try
                    {
                        s = (String)KeyName.OpenSubKey(subKey).OpenSubKey("CLSID").GetValue("");
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                    try
                    {
                        if (isID(s) && subKeyName.OpenSubKey(s) == null && results.Exists(o => o.Active && o.Key == KeyName.OpenSubKey(subKey).Name))
                        {
                            RegistryUtil.DeleteKey(KeyName.OpenSubKey(subKey).Name);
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
