using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public static partial class XmlHelper
    {
        public static int praseDVDXMLFolder(string folder, IntPtr groupDvdInfo) { throw new NotImplementedException(); }
    }
}
