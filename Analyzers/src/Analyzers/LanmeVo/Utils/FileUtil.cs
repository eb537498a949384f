using System;
using System.IO;

namespace Analyzers.LanmeVo.Utils
{
    /// <summary>
    /// Provides set of functions adjusted for case when file should exist
    /// in file system or system directory.
    /// </summary>
    class FileUtil
    {

        /// <summary>
        /// Checks if the file exists in file system, ignoring arguments
        /// and quotes existing in input string.
        /// </summary>
        /// <param name="s">String representing path to file.</param>
        /// <returns>True if file is in file system, otherwise false.</returns>
        public static bool fileExists(String s)
        {
            if (Helper.checkString(s))
            {
                if (isCommand(s))
                    return true;

                if (s[0] == '"')
                {
                    try
                    {
                        // A string with an opening quote but no closing one makes IndexOf return
                        // -1, so this throws and the string counts as missing.
                        s = s.Substring(1, s.IndexOf("\"", 1) - 1);
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.Log(e);
                        return false;
                    }
                }

                if (isCommand(s))
                    return true;

                do
                {
                    if (s.Contains(" "))
                    {
                        s = s.Substring(0, s.LastIndexOf(" "));
                    }

                    if (isCommand(s))
                        return true;

                } while (s.Contains(" "));
            }
            return false;
        }

        /// <summary>
        /// Looks for the file as given or in system directory.
        /// </summary>
        /// <param name="s">Path of the file.</param>
        /// <returns>True if file exists, otherwise false.</returns>
        private static bool isFile(String s)
        {
            if (File.Exists(s))
                return true;
            if (File.Exists(Environment.SystemDirectory + "\\" + s))
                return true;
            return false;
        }

        /// <summary>
        /// Tries the name as given, then with .exe, .bat, .cmd and .dll added. Each try also looks
        /// in the system directory.
        /// </summary>
        private static bool isCommand(String s)
        {
            if (isFile(s))
                return true;
            if (isFile(s + ".exe"))
                return true;
            if (isFile(s + ".bat"))
                return true;
            if (isFile(s + ".cmd"))
                return true;
            if (isFile(s + ".dll"))
                return true;
            return false;
        }

    }
}
