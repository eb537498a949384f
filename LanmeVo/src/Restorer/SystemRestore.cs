/*
 * Makes the two calls a restore point needs: a begin-change call that returns a sequence number,
 * then an end-change call that carries that number back.
 */
using System;
using System.Runtime.InteropServices;

namespace Restorer
{
    /// <summary>
    /// Creates a Windows restore point through srclient.dll SRSetRestorePoint.
    /// </summary>
    public class SystemRestore
    {
        private const int BEGIN_SYSTEM_CHANGE = 100;
        private const int END_SYSTEM_CHANGE = 101;
        private const int MODIFY_SETTINGS = 12;

        /// <summary>
        /// Pack = 1 and Unicode match the layout the W entry point reads: two ints, a 64-bit
        /// sequence number and a fixed 256-character description.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        private struct RestorePointInfo
        {
            public int dwEventType;
            public int dwRestorePtType;
            public long llSequenceNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szDescription;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct StateMgrStatus
        {
            public int nStatus;
            public long llSequenceNumber;
        }

        [DllImport("srclient.dll", CharSet = CharSet.Unicode)]
        private static extern bool SRSetRestorePointW(ref RestorePointInfo pRestorePtSpec, out StateMgrStatus pSMgrStatus);

        /// <summary>
        /// Begins and ends one system change; returns false when Windows refused either.
        /// </summary>
        public static bool Create(string description)
        {
            RestorePointInfo info = new RestorePointInfo();
            info.dwEventType = BEGIN_SYSTEM_CHANGE;
            info.dwRestorePtType = MODIFY_SETTINGS;
            info.szDescription = description;
            StateMgrStatus status;
            // If the begin call is refused, the method returns at once and no end call is made.
            if (!SRSetRestorePointW(ref info, out status))
                return false;
            info.dwEventType = END_SYSTEM_CHANGE;
            // The end call must name the sequence number Windows gave the begin call; because the
            // same struct is reused, the type and the description carry over.
            info.llSequenceNumber = status.llSequenceNumber;
            return SRSetRestorePointW(ref info, out status);
        }
    }
}
