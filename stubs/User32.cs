// Stand-in for the user32 calls (window dragging and the message to the skin-editing tool), which do
// not exist under Mono. Nothing is sent: no skin-tool window exists here and the window manager
// moves the windows.
using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    public static partial class Win32
    {
        public static bool ReleaseCapture()
        {
            return true;
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return IntPtr.Zero;
        }
    }

    public class WindowsSendMessage
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TAGWINDOWSMESSAGE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ControlName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ControlType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string FormName;
            public IntPtr FormHandle;
        }

        /// <summary>
        /// No top-level window of another program can be found here.
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            return IntPtr.Zero;
        }

        public static void SendCopyData(IntPtr hWnd, int msg, byte[] data)
        {
        }
    }
}
