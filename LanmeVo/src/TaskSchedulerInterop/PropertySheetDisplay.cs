/*
 * Declares the comctl32 PropertySheet call, which displays a property sheet described by a
 * PropSheetHeader.
 */
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
    internal class PropertySheetDisplay
    {
        [DllImport("comctl32.dll")]
        public static extern int PropertySheet([In, MarshalAs(UnmanagedType.Struct)] ref PropSheetHeader psh);  
    }
}
