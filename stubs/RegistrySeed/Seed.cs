// Stand-in for the shape of a Windows registry. Mono's registry starts empty, but the analyzers,
// LogSender and StartupManager open keys that every Windows machine has; this creates those keys,
// empty, where they are missing. The start command runs it; the tests call Apply().
using Microsoft.Win32;

namespace RegistrySeed
{
    public static class Seed
    {
        private static readonly string[] machineKeys =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths",
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs",
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run",
            @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts",
        };

        public static void Apply()
        {
            foreach (string key in machineKeys)
            {
                Registry.LocalMachine.CreateSubKey(key).Close();
            }
            Registry.ClassesRoot.CreateSubKey("CLSID").Close();
        }

        public static void Main()
        {
            Apply();
        }
    }
}
