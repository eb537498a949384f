// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which Mono lacks.
// Only what ShortcutsAnalyzer calls: WshShell.CreateShortcut(path) and the shortcut's FullName
// and TargetPath, which is read from the .lnk file itself (Shell Link format, LinkInfo).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; }
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new Shortcut(PathLink);
        }

        private class Shortcut : IWshShortcut
        {
            public string FullName { get; private set; }
            public string TargetPath { get; private set; }

            public Shortcut(string path)
            {
                FullName = path;
                TargetPath = "";
                byte[] b = File.ReadAllBytes(path);
                int flags = BitConverter.ToInt32(b, 20);
                // The header is 76 bytes; an ID list (flag 1) comes before the LinkInfo (flag 2).
                int info = 76;
                if ((flags & 1) != 0)
                    info += 2 + BitConverter.ToUInt16(b, info);
                // LinkInfo flag 1: the target has a volume and a local base path.
                if ((flags & 2) == 0 || (BitConverter.ToInt32(b, info + 8) & 1) == 0)
                    return;
                TargetPath = ReadString(b, info + BitConverter.ToInt32(b, info + 16))
                    + ReadString(b, info + BitConverter.ToInt32(b, info + 24));
            }

            private static string ReadString(byte[] b, int start)
            {
                int end = Array.IndexOf(b, (byte)0, start);
                return Encoding.Default.GetString(b, start, end - start);
            }
        }
    }
}
