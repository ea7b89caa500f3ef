using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility.SDvdCreator
{
    public static partial class NativeMethods
    {
        public static int makeISOProc(IntPtr srcFolder, IntPtr isoFile) { throw new NotImplementedException(); }
        public static int getDVDProgress() { throw new NotImplementedException(); }
        public static int stopMakeIso() { throw new NotImplementedException(); }
        public static int startCreateDVD(IntPtr option) { throw new NotImplementedException(); }
        public static int stopCreateDVD() { throw new NotImplementedException(); }
    }

    [Serializable]
    public partial struct ConverteGroup2DVDUIOption
    {
        public string dvdLabel;
        public string burnPath;
        public string tempPath;
        public string dvdAspect;
        public int burnType;
        public int dvdTVStandard;
        public int menuNumber;
        public int disableMenu;
        public IntPtr converte2DVDUIMenu;
    }

    [Serializable]
    public partial struct Converte2DVDUIMenu
    {
        public IntPtr aDVDMenuInfo;
        public int inputfileNumber;
        public int isMovieMenu;
        public int menuStartTime;
        public int menuEndTime;
        public IntPtr[] inputFile;
    }
}
