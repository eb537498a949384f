/*
 * Keeps ignored findings in the registry, with one subkey per analyzer name and each finding's key
 * path stored as a value name. add creates the analyzer's subkey before it opens it for writing,
 * so the first ignore for a new analyzer has a key to write into. remove and is_ignored log and
 * swallow any failure, so a missing subkey reads as not ignored.
 */
using Microsoft.Win32;
using System;

namespace Analyzers.LanmeVo.Utils
{
    /// <summary>
    /// Ignore entries are kept under HKLM\SOFTWARE\LanmeVo\Ignore\&lt;analyzer name&gt;.
    /// Each key path is written as a value name with DWORD 1.
    /// </summary>
    public class Ignores
    {
        public static void add(String k, String analyzer)
        {
            Logger.Logger.Log(" > Ignores.add( " + k + ", " + analyzer + " )");
            // The handle returned by the create call is closed at once; the value is written
            // through a separate writable handle below.
            RegistryUtil.CreateKey(@"HKLM\SOFTWARE\LanmeVo\Ignore\" + analyzer).Close();
            using (RegistryKey writableKey = RegistryUtil.GetWritableKey(@"HKLM\SOFTWARE\LanmeVo\Ignore\" + analyzer))
                writableKey.SetValue(k, 1);
            Logger.Logger.Log(" < Ignores.add()");
        }

        public static void remove(String k, String analyzer)
        {
            Logger.Logger.Log(" > Ignores.remove( " + k + ", " + analyzer + " )");
            try
            {
                using (RegistryKey writableKey = RegistryUtil.GetWritableKey(@"HKLM\SOFTWARE\LanmeVo\Ignore\" + analyzer))
                    writableKey.DeleteValue(k);
            }
            catch (Exception e)
            {
                Logger.Logger.Log(e);
            }
            Logger.Logger.Log(" < Ignores.remove()");
        }

        public static bool is_ignored(String k, String analyzer)
        {
            Logger.Logger.Log(" > Ignores.is_ignored( " + k + ", " + analyzer + " )");
            try
            {
                using (RegistryKey writableKey = RegistryUtil.GetWritableKey(@"HKLM\SOFTWARE\LanmeVo\Ignore\" + analyzer))
                    if (writableKey.GetValue(k) != null)
                        return true;
            }
            catch (Exception e)
            {
                Logger.Logger.Log(e);
            }
            Logger.Logger.Log(" < Ignores.is_ignored()");
            // Reached when the value is absent or the lookup threw.
            return false;
        }
    }
}
