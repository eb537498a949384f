using Analyzers.LanmeVo.Utils;

namespace LanmeVo.Settings
{
    /// <summary>
    /// Options kept as DWORD values under HKLM\SOFTWARE\LanmeVo, which Program.Main creates.
    /// A missing option reads false.
    /// </summary>
    public class Settings
    {
        private const string KEY = @"HKLM\SOFTWARE\LanmeVo";

        public static bool getBoolOption(string name)
        {
            return 1.Equals(RegistryUtil.GetKey(KEY).GetValue(name));
        }

        public static void setBoolOption(string name, bool value)
        {
            RegistryUtil.GetWritableKey(KEY).SetValue(name, value ? 1 : 0);
        }
    }
}
