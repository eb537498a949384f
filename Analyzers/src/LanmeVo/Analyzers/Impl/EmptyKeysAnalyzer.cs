using System;
using Analyzers.LanmeVo.Utils;
using Microsoft.Win32;

namespace LanmeVo.Analyzers.Impl
{
    public class EmptyKeysAnalyzer : AbstractAnalyzer
    {
        private int count;

        /// <summary>
        /// Returns true only when k and all its subkeys have no values, adding a result for every
        /// such key from the deepest up.
        /// </summary>
        public Boolean process(RegistryKey k)
        {
            Logger.Logger.Log(" > EmptyKeysAnalyzer.process()");

            Boolean result = true;

            try
            {
                // The counter spans the whole run across all users and is reset only in routine().
                count++;
                // update the progress bar or other Gui elements every once in a while
                if (count % progressStep == 0)
                    Current = k.ToString();

                // get the sub keys list; if this list is not empty, for each sub key
                // do the process(RegistryKey k) recursion.
                try
                {
                    // Both lists are read before recursing, so the emptiness test uses the key's
                    // own values as they were at that moment.
                    string[] subKeys = k.GetSubKeyNames();
                    string[] values = k.GetValueNames();
                    foreach (String s in subKeys)
                        result = process(k.OpenSubKey(s)) && result;


                    // A parent is reported only after all its children, so the results list holds
                    // children before parents; deleting a parent tree then makes the later child
                    // entries already gone.
                    if (result && values.Length == 0)
                    {
                        // process all the child keys, then call an empty key.
                        AnalyserOutcome outcome = new AnalyserOutcome();
                        outcome.Active = true;
                        outcome.Description = "Empty key:";
                        outcome.Key = k.Name;
                        outcome.Value = null;
                        outcome.IsFixed = false;
                        this.addResult(outcome);
                    }
                    else
                    {
                        // A non-empty key makes every ancestor non-empty too, so none of them is
                        // reported.
                        result = false;
                    }

                }
                catch (Exception ex)
                {
                    // A key that can't be read may hold values, so neither it nor its parent
                    // counts as empty.
                    Logger.Logger.Log(ex);
                    result = false;
                }

            }
            catch (Exception ex)
            {
                Logger.Logger.Log(ex);
                result = false;
            }

            Logger.Logger.Log(" < EmptyKeysAnalyzer.process()");
            return result;
        }

        // go recursively through the complete RegistryKey and all it's children.
        public override void routine()
        {
            Logger.Logger.Log(" > EmptyKeysAnalyzer.routine()");

            count = 0;
            RegistryKey key = RegistryUtil.GetKey("HKU");

            // go through all the users - there's no meaning in processing the system
            // account (.DEFAULT).
            foreach (String user in key.GetSubKeyNames())
            {
                // Only the .DEFAULT profile is skipped; every other subkey of HKU is scanned.
                if (!user.Equals(".DEFAULT"))
                    try
                    {
                        this.process(key.OpenSubKey(user));
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.Log(ex);
                    }
            }

            Logger.Logger.Log(" < EmptyKeysAnalyzer.routine()");
        }

        public override string Name
        {
            get { return "Empty Registry Keys"; }
        }

        // fix each found entry.
        public override void fix()
        {
            Logger.Logger.Log(" > EmptyKeysAnalyzer.fix()");

            foreach (AnalyserOutcome o in results)
            {
                if (o.Active)
                {
                    try
                    {
                        RegistryKey keyToDelete = RegistryUtil.GetWritableKey(o.Key);

                        // A key already removed with its parent's tree opens as null and is just
                        // marked fixed.
                        if (keyToDelete != null)
                        {
                            String n = keyToDelete.Name;
                            keyToDelete = RegistryUtil.GetParent(keyToDelete);
                            String p = keyToDelete.Name;
                            // Deletes via the parent using the name relative to it, e.g.
                            // "HKEY_USERS\S\A\B" with parent "HKEY_USERS\S\A" gives "B".
                            keyToDelete.DeleteSubKeyTree(n.Substring(p.Length + 1));
                        }
                        o.IsFixed = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.Log(ex);
                    }
                }
            }
            Logger.Logger.Log(" < EmptyKeysAnalyzer.fix()");
        }
    }
}
