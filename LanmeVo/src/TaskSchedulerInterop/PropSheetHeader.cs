using System;
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
    /// <summary>
    /// The PROPSHEETHEADER layout that PropertySheet takes; each union is given by its first
    /// member.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PropSheetHeader
    {
        public int dwSize;
        public int dwFlags;
        public IntPtr hwndParent;
        public IntPtr hInstance;
        public IntPtr hIcon;
        public string pszCaption;
        public int nPages;
        public int nStartPage;
        public IntPtr phpage;
        public IntPtr pfnCallback;
        public IntPtr hbmWatermark;
        public IntPtr hplWatermark;
        public IntPtr hbmHeader;
    }
}
