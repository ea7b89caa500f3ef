using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public static partial class ThumbnailManager
    {
        public static void CreateScreenshot(FileItemInfoList files, bool force) { throw new NotImplementedException(); }
        public static string GetNewThumbnail(string fileName, long position) { throw new NotImplementedException(); }
    }
}
