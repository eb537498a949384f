/*
 * Copies a UTF-16 string out of COM task memory into a managed string.
 */
using System;

using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
    internal class CoTaskMem
    {
        public static String LPWStrToString(IntPtr lpwstr)
        {
            string str = Marshal.PtrToStringUni(lpwstr);
            // The buffer is freed once copied, so callers must not reuse the pointer.
            Marshal.FreeCoTaskMem(lpwstr);
            return str;
        }
    }
}
