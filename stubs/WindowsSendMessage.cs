using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public partial class WindowsSendMessage
    {
        [Serializable]
        public partial struct TAGWINDOWSMESSAGE
        {
            public string ControlName;
            public string ControlType;
            public string FormName;
            public IntPtr FormHandle;
        }
        public static IntPtr FindWindow(string className, string windowName) { throw new NotImplementedException(); }
        public static void SendCopyData(IntPtr hWnd, int msg, byte[] data) { throw new NotImplementedException(); }
    }
}
