/*
 * Walks HKLM and HKU breadth first and reports string values whose text, cut at its first comma,
 * looks like an absolute drive path that names neither an existing file nor an existing folder.
 * fix deletes each active reported value. process keeps a queue of open keys, sets Current every
 * tenth key and closes each key once its values are read. An error on one key is logged and the
 * walk goes on with the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Analyzers.LanmeVo.Utils;

namespace LanmeVo.Analyzers.Impl
{

    /// <summary>
    /// Provides analyzer to find invalid references to file paths
    /// and byte path locations in registry.
    /// </summary>
    public class FilePathRefAnalyzer : AbstractAnalyzer
    {
        
        /// <summary>
        /// Needs any first character followed by ":\", and a rest holding none of ? * &lt; &gt; | :
        /// or a double quote, e.g. C:\Windows\a.exe passes, while \\server\share and
        /// %SystemRoot%\a.exe fail the first test and C:\a:b fails on its colon.
        /// </summary>
        private bool isPath(String s)
        {
            if (s.Length < 3 || s.Substring(1, 2) != ":\\")
                return false;
            // The first three characters are dropped so that the drive's own colon is not counted.
            s = s.Substring(3);
            string special = "?*<>|:\"";
            foreach (char c in special)
            {
                String st = new String(c, 1);
                if (s.Contains(st))
                    return false;
            }
            return true;
        }

        public void process(RegistryKey key)
        {
            Logger.Logger.Log(" > FilePathRefAnalyzer.process()");
            // idx counts the keys dequeued during this call and drives the Current updates.
            int idx = 0;
            try
            {
                Queue<RegistryKey> queue = new Queue<RegistryKey>();
                queue.Enqueue(key);
                while (queue.Count > 0)
                {
                    RegistryKey k = queue.Dequeue();
                    idx++;
                    if (idx % progressStep == 0) Current = k.ToString();
                    try
                    {
                        String[] subKeyNames = k.GetSubKeyNames();
                        String[] valueNames = k.GetValueNames();
                        foreach (String x in subKeyNames)
                        {
                            // A subkey that is gone (null) or can't be opened is left out; its
                            // siblings and this key's values are still checked.
                            try
                            {
                                RegistryKey sub = k.OpenSubKey(x);
                                if (sub != null) queue.Enqueue(sub);
                            }
                            catch (Exception e)
                            {
                                Logger.Logger.Log(e);
                            }
                        }
                        foreach (String v in valueNames)
                        {
                            // Only REG_SZ values are checked, so ExpandString values with
                            // %variables% are never reported.
                            if (k.GetValueKind(v) == RegistryValueKind.String)
                            {
                                String cur = (String)k.GetValue(v);
                                if (cur != null)
                                {
                                    if (cur.Contains(","))
                                    {
                                        // Text from the first comma on is dropped, e.g.
                                        // C:\x\app.dll,-101 is checked as C:\x\app.dll.
                                        cur = cur.Substring(0, cur.IndexOf(","));
                                    }
                                    // Directory.Exists lets values that name an existing folder
                                    // pass.
                                    if (isPath(cur) && !File.Exists(cur) && !Directory.Exists(cur))
                                    {
                                        var outcome = new AnalyserOutcome();
                                        outcome.Active = true;
                                        outcome.Description = "File not exists:";
                                        // Key is the full key name and Value the value name, which
                                        // is what fix deletes.
                                        outcome.Key = k.Name;
                                        outcome.Value = v;
                                        outcome.IsFixed = false;
                                        addResult(outcome);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                    // The key passed in is the first one dequeued, so it is closed here as well
                    // and must not be used by the caller afterwards.
                    k.Close();
                }
            }
            catch (Exception e)
            {
                Logger.Logger.Log(e);
            }
            Logger.Logger.Log(" < FilePathRefAnalyzer.process()");
        }

        public override void routine()
        {
            Logger.Logger.Log(" > FilePathRefAnalyzer.routine()");
            String[] roots = { "HKLM", "HKU" }; // other root keys contain symlinks
            foreach (String s in roots)
            {
                RegistryKey key = RegistryUtil.GetKey(s);
                process(key);
            }
            Logger.Logger.Log(" < FilePathRefAnalyzer.routine()");
        }

        public override String Name
        {
            get
            {
                return "File/Path References";
            }
        }

        public override void fix()
        {
            Logger.Logger.Log(" > FilePathRefAnalyzer.fix()");
            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        using (RegistryKey key = RegistryUtil.GetWritableKey(o.Key))
                            key.DeleteValue(o.Value);
                        // Marked fixed only when the delete returned without an error.
                        o.IsFixed = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                    }
                }
            }
            Logger.Logger.Log(" < FilePathRefAnalyzer.fix()");
        }

    }

}
