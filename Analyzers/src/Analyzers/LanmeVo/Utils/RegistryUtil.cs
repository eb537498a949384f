/*
 * Resolves textual registry paths such as "HKLM\SOFTWARE\Foo" to RegistryKey objects and opens,
 * creates or deletes keys by path. GetHive splits the path at its first backslash and maps the
 * leading hive name through GetHiveRegistryKey. GetKey, GetWritableKey and CreateKey then open the
 * rest of the path beneath that hive. GetParent and DeleteKey work from a key's full Name, which
 * starts with the long hive name, so the long names must be accepted as well. Errors while opening
 * are logged and then rethrown, except in CreateKey, which returns null instead.
 */
using System;
using Microsoft.Win32;

namespace Analyzers.LanmeVo.Utils
{
    public class RegistryUtil
    {

        public static RegistryKey GetKey(string path)
        {
            string subPath = null;
            RegistryKey hive = GetHive(path, out subPath);
            try
            {
                // A path naming only a hive returns the hive itself. Otherwise OpenSubKey gives
                // null when the subkey is missing, and the caller receives that null.
                return subPath == string.Empty ? hive : hive.OpenSubKey(subPath);
            }
            catch (Exception ex)
            {
                Logger.Logger.Log(ex);
                throw new Exception("Error occurs while accessing the registry.", ex);
            }
            finally
            {
                // The hive is closed only when a subkey was opened from it, because in the
                // hive-only case the hive is the returned key.
                if (subPath != string.Empty)
                    hive.Close();
            }
        }

        public static RegistryKey GetWritableKey(string path)
        {
            string subPath = null;
            RegistryKey hive = GetHive(path, out subPath);
            try
            {
                // Same as GetKey, but opened with write access, which SetValue, DeleteValue and
                // DeleteSubKeyTree on the returned key require.
                return subPath == string.Empty ? hive : hive.OpenSubKey(subPath, true);
            }
            catch (Exception ex)
            {
                Logger.Logger.Log(ex);
                throw new Exception("Error occurs while accessing the registry.", ex);
            }
            finally
            {
                if (subPath != string.Empty)
                    hive.Close();
            }

        }

        public static RegistryKey GetHive(string path, out string subPath)
        {
            if (path == null || path == "")
                throw new ArgumentException("The path can not end with '\\'", path);
            if (path.EndsWith(@"\"))
                throw new ArgumentException("The path can not end with '\\'", path);

            string hiveString = null;
            // Only the first backslash splits: "HKLM\SOFTWARE\Foo" gives hive "HKLM" and subPath
            // "SOFTWARE\Foo", while "HKU" gives an empty subPath.
            int position = path.IndexOf('\\');
            if (position < 0)
            {
                hiveString = path;
                subPath = string.Empty;
            }
            else
            {
                hiveString = path.Substring(0, position);
                subPath = path.Substring(position + 1);
            }
            return GetHiveRegistryKey(hiveString);
        }

        public static RegistryKey GetParent(RegistryKey key)
        {
            // Example: Name "HKEY_LOCAL_MACHINE\SOFTWARE\Foo" yields parent path
            // "HKEY_LOCAL_MACHINE\SOFTWARE", which is reopened writable. A hive key has no
            // backslash, so position is -1 and Substring throws.
            int position = key.Name.LastIndexOf(@"\");
            String parentPath = key.Name.Substring(0, position);
            RegistryKey k = RegistryUtil.GetWritableKey(parentPath);

            if (k != null)
                return k;
            return null;
        }

        /// <summary>
        /// Gets the hive registory key. The parameter can be short string also.
        /// </summary>
        /// <param name="name">The name of the registry key, such as HKCC, 
        /// HKEY_CLASSES_ROOT, etc..</param>
        public static RegistryKey GetHiveRegistryKey(string name)
        {
            // Matching is case-sensitive, and HKCC, HKPD and HKDD are recognised only in their
            // short form.
            switch (name)
            {
                case "HKCR":
                case "HKEY_CLASSES_ROOT":
                    return Registry.ClassesRoot;
                case "HKCU":
                case "HKEY_CURRENT_USER":
                    return Registry.CurrentUser;
                case "HKLM":
                case "HKEY_LOCAL_MACHINE":
                    return Registry.LocalMachine;
                case "HKU":
                case "HKEY_USERS":
                    return Registry.Users;
                case "HKCC":
                    return Registry.CurrentConfig;
                case "HKPD":
                    return Registry.PerformanceData;
                case "HKDD":
                    return Registry.DynData;
                default:
                    throw new ArgumentException(string.Format("The {0} is a unknown hive name.", name),
                        name);
            }
        }

        /// <summary>
        /// Open the key with the given path, creating it if it doesn't exist yet.
        /// </summary>
        /// <param name="key">the full string path of the registry key</param>
        /// <returns>the opened or created key, or null on error</returns>
        public static RegistryKey CreateKey(string key)
        {
            string subKey = null;
            RegistryKey k = null;

            RegistryKey h = RegistryUtil.GetHive(key, out subKey);

            try
            {
                // An existing key is returned opened read-only. Only a missing key is created, and
                // CreateSubKey returns it with write access.
                k = h.OpenSubKey(subKey);
                if (k != null)
                    return k;
                k = h.CreateSubKey(subKey);
                return k;
            }
            catch (Exception ex)
            {
                Logger.Logger.Log(ex);
                return null;
            }
            finally
            {
                h.Close();
            }
        }

        /// <summary>
        /// Delete the key if it exists, otherwise do nothing
        /// </summary>
        public static void DeleteKey(string k)
        {
            RegistryKey o = RegistryUtil.GetWritableKey(k);
            String n = o.Name;
            o = RegistryUtil.GetParent(o);
            String p = o.Name;
            // The parent's name and its separator are cut off to get the relative name:
            // "HKEY_CURRENT_USER\A\B" under "HKEY_CURRENT_USER\A" gives "B".
            o.DeleteSubKeyTree(n.Substring(p.Length + 1));
        }
    }
}
