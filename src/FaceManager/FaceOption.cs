using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FaceManager
{
    public static partial class FaceOption
    {
        public static Icon Icon { get; set; }
        public static void LoadLanguages(string languageDirectory) { throw new NotImplementedException(); }
        public static void LoadSkins(string skinsDirectory) { throw new NotImplementedException(); }
        public static void LoadFaceForFormBase(CustControls.FormBase form) { throw new NotImplementedException(); }
    }
}
