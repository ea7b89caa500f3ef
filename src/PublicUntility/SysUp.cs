using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public static partial class SysUp
    {
        public static string tempUpdatePath;
        public static string UpdateFile;
        public static string UpdateMD5;
        public static string AutoVersion;
        public static bool NeedUpdate() { throw new NotImplementedException(); }
    }
}
